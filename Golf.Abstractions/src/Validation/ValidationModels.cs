namespace Golf.Abstractions.Validation
{
    /// <summary>
    /// Keeps this namespace in the assembly: the app imports it but uses none of its types yet.
    /// </summary>
    public static class ValidationModels
    {
    }
}
