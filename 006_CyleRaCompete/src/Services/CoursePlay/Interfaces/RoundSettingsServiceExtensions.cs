/*
 * Wraps a settings change in a load, change and save sequence on the round settings service.
 */
using CyleRa.Compete.Services.CoursePlay.Models;

namespace CyleRa.Compete.Services.CoursePlay.Interfaces
{
    public static class RoundSettingsServiceExtensions
    {
        /// <summary>
        /// Loads the settings, applies the change and saves them, which raises
        /// RoundSettingsChanged.
        /// </summary>
        public static async Task PerformOperation(this IRoundSettingsService settingsService, Action<RoundSettings> operation)
        {
            if (settingsService == null)
            {
                throw new ArgumentNullException(nameof(settingsService));
            }

            // Loading first means the change applies to the stored settings; a null operation
            // still loads and saves.
            await settingsService.LoadRoundSettings();
            operation?.Invoke(settingsService.RoundSettings);
            await settingsService.SaveRoundSettings();
        }
    }
}
