/*
 * Mirrors the round game held on the phone so the watch can start, read, score and end a round.
 * Start, score update and the first fetch each store the game sent back by the phone in RoundGame,
 * and later GetRoundGame calls return that stored copy without messaging. Pushes from the phone
 * marked NoReply keep it current: RoundGameUpdate replaces the stored game and raises
 * RoundGameUpdated, while RoundGameState only reports the hole through CurrentHoleChanged. A
 * failed reply becomes a scoring exception, and a timeout reaches the caller.
 */
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.Core.Services;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.ScoringEngine.Models;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// A round service that can be used to get data typically from the iPhone via
/// a watch session service. Entities are typically decoupled from which scoring
/// engine or round service is being provided on the iPhone.
/// </summary>
public class WatchRoundService : IWatchRoundService
{
    protected IXPCSessionService Session { get; }
    /// <summary>
    /// Last round game received from the phone; null means none is known, which makes GetRoundGame
    /// ask the phone and lets StartRoundGame go ahead.
    /// </summary>
    protected WatchRoundGame? RoundGame { get; set; }
    
    public WatchRoundService(IXPCSessionService sessionService)
    {
        Session = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
        // Subscribing here lets pushes from the phone update RoundGame even before any request has
        // been made.
        Session.MessageReceived += OnSessionMessageReceived;
    }

    ~WatchRoundService()
    {
        Session.MessageReceived -= OnSessionMessageReceived;
    }

    public event EventHandler<WatchRoundGame?>? RoundGameUpdated;
    public event EventHandler<Exception>? RoundGameError;
    public event EventHandler<int>? CurrentHoleChanged;

    public async Task<WatchRoundGame?> StartRoundGame(WatchRoundSetup roundSetup)
    {
        if (roundSetup == null)
        {
            throw new ArgumentNullException(nameof(roundSetup));
        }
        
        // Only one round at a time: any known game, whether started here, fetched or pushed,
        // blocks a new start.
        if (RoundGame != null)
        {
            throw new RoundScoringException(RoundScoringError.ExistingPlayerRound);
        }

        RoundStartRequest startRequest = new RoundStartRequest
        {
            RoundSetup = roundSetup
        };
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.RoundGameStart)
            .SetPayload(startRequest)
            .Build();
        
        try
        {
            // Starting a round waits at most 10 seconds for the phone to reply.
            TimeSpan timeout = TimeSpan.FromSeconds(10);
            Message response = await Session.TransmitRequest(request, timeout);
            RoundStartResponse startResponse = response.GetPayload<RoundStartResponse>();
            // A missing payload or Success set to false becomes a StartPlayerRound error and
            // leaves RoundGame as it was.
            if (startResponse == null || !startResponse.Success)
            {
                throw new RoundScoringException(RoundScoringError.StartPlayerRound);
            }
            RoundGame = startResponse?.RoundGame;
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
        
        return RoundGame;
    }
    
    public async Task<WatchRoundGame?> GetRoundGame()
    {
        // If one already exists, our message handler is maintaining updates, so just return it.
        if (RoundGame != null)
        {
            return RoundGame;
        }
        
        // Otherwise, get the current round game from the iPhone.
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.RoundGameUpdate)
            .Build();
        
        // Blocking when waiting for response
        try 
        {
            // No timeout is passed here, so how long this waits depends on the session's
            // TransmitRequest.
            Message response = await Session.TransmitRequest(request);
            RoundGameInfo roundGameInfo = response.GetPayload<RoundGameInfo>();
            // A reply without a game leaves RoundGame null, so the next call asks the phone again.
            RoundGame = roundGameInfo?.RoundGame;
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
        
        return RoundGame;
    }
    
    public async Task EndRoundGame(bool saveRound)
    {
        RoundEndRequest endRequest = new RoundEndRequest
        {
            SaveRound = saveRound
        };
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.RoundGameEnd)
            .SetPayload(endRequest)
            .Build();
        
        // Blocking when waiting for response
        try 
        {
            Message response = await Session.TransmitRequest(request);
            RoundEndResponse endResponse = response.GetPayload<RoundEndResponse>();
            // A missing payload or an unsuccessful reply raises EndPlayerRound.
            if (endResponse == null || !endResponse.Success)
            {
                throw new RoundScoringException(RoundScoringError.EndPlayerRound);
            }
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
    }
    
    public async Task UpdateRoundScore(ScoreUpdateRequest scoreUpdateRequest)
    {
        RoundScoreRequest roundScoreRequest = new RoundScoreRequest
        {
            ScoreUpdate = scoreUpdateRequest
        };
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.ScoreUpdate)
            .SetPayload(roundScoreRequest)
            .Build();
        
        // Blocking when waiting for response
        try 
        {
            Message response = await Session.TransmitRequest(request);
            RoundScoreResponse roundScoreResponse = response.GetPayload<RoundScoreResponse>();
            // Failure raises ScoreUpdateFailed; on success the game in the reply replaces
            // RoundGame, which is what a later GetRoundGame returns without asking the phone.
            if (roundScoreResponse == null || !roundScoreResponse.Success)
            {
                throw new ScorecardException(ScorecardError.ScoreUpdateFailed);
            }
            RoundGame = roundScoreResponse?.RoundGame;
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
    }

    public async Task SetCurrentHole(int currentHole)
    {
        RoundStateInfo stateInfo = new RoundStateInfo()
        {
            CurrentHole = currentHole
        };
        
        // Built without ConfigureRequest and sent with TransmitMessage, so only the send is
        // awaited and no reply is read.
        Message request = new Message.Builder()
            .SetCommand(CommandType.RoundGameState)
            .SetPayload(stateInfo)
            .Build();
        
        // Not waiting for a response
        try
        {
            await Session.TransmitMessage(request);
        }
        catch (XPCTransmitMessageTimeout exception)
        {
            throw exception;
        }
    }

    protected void OnSessionMessageReceived(object? sender, Message message)
    {
        message.TryGetCommand(out CommandType command);
        // Only these two commands are handled, and only when marked NoReply; every other message
        // is ignored here.
        switch (command)
        {
            case CommandType.RoundGameUpdate:
                if (message.Phrase == Phrase.NoReply)
                {
                    UpdateRoundGame(message);
                }
                break;
            
            case CommandType.RoundGameState:
                if (message.Phrase == Phrase.NoReply)
                {
                    UpdateRoundState(message);
                }
                break;
        }
    }
    
    protected void UpdateRoundGame(Message message)
    {
        message.TryGetPayload(out RoundGameInfo roundGameInfo);
        // A push that carries no game clears RoundGame and passes null to subscribers, so the next
        // GetRoundGame asks the phone again.
        RoundGame = roundGameInfo?.RoundGame;
        RoundGameUpdated?.Invoke(this, RoundGame);
    }

    protected void UpdateRoundState(Message message)
    {
        message.TryGetPayload(out RoundStateInfo stateInfo);
        // A push without a state payload raises nothing.
        if (stateInfo == null)
        {
            return;
        }
        
        if (stateInfo.CurrentHole.HasValue)
        {
            // The hole number is passed on as sent; RoundGame itself is not changed by state
            // pushes.
            CurrentHoleChanged?.Invoke(this, stateInfo.CurrentHole.Value);
        }
    }
}
