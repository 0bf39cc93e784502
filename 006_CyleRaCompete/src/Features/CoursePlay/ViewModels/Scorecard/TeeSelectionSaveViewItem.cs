/*
 * A save-button item whose only state is the save callback.
 */
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Util;
using System;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public class TeeSelectionSaveViewItem : ViewItem
    {
        public Action SaveAction { get; set; }
        /// <summary>
        /// Both texts are read from TextResource on every access rather than stored, so they
        /// reflect whatever that resource returns at the time.
        /// </summary>
        public string ButtonText => TextResource.ManageGolfersSaveChanges;
        public string HandicapNotice => TextResource.ManageGolfersChangesCopy;

        public TeeSelectionSaveViewItem(Action saveAction)
        {
            SaveAction = saveAction;
        }
    }
}
