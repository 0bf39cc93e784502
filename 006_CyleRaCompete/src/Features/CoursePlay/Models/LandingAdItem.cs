/*
 * View item wrapping an Ad configuration. Its constructor stores the config and assigns the given
 * callback to the inherited Click action.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.AppSettings.Model;

namespace CyleRa.Compete.Features.CoursePlay.Models
{
    public class LandingAdItem : ViewItem
    {       
        public Ad AdConfig { get; set; }
        public LandingAdItem(Ad adConfig, Action onClick)
        {
            AdConfig = adConfig;
            Click = onClick;
        }
    }
}
