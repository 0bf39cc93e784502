namespace Refit.Implementation
{
    internal static partial class Generated
    {
    /// <summary>
    /// The client and request builder that the player-rounds client's methods in Refit.Generated.cs call through.
    /// </summary>
    partial class CyleRaCompeteServicesGraphApiRefitIPlayerRoundsApi
    {
        public global::System.Net.Http.HttpClient Client { get; }
        readonly global::Refit.IRequestBuilder requestBuilder;

        public CyleRaCompeteServicesGraphApiRefitIPlayerRoundsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }
    }
    }
}
