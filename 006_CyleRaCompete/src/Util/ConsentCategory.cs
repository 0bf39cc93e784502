namespace CyleRa.Compete.Util
{
    /// <summary>
    /// Values are explicit and skip numbers (4, 6, 7, 8), so they are not ordinal positions.
    /// </summary>
    public enum ConsentCategory
    {
        TargetedAdvertising = 4,

        /// <summary>Data storage and access. Analytics and Modelling of data</summary>
        InformationStorage = 6,

        /// <summary>
        /// Content selection, delivery, reporting related to developing or improving services
        /// and learning things about audience as it stands or in the future
        /// </summary>
        ContentSelection = 7,

        /// <summary>Social Media features on Web</summary>
        SocialMedia = 8,
    }
}
