namespace CyleRa.Services.Graph.Abstractions.V1.Contracts.Customer
{
    /// <summary>
    /// Keeps this namespace in the assembly: the app imports it but uses none of its types yet.
    /// </summary>
    public static class CustomerContracts
    {
    }
}
