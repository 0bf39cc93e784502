using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Wearables.Interfaces;
using CyleRa.Compete.Services.Wearables.Models;
using CyleRa.Compete.Services.Wearables.Util;

namespace CyleRa.Compete.Droid.Services
{
    /// <summary>
    /// Stand-in for the link to a paired watch: one end of an in-memory pair, so what one end
    /// transmits reaches the other end's MessageReceived once both are initialised. When the
    /// setting CYLERA_WATCH_LINK_PORT names a port, the ends are the phone's and the watch's
    /// programs instead: the phone's end listens on 127.0.0.1 at that port, the watch's end
    /// (CyleRa.Compete.Watch) connects to it, and each message goes across as a line of JSON.
    /// </summary>
    public class WatchSessionService : IXPCSessionService
    {
        public const string LinkPortSetting = "CYLERA_WATCH_LINK_PORT";

        private readonly object gate = new object();
        private int linkPort;
        private bool listens;
        private TcpClient connection;
        private StreamWriter writer;

        public event EventHandler<Message> MessageReceived;
        public event EventHandler<Exception> MessageError;
        public event EventHandler<XPCSessionState> StateChanged;

        public XPCSessionState State { get; private set; } = XPCSessionState.Inactive;

        /// <summary>
        /// The other end: the watch for the phone's session, the phone for the watch's.
        /// </summary>
        public WatchSessionService Peer { get; private set; }

        /// <summary>
        /// The port the setting names, or null for the in-memory pair.
        /// </summary>
        private static int? LinkPort => int.TryParse(Environment.GetEnvironmentVariable(LinkPortSetting), out var port) && port > 0 ? port : null;

        public static WatchSessionService CreatePhoneEnd()
        {
            if (LinkPort is int port)
            {
                return new WatchSessionService { linkPort = port, listens = true };
            }

            var phone = new WatchSessionService();
            phone.Peer = new WatchSessionService { Peer = phone };
            return phone;
        }

        /// <summary>
        /// The watch program's end, which reaches the phone's program at the setting's port.
        /// </summary>
        public static WatchSessionService CreateWatchEnd() => new WatchSessionService { linkPort = LinkPort ?? 0 };

        /// <summary>
        /// Activates the session; over the socket the phone's end starts listening (the latest watch
        /// to connect is the paired one) and the watch's end connects.
        /// </summary>
        public void Initialize()
        {
            State = XPCSessionState.Active;
            if (listens)
            {
                var listener = new TcpListener(IPAddress.Loopback, linkPort);
                listener.Start();
                _ = Task.Run(async () =>
                {
                    while (true)
                    {
                        Attach(await listener.AcceptTcpClientAsync());
                    }
                });
            }
            else if (linkPort != 0)
            {
                Connect();
                _ = Task.Run(async () =>
                {
                    // The phone's program may start (or start again) later: the watch connects whenever it is not connected.
                    while (true)
                    {
                        await Task.Delay(250);
                        if (writer == null)
                        {
                            Connect();
                        }
                    }
                });
            }

            StateChanged?.Invoke(this, State);
        }

        public Task TransmitMessage(Message message)
        {
            if (linkPort != 0)
            {
                if (State == XPCSessionState.Active && Send(message))
                {
                    return Task.CompletedTask;
                }
            }
            else if (State == XPCSessionState.Active && Peer?.State == XPCSessionState.Active)
            {
                return Task.Run(() => Peer.MessageReceived?.Invoke(Peer, message));
            }

            var error = new InvalidOperationException("The watch session is not active.");
            MessageError?.Invoke(this, error);
            return Task.FromException(error);
        }

        /// <summary>
        /// Writes the message to the other program. False when the other program cannot be reached.
        /// </summary>
        private bool Send(Message message)
        {
            lock (gate)
            {
                try
                {
                    writer?.WriteLine(message.AsJson());
                    return writer != null;
                }
                catch (IOException)
                {
                    return false;
                }
            }
        }

        private void Connect()
        {
            var client = new TcpClient();
            try
            {
                client.Connect(IPAddress.Loopback, linkPort);
                Attach(client);
            }
            catch (SocketException)
            {
                client.Dispose();
            }
        }

        /// <summary>
        /// Carries the messages of a connection until it closes; it replaces the one before.
        /// </summary>
        private void Attach(TcpClient client)
        {
            lock (gate)
            {
                connection?.Dispose();
                connection = client;
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            }

            _ = Task.Run(() =>
            {
                try
                {
                    using var reader = new StreamReader(client.GetStream());
                    for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        if (MessageFactory.FromJson(line) is { } message)
                        {
                            _ = Task.Run(() => MessageReceived?.Invoke(this, message));
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                }

                lock (gate)
                {
                    if (connection == client)
                    {
                        connection = null;
                        writer = null;
                    }
                }
            });
        }
    }
}
