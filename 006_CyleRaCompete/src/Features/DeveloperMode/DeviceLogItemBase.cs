/*
 * Holds a title and details text for one developer-mode log entry, with an optional callback that
 * OnClick runs.
 */
using System;

namespace CyleRa.Compete.Features.DeveloperMode;

public class DeviceLogItemBase
{
    public virtual string Title { get; set; }
    public virtual string Details { get; set; }

    internal Action ClickAction { get; set; }

    public virtual void OnClick()
    {
        this.ClickAction?.Invoke();
    }

    public bool HasAction => this.ClickAction != null;
}
