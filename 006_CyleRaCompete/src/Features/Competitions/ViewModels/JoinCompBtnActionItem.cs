using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// The two buttons of the join sheet; HideAction1 hides the first when the gender cannot be edited.
    /// </summary>
    public class JoinCompBtnActionItem : BaseJoinCompItem
    {
        public string Action1Text { get; set; }

        public string Action2Text { get; set; }

        public Action ActionBtn1 { get; set; }

        public Action ActionBtn2 { get; set; }

        public bool HideAction1 { get; set; }
    }
}
