using CyleRa.Compete.WatchApp.Core.Interfaces;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;

namespace CyleRa.Compete.WatchApp.Core.Services;

/// <summary>
/// Caches the signed-in account on the watch under a single key and falls back to asking the phone
/// when the cache has nothing usable.
/// </summary>
public class WatchAuthService : IWatchAuthService
{
    protected TaskCompletionSource<AccountInfo>? accountTaskSource;

    protected IWatchCacheService Cache { get; }
    protected IXPCSessionService Session { get; }
    
    public WatchAuthService(IWatchCacheService cache, IXPCSessionService sessionService)
    {
        Cache = cache ?? throw new ArgumentNullException(nameof(cache));
        Session = sessionService ?? throw new ArgumentNullException(nameof(sessionService));
        
        // The subscription is removed only in the finalizer, so the session keeps this instance
        // reachable and the finalizer cannot run while the handler is still attached.
        Session.MessageReceived += OnSessionMessageReceived;
    }

    ~WatchAuthService()
    {
        Session.MessageReceived -= OnSessionMessageReceived;
    }

    public event EventHandler? AccountUpdated;

    public async Task<WatchUserProfile?> GetUserProfile()
    {
        AccountInfo? accountInfo = await TryGetAccountInfo();
        return accountInfo?.UserProfile;
    }

    public async Task<bool> IsAuthenticated()
    {
        AccountInfo? accountInfo = await TryGetAccountInfo();
        return accountInfo?.IsAuthenticated ?? false;
    }

    // For getting account info, we'll try getting it from the cache first.
    // If it doesn't exist then we'll ask the iPhone, blocking until we
    // get a response. I thought it'd be better to include that behind
    // one method rather than repeat caching logic everywhere. Then
    // all callers have to make sure they're on a background thread.
    protected async Task<AccountInfo?> TryGetAccountInfo()
    {
        AccountInfo? accountInfo = await GetAccountInfo();
        if (accountInfo != null)
        {
            return accountInfo;
        }
        
        Message request = new Message.Builder()
            .ConfigureRequest()
            .SetCommand(CommandType.AccountUpdate)
            .Build();
        
        // Ask the iPhone but do not wait indefinitely for a response.
        try
        {
            // No timeout is passed here, so how long this waits depends on the session's default;
            // on a timeout the method returns null and nothing is cached.
            Message response = await Session.TransmitRequest(request);
            accountInfo = response.GetPayload<AccountInfo>();
            // A null payload still runs SetAccountInfo, which clears the cached entry without
            // inserting anything.
            await SetAccountInfo(accountInfo);
        }
        catch (XPCTransmitMessageTimeout)
        {
        }

        return accountInfo;
    }
    
    protected async Task<AccountInfo?> GetAccountInfo()
    {
        AccountInfo? accountInfo = null;
        try
        {
            // We'll use one key for storing account info data for now,
            // so any account switching will simply overwite this.
            // This means any data will still be kept around 
            // if the expiration time has not yet elapsed.
            accountInfo = await Cache.GetObject<AccountInfo?>(DataCache.AccountInfoKey); 
        }
        catch (KeyNotFoundException)
        {
            
        }
        return accountInfo;
    }

    protected async Task SetAccountInfo(AccountInfo? accountInfo)
    {
        // The old entry is removed first, so a null account leaves none.
        await Cache.InvalidateObject<AccountInfo?>(DataCache.AccountInfoKey);
        
        if (accountInfo != null)
        {
            await Cache.InsertObject(DataCache.AccountInfoKey, accountInfo, DataCache.ExpiresIn);
        }
    }
    
    protected void UpdateAccountInfo(AccountInfo? accountInfo, Action? completionHandler)
    {
        // Runs off the session callback thread, and the completion handler fires only after the
        // cache write finishes, so AccountUpdated listeners read the new value.
        _ = Task.Run(async () =>
        {
            await SetAccountInfo(accountInfo);
            completionHandler?.Invoke();
        });
    }

    protected void OnSessionMessageReceived(object? sender, Message message)
    {
        message.TryGetCommand(out CommandType command);
        // Only unsolicited pushes are handled here; replies to our own requests arrive through
        // TransmitRequest.
        if (command == CommandType.AccountUpdate && message.Phrase == Phrase.NoReply)
        {
            AccountInfo accountInfo = message.GetPayload<AccountInfo>();
            UpdateAccountInfo(accountInfo, () =>
            {
                AccountUpdated?.Invoke(this, new EventArgs());
            });
        }
    }

    public static class DataCache
    {
        public const string AccountInfoKey = "AccountInfoKey";
        /// <summary>
        /// This is a mutable static field rather than a constant, so a change affects every insert
        /// made after it.
        /// </summary>
        public static TimeSpan ExpiresIn = TimeSpan.FromDays(7);
    }
}
