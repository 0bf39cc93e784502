namespace CyleRa.Social.ViewModels.ProfileScreen
{
    /// <summary>
    /// A profile form field that failed validation.
    /// </summary>
    public enum UserProfileField
    {
        FirstName,
        LastName,
        EmailAddress,
        Username,
        Password,
        PhoneNumber,
        DateOfBirth,
        /// <summary>The date of birth makes the user younger than 18.</summary>
        OverEighteen,
        Gender,
        AddressLine1,
        AddressLine2,
        City,
        Country,
        StateOrProvince,
        PostalCode,
        HandicapIndex,
        Biography,
        AverageScore,
        SkillLevel,
        GolfFrequency
    }
}
