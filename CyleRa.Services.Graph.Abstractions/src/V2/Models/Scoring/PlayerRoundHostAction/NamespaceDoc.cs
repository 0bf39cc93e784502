namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRoundHostAction
{
    /// <summary>Host actions on player rounds; the app imports this namespace but names none of its types. Keeps the namespace in the assembly so the app's using directives resolve.</summary>
    internal static class NamespaceDoc
    {
    }
}
