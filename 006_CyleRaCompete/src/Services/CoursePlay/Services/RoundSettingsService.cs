/*
 * Keeps the current round settings in memory and reads and writes them through the round scoring
 * cache. Loading never leaves RoundSettings null, and saving raises RoundSettingsChanged once the
 * cache write has finished.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.Services.CoursePlay.Services
{
    public class RoundSettingsService : IRoundSettingsService
    {
        protected ICompeteRoundScoringCache RoundScoringCache { get; }
        
        public event EventHandler RoundSettingsChanged;
        public RoundSettings RoundSettings { get; protected set; }
        
        public RoundSettingsService(ICompeteRoundScoringCache roundScoringCache)
        {
            RoundScoringCache = roundScoringCache ?? throw new ArgumentNullException(nameof(roundScoringCache));
        }
        
        public async Task LoadRoundSettings()
        {
            RoundSettings = await RoundScoringCache.GetRoundSettings();
            if (RoundSettings == null)
            {
                // Replacing a missing cache entry with default settings lets callers read
                // properties without checking for null.
                RoundSettings = new RoundSettings();
            }
        }

        public async Task SaveRoundSettings()
        {
            await RoundScoringCache.SetRoundSettings(RoundSettings);
            // Subscribers hear about a change only after a successful write; loading never raises
            // the event.
            RoundSettingsChanged?.Invoke(this, new EventArgs());
        }
    }
}
