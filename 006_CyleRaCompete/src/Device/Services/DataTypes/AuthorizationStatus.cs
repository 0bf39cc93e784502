namespace CyleRa.Compete.Device.Services.DataTypes
{
    /// <summary>
    /// Values are not in declaration order: Denied is 3 while Authorized is 1, so code that
    /// compares or persists the number must use these exact values.
    /// </summary>
    public enum AuthorizationStatus
    {
        /// <summary>
        /// The user has not yet made a choice regarding whether the application may use this capability.
        /// </summary>
        Undetermined = 0,


        /// <summary>
        /// The application is not authorized to use this capability.
        /// </summary>
        Denied = 3,

        /// <summary>
        /// The application is authorized to use this capability.
        /// </summary>
        Authorized = 1,

        /// <summary>
        /// The application has received an "always" authorization for this capability from the user.
        /// </summary>
        AuthorizedAlways = 2
    }

    /// <summary>
    /// Default and WhenInUse share the value 0, so they are the same value and cannot be told apart
    /// at run time.
    /// </summary>
    public enum AuthorizationType
    {
        Default = 0,
        WhenInUse = 0,
        Always = 1
    }
}
