namespace CyleRa.Mobile.Social.Droid.ProfileScreen
{
    /// <summary>
    /// Which account-info fields the editing view offers.
    /// </summary>
    public enum CustomerProfileEditingMode
    {
        /// <summary>Every field.</summary>
        Full = 0,

        /// <summary>Only the fields other golfers search by (name, gender).</summary>
        SearchFieldsOnly = 1,

        /// <summary>Every field, with the country-dependent state and postal fields kept in step.</summary>
        EDIT = 2,
    }
}
