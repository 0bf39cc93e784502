namespace CyleRa.Services.Graph.Abstractions.V2.Models.Scoring
{
    /// <summary>Scoring models, grouped in the child namespaces. Keeps the namespace in the assembly so the app's using directives resolve.</summary>
    internal static class NamespaceDoc
    {
    }
}
