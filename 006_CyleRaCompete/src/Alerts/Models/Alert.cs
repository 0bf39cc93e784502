using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Alerts.Models
{
    /// <summary>
    /// A message for the user with its buttons, built with <see cref="Builder"/> and shown by the
    /// platform's alert presenter.
    /// </summary>
    public class Alert
    {
        private Alert(string title, string message, AlertStyle style, IReadOnlyList<AlertAction> actions, bool containsHyperLink, bool showCustomAlert)
        {
            Title = title;
            Message = message;
            Style = style;
            Actions = actions;
            ContainsHyperLink = containsHyperLink;
            ShowCustomAlert = showCustomAlert;
        }

        public string Title { get; }

        public string Message { get; }

        public AlertStyle Style { get; }

        /// <summary>
        /// The buttons in the order they were added.
        /// </summary>
        public IReadOnlyList<AlertAction> Actions { get; }

        /// <summary>
        /// The message holds web links, which the presenter makes tappable.
        /// </summary>
        public bool ContainsHyperLink { get; }

        /// <summary>
        /// The presenter shows the app's own styled dialog instead of the platform's.
        /// </summary>
        public bool ShowCustomAlert { get; }

        public class Builder
        {
            private readonly List<AlertAction> actions = new List<AlertAction>();
            private string title;
            private string message;
            private AlertStyle style = AlertStyle.Default;
            private bool containsHyperLink;
            private bool showCustomAlert;

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetStyle(AlertStyle style)
            {
                this.style = style;
                return this;
            }

            public Builder SetContainsHyperLink(bool containsHyperLink)
            {
                this.containsHyperLink = containsHyperLink;
                return this;
            }

            public Builder SetShowCustomAlert(bool showCustomAlert)
            {
                this.showCustomAlert = showCustomAlert;
                return this;
            }

            public Builder AddAction(string title, AlertActionStyle style = AlertActionStyle.Default, Action<AlertAction> handler = null)
            {
                actions.Add(new AlertAction(title, style, handler));
                return this;
            }

            public Alert Build()
            {
                return new Alert(title, message, style, actions.ToArray(), containsHyperLink, showCustomAlert);
            }
        }
    }
}
