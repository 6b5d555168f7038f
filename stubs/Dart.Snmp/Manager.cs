// Stand-in for the manager component of the commercial Dart.Snmp library (not served by any
// registry), written from its callers: worker threads that send requests over their own UDP
// sockets (ManagerSlave), first requests in the order the workers were started, a listening socket
// for traps and informs, and Marshal, which raises the events on the thread of the SynchronizingObject.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Dart.Snmp
{
    /// <summary>A worker started by Manager.Start; it runs on its own thread with its own slave.</summary>
    public delegate void SlaveThreadStart(ManagerSlave slave, object state);

    /// <summary>Called on the listening thread for each trap, notification or inform received.</summary>
    public delegate void ManagerMessageReceived(Manager manager, MessageBase message, object state);

    public class MessageEventArgs : EventArgs
    {
        internal MessageEventArgs(MessageBase[] messages, object userState)
        {
            Messages = messages;
            UserState = userState;
        }

        /// <summary>The very array passed to Marshal.</summary>
        public MessageBase[] Messages { get; }
        public object UserState { get; }
    }

    public class UserStateEventArgs : EventArgs
    {
        internal UserStateEventArgs(object userState) { UserState = userState; }

        public object UserState { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        private readonly Exception exception;

        internal ErrorEventArgs(Exception exception) { this.exception = exception; }

        public Exception GetException() { return exception; }
    }

    /// <summary>A component that owns a socket.</summary>
    public class SocketBase : Component
    {
        /// <summary>The listening socket; null while not listening.</summary>
        public Socket Socket { get; protected set; }
    }

    /// <summary>An SNMP entity: its MIB and its engine, and the listening socket.</summary>
    public class SnmpBase : SocketBase
    {
        public MibNodes Mib { get; } = new MibNodes();
        public AuthoritativeEngine AuthoritativeEngine { get; } = new AuthoritativeEngine();

        /// <summary>Stops listening.</summary>
        public void Close()
        {
            Socket socket = Socket;
            Socket = null;
            socket?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>The SNMP manager.</summary>
    public class Manager : SnmpBase
    {
        public Manager() { }

        public Manager(IContainer container) { container.Add(this); }

        /// <summary>Where Marshal raises the events; inline when null or when already on its thread.</summary>
        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public event EventHandler<MessageEventArgs> Message;
        public event EventHandler<UserStateEventArgs> UserState;
        public event EventHandler<ErrorEventArgs> Error;

        /// <summary>The workers started whose first request has not gone out yet, in the order they were started.</summary>
        private readonly SortedSet<long> waitingToSend = new SortedSet<long>();
        private long started;

        /// <summary>Runs the worker on a new background thread with a new slave; returns at once. The workers'
        /// first requests go out in the order the workers were started (a SET, then the GET that reads it back).
        /// An exception escaping the worker is raised as Error.</summary>
        public void Start(SlaveThreadStart worker, object state)
        {
            long turn;
            lock (waitingToSend)
            {
                turn = started++;
                waitingToSend.Add(turn);
            }
            var thread = new Thread(() =>
            {
                var slave = new ManagerSlave(this, turn);
                try
                {
                    worker(slave, state);
                }
                catch (Exception e)
                {
                    RaiseError(e);
                }
                finally
                {
                    slave.Socket.Close();
                    SendInTurn(turn, null);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Binds a socket to local and calls received for every trap, notification and inform that
        /// arrives, on a background thread, until Close. The meaning of the flag cannot be seen from the
        /// callers; it is not used.</summary>
        public void Start(ManagerMessageReceived received, IPEndPoint local, bool unused, object state)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                // Mono shares addresses by default; a port in use must fail to bind, as on .NET.
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                socket.Bind(local);
            }
            catch
            {
                socket.Close();
                throw;
            }
            Socket = socket;
            var thread = new Thread(() => Listen(socket, received, state));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Listen(Socket socket, ManagerMessageReceived received, object state)
        {
            var buffer = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = socket.ReceiveFrom(buffer, ref from);
                }
                catch (Exception e)
                {
                    if (Socket != socket) return;   // closed
                    RaiseError(e);
                    continue;
                }
                try
                {
                    MessageBase message = MessageBase.Decode(buffer, length, (IPEndPoint)from, Mib);
                    if (message is TrapMessage || message is NotificationMessage)
                        received(this, message, state);
                }
                catch (Exception e)
                {
                    RaiseError(e);
                }
            }
        }

        /// <summary>Waits until the workers started before this one have sent their first request (or ended),
        /// then does the send, if any; later sends of the same worker go out at once.</summary>
        internal void SendInTurn(long turn, Action send)
        {
            lock (waitingToSend)
            {
                if (!waitingToSend.Contains(turn))
                {
                    send?.Invoke();
                    return;
                }
                while (waitingToSend.Min != turn)
                    Monitor.Wait(waitingToSend);
                try
                {
                    send?.Invoke();
                }
                finally
                {
                    waitingToSend.Remove(turn);
                    Monitor.PulseAll(waitingToSend);
                }
            }
        }

        /// <summary>Sends a message from the listening socket (e.g. the response to an inform).</summary>
        public void Send(MessageBase message, IPEndPoint remote)
        {
            byte[] datagram = message.Encode();
            Socket.SendTo(datagram, remote);
        }

        /// <summary>Raises Message with this very array. The second argument (always null in the callers) is not used.</summary>
        public void Marshal(MessageBase[] messages, object unused, object userState)
        {
            Raise(() => Message?.Invoke(this, new MessageEventArgs(messages, userState)));
        }

        /// <summary>Raises UserState. The first argument (always null in the callers) is not used.</summary>
        public void Marshal(object unused, object userState)
        {
            Raise(() => UserState?.Invoke(this, new UserStateEventArgs(userState)));
        }

        /// <summary>Raises Error.</summary>
        public void Marshal(Exception exception)
        {
            Raise(() => Error?.Invoke(this, new ErrorEventArgs(exception)));
        }

        private void Raise(Action raise)
        {
            ISynchronizeInvoke target = SynchronizingObject;
            if (target != null && target.InvokeRequired)
                target.BeginInvoke(raise, null);
            else
                raise();
        }

        /// <summary>Raises an error caught on a library thread; a handler that throws again cannot end the process.</summary>
        private void RaiseError(Exception e)
        {
            if (e is ThreadAbortException) return;   // the runtime ends background threads at exit
            try
            {
                Marshal(e);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>The request side of a worker thread: its own UDP socket, on a port no other socket shares.</summary>
    public class ManagerSlave
    {
        /// <summary>appSettings key of the discovery target; without it, discovery goes to the limited broadcast.</summary>
        public const string DiscoveryAddressKey = "DiscoveryAddress";
        private const string DefaultDiscoveryAddress = "255.255.255.255";
        private const int AgentPort = 161;
        private readonly Manager manager;
        private readonly long turn;

        internal ManagerSlave(Manager manager, long turn)
        {
            this.manager = manager;
            this.turn = turn;
            Socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Mono shares addresses by default, so port 0 could give a port that a live slave holds,
            // which would then receive that slave's responses: each slave gets a port of its own.
            Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            Socket.Bind(new IPEndPoint(IPAddress.Any, 0));
        }

        /// <summary>The slave's socket; ReceiveTimeout (ms) bounds the wait for responses.</summary>
        public Socket Socket { get; }

        /// <summary>Sends the request to address:161 (an IP address or a host name) and waits for its response.
        /// A timeout is a SocketException; an error-status comes back in the response.</summary>
        public ResponseMessage GetResponse(MessageBase request, string address)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
                ip = Dns.GetHostAddresses(address).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            Send(request, new IPEndPoint(ip, AgentPort));
            while (true)
            {
                ResponseMessage response = Receive(request);
                if (response != null) return response;
            }
        }

        /// <summary>Discovery: sends the request to the discovery target (appSettings DiscoveryAddress) and
        /// collects every response until the receive timeout.</summary>
        public ResponseMessage[] GetResponses(MessageBase request)
        {
            string target = ConfigurationManager.AppSettings[DiscoveryAddressKey] ?? DefaultDiscoveryAddress;
            Socket.EnableBroadcast = true;
            Send(request, new IPEndPoint(IPAddress.Parse(target), AgentPort));
            var responses = new List<ResponseMessage>();
            try
            {
                while (true)
                {
                    ResponseMessage response = Receive(request);
                    if (response != null) responses.Add(response);
                }
            }
            catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
            {
                return responses.ToArray();
            }
        }

        private void Send(MessageBase request, IPEndPoint remote)
        {
            request.NewRequestId();
            byte[] datagram = request.Encode();
            manager.SendInTurn(turn, () => Socket.SendTo(datagram, remote));
        }

        /// <summary>The next datagram if it is the response to request, else null.</summary>
        private ResponseMessage Receive(MessageBase request)
        {
            var buffer = new byte[65536];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            int length = Socket.ReceiveFrom(buffer, ref from);
            var response = MessageBase.Decode(buffer, length, (IPEndPoint)from, manager.Mib) as ResponseMessage;
            return response != null && response.RequestId == request.RequestId ? response : null;
        }
    }
}
