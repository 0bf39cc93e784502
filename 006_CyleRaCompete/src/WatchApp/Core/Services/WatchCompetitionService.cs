/*
 * Fetches competition details and leaderboards from the paired phone by sending request messages
 * over the session and reading a typed payload from each reply. Both methods wrap the competition
 * id in a CompetitionIdRequest, send it under its own command, wait up to 30 seconds and return a
 * single field of the response payload. The service keeps no state of its own beyond the session,
 * and a timeout exception reaches the caller unchanged.
 */
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.LeaderBoard;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// A competition service that can be used to get data typically from the iPhone via
/// extended messages. Entities are typically decoupled from the iPhone.
/// </summary>
public class WatchCompetitionService : IWatchCompetitionService
{
    protected IXPCSessionService Session { get; }
    
    public WatchCompetitionService(IXPCSessionService sessionService)
    {
        Session = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
    }
    
    /// <summary>
    /// The result is the Competition field of the reply payload, so a reply that carries no
    /// competition yields null.
    /// </summary>
    public async Task<CompetitionDetail?> GetCompetition(int competitionId)
    {
        CompetitionIdRequest competitionRequest = new CompetitionIdRequest
        {
            CompetitionId = competitionId
        };
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.CompetitionDetails)
            .SetPayload(competitionRequest)
            .Build();

        try
        {
            // A reply must arrive within 30 seconds, otherwise the session raises
            // XPCTransmitMessageTimeout, which is thrown on to the caller.
            TimeSpan timeout = TimeSpan.FromSeconds(30);
            Message response = await Session.TransmitRequest(request, timeout);
            CompetitionDetailsResponse detailsResponse = response.GetPayload<CompetitionDetailsResponse>();
            return detailsResponse.Competition;
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
    }

    /// <summary>
    /// Same request and reply path as GetCompetition, but with the leaderboard command and
    /// returning the payload's LeaderboardItems, which may be null.
    /// </summary>
    public async Task<IList<IndividualLeaderBoardEntryBase>?> GetLeaderboard(int competitionId)
    {
        CompetitionIdRequest competitionRequest = new CompetitionIdRequest
        {
            CompetitionId = competitionId
        };
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.CompetitionLeaderboard)
            .SetPayload(competitionRequest)
            .Build();

        try
        {
            TimeSpan timeout = TimeSpan.FromSeconds(30);
            Message response = await Session.TransmitRequest(request, timeout);
            CompetitionLeaderboardResponse leaderboardResponse = response.GetPayload<CompetitionLeaderboardResponse>();
            return leaderboardResponse.LeaderboardItems;
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
    }
}
