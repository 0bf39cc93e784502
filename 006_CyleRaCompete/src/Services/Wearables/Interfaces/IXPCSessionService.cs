/*
 * Message channel whose state is Invalid, Inactive or Active. It is started with Initialize and
 * sends with TransmitMessage. It raises events for received messages, errors and state changes.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Wearables.Models;

namespace CyleRa.Compete.Services.Wearables.Interfaces
{
    public interface IXPCSessionService
    {
        event EventHandler<Message> MessageReceived;
        event EventHandler<Exception> MessageError;
        event EventHandler<XPCSessionState> StateChanged;

        XPCSessionState State { get; }

        void Initialize();
        Task TransmitMessage(Message message);
    }

    public enum XPCSessionState
    {
        Invalid,
        Inactive,
        Active,
    }
}
