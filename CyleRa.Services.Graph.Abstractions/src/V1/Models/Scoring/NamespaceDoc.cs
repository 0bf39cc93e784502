namespace CyleRa.Services.Graph.Abstractions.V1.Models.Scoring
{
    /// <summary>V1 scoring models; the app imports this namespace but names none of its types. Keeps the namespace in the assembly so the app's using directives resolve.</summary>
    internal static class NamespaceDoc
    {
    }
}
