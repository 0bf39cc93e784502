/*
 * Names the account fields that validation and API errors point to; numbering starts at 1, leaving
 * 0 unnamed.
 */
namespace Cylera.Mobile.Services.Authentication.ViewModels
{
    public enum AccountDataInput
    {
        EmailAddress = 1,
        Password,
        Username,
        FirstName,
        LastName,
        PhoneNumber,
        Gender,
        DateOfBirth,
        OverEighteen,
        AddressLine1,
        AddressLine2,
        Country,
        PostalCode,
        StateOrProvince,
        City,
        Handicap
    }
}
