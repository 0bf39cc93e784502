namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
        // Callers use both names for the unset value.
        Undefined = Unknown,
    }
}
