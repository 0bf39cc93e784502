namespace Golf.Abstractions.Models.Money
{
    public enum Currency
    {
        Unknown = 0,
        USD,
        CAD,
        AUD,
        EUR,
        GBP,
        // The currency the competition is held in, resolved by the server.
        CompetitionCurrency,
    }
}
