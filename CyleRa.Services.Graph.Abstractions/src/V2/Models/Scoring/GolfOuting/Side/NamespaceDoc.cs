namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.Side
{
    /// <summary>Golf outing side models; the app imports this namespace but names none of its types. Keeps the namespace in the assembly so the app's using directives resolve.</summary>
    internal static class NamespaceDoc
    {
    }
}
