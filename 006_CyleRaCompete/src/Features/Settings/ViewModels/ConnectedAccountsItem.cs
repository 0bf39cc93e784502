/*
 * Holds the data for one connected-accounts row, plus a subclass that adds the empty-state title
 * and message.
 */
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer;
using System;

namespace CyleRa.Compete.Features.Settings.ViewModels
{
    public class ConnectedAccountsItem
    {
        public Action<bool> SwitchAction { get; set; }
        public Action<Action<bool>> SetToggleSwitchAction { get; set; }
        public bool InitialSwitchState { get; set; }
        public Action MyHandicapIndexClickAction { get; set; }
        public bool usgaView { get; set; }
        public ConnectedAccountsType AccountsType { get; set; }
        public AccessGolfer Golfer { get; set; }
    }

    public class NoAccountsItem : ConnectedAccountsItem
    {
        /// <summary>
        /// Field initializers read the TextResource values once, when each instance is constructed.
        /// </summary>
        public string Title = TextResource.ConnectedAccountsEmptyTitle;
        public string EmptyMessage = TextResource.ConnectedAccountsEmptyMessage;
    }
}
