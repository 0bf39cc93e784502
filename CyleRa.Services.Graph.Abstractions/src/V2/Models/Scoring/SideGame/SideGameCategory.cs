namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame
{
    public enum SideGameCategory
    {
    }
}
