using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Stand-in for the link to a paired watch: one end of an in-memory pair, so what one end
    /// transmits reaches the other end's MessageReceived once both are initialised.
    /// </summary>
    public class WatchSessionService : IXPCSessionService
    {
        public event EventHandler<Message> MessageReceived;
        public event EventHandler<Exception> MessageError;
        public event EventHandler<XPCSessionState> StateChanged;

        public XPCSessionState State { get; private set; } = XPCSessionState.Inactive;

        /// <summary>
        /// The other end: the watch for the phone's session, the phone for the watch's.
        /// </summary>
        public WatchSessionService Peer { get; private set; }

        public static WatchSessionService CreatePhoneEnd()
        {
            var phone = new WatchSessionService();
            phone.Peer = new WatchSessionService { Peer = phone };
            return phone;
        }

        public void Initialize()
        {
            State = XPCSessionState.Active;
            StateChanged?.Invoke(this, State);
        }

        public Task TransmitMessage(Message message)
        {
            if (State != XPCSessionState.Active || Peer.State != XPCSessionState.Active)
            {
                var error = new InvalidOperationException("The watch session is not active.");
                MessageError?.Invoke(this, error);
                return Task.FromException(error);
            }

            return Task.Run(() => Peer.MessageReceived?.Invoke(Peer, message));
        }
    }
}
