/*
 * Setup row for the invite option, with bool Data and title and subtitle taken from TextResource.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupInviteItem : ViewItem<bool>
    {
        public string TitleText => TextResource.SetupCompetitionInviteItemTitle;

        public string SubtitleText => TextResource.SetupCompetitionInviteItemSubtitle;
    }
}
