namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition.Participant
{
    /// <summary>
    /// Keeps this namespace in the assembly: the app imports it but uses none of its types yet.
    /// </summary>
    public static class ParticipantModels
    {
    }
}
