/*
 * Drop-down entry for states or provinces that adds nothing to DropDownItem; its constructor just
 * forwards the label and the click action.
 */
using System;

using CyleRa.Compete.Util.UI;

namespace CyleRa.Compete.Features.AccountCreation.ViewModels
{
    public class StateDropDownItem : DropDownItem
    {
        #region Constructors

        public StateDropDownItem(string label, Action onClickAction)
            : base(label, onClickAction)
        {
        }

        #endregion
    }
}
