/*
 * Shows or hides a countries, states or gender drop-down; Show can take an optional close
 * callback.
 */
using System;

namespace CyleRa.Compete.Util.UI
{
    public interface IDropDownMannager
    {
        void Show(DropDownType type, Action viewClosed = null);
        void Hide(DropDownType type);
    }

    public enum DropDownType
    {
        Countries,
        States,
        Gender
    }
}
