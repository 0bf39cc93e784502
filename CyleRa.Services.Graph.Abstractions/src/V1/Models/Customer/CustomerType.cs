namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    public enum CustomerType
    {
        Registered = 0,
        // Guests added by a player, without an account of their own.
        LifeTimeDeal = 1,
    }
}
