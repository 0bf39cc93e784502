using System;

namespace CyleRa.Compete.Util.UI
{
    /// <summary>
    /// One entry of a drop-down list: its label and what choosing it does.
    /// </summary>
    public class DropDownItem
    {
        public string Label { get; }

        /// <summary>
        /// Run by the list when the entry is chosen.
        /// </summary>
        public Action OnClickAction { get; }

        public DropDownItem(string label, Action onClickAction)
        {
            Label = label;
            OnClickAction = onClickAction;
        }
    }
}
