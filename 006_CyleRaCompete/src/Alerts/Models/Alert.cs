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
        private Alert(string title, string message, AlertStyle style, IReadOnlyList<AlertAction> actions)
        {
            Title = title;
            Message = message;
            Style = style;
            Actions = actions;
        }

        public string Title { get; }

        public string Message { get; }

        public AlertStyle Style { get; }

        /// <summary>
        /// The buttons in the order they were added.
        /// </summary>
        public IReadOnlyList<AlertAction> Actions { get; }

        public class Builder
        {
            private readonly List<AlertAction> actions = new List<AlertAction>();
            private string title;
            private string message;
            private AlertStyle style = AlertStyle.Default;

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

            public Builder AddAction(string title, AlertActionStyle style = AlertActionStyle.Default, Action<AlertAction> handler = null)
            {
                actions.Add(new AlertAction(title, style, handler));
                return this;
            }

            public Alert Build()
            {
                return new Alert(title, message, style, actions.ToArray());
            }
        }
    }
}
