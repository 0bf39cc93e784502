using System;

namespace CyleRa.Compete.Alerts.Models
{
    /// <summary>
    /// A button of an alert: its title, its style, and what runs when the user picks it.
    /// </summary>
    public class AlertAction
    {
        public AlertAction(string title, AlertActionStyle style, Action<AlertAction> handler)
        {
            Title = title;
            Style = style;
            Handler = handler;
        }

        public string Title { get; }

        public AlertActionStyle Style { get; }

        public Action<AlertAction> Handler { get; }

        /// <summary>
        /// Runs the handler, if any, with this action.
        /// </summary>
        public void Invoke()
        {
            Handler?.Invoke(this);
        }
    }
}
