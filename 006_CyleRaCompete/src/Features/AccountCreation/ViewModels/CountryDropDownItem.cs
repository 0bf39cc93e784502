/*
 * Drop-down entry for countries that adds nothing to DropDownItem; its constructor just forwards
 * the label and the click action.
 */
using System;

using CyleRa.Compete.Util.UI;

namespace CyleRa.Compete.Features.AccountCreation.ViewModels
{
    public class CountryDropDownItem : DropDownItem
    {
        #region Constructors

        public CountryDropDownItem(string label, Action onClickAction)
            : base(label, onClickAction)
        {
        }

        #endregion
    }
}
