namespace CyleRa.Mobile.Models.Enumerations
{
    /// <summary>
    /// A customer's gender as the account service stores it. Male is the default value.
    /// </summary>
    public enum Gender
    {
        Male = 0,
        Female = 1,
        Unspecified = 2
    }
}
