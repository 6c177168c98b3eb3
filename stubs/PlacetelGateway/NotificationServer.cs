// Stand-in for the Placetel gateway's notification port: the server side of the add-in's NotificationClient.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PlacetelGateway
{
    /// <summary>
    /// A client connects and sends 1024 bytes "Mandant:User", zero padded. A notification is one byte
    /// (the ListenTypes value: 1 refresh the call list, 2 show the call list, 3 create and show a
    /// contact) followed by the 64-byte PlacetelCallId, UTF-8 and zero padded.
    /// </summary>
    public class NotificationServer
    {
        private const int ClientInformationByteSize = 1024;
        private const int PlacetelCallIdByteSize = 64;

        private readonly TcpListener _listener;
        private readonly string _mandant;
        private readonly Action<object> _log;
        private readonly Action<List<string>> _clientsChanged;
        private readonly List<(string User, TcpClient Client)> _clients = new List<(string, TcpClient)>();

        public NotificationServer(IPAddress address, int port, string mandant, Action<object> log, Action<List<string>> clientsChanged)
        {
            _listener = new TcpListener(address, port);
            _mandant = mandant;
            _log = log;
            _clientsChanged = clientsChanged;
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var client = await _listener.AcceptTcpClientAsync();
                    _ = ServeAsync(client);
                }
            });
        }

        private async Task ServeAsync(TcpClient client)
        {
            var stream = client.GetStream();
            var handshake = new byte[ClientInformationByteSize];
            for (int read = 0, n; read < handshake.Length; read += n)
            {
                n = await stream.ReadAsync(handshake, read, handshake.Length - read);
                if (n == 0)
                {
                    client.Close();
                    return;
                }
            }
            var text = Encoding.UTF8.GetString(handshake).TrimEnd('\0');
            var colon = text.IndexOf(':');
            var mandant = colon < 0 ? text : text.Substring(0, colon);
            var user = colon < 0 ? "" : text.Substring(colon + 1);
            _log(new { Method = "CONNECT", Mandant = mandant, User = user });
            if (mandant != _mandant)
            {
                client.Close();
                return;
            }
            Change(() => _clients.Add((user, client)));
            // The client sends nothing more; a read returning 0 or failing means it went away.
            try
            {
                while (await stream.ReadAsync(new byte[1], 0, 1) > 0) { }
            }
            catch (Exception) { }
            Change(() => _clients.RemoveAll(c => c.Client == client));
            client.Close();
        }

        /// <summary>Sends the signal to the user's clients (every client when user is empty); returns how many got it.</summary>
        public int Send(string user, byte signal, string placetelCallId)
        {
            var message = new byte[1 + PlacetelCallIdByteSize];
            message[0] = signal;
            var id = Encoding.UTF8.GetBytes(placetelCallId ?? "");
            Array.Copy(id, 0, message, 1, Math.Min(id.Length, PlacetelCallIdByteSize));
            List<(string User, TcpClient Client)> targets;
            lock (_clients)
                targets = _clients.Where(c => string.IsNullOrEmpty(user) || string.Equals(c.User, user, StringComparison.OrdinalIgnoreCase)).ToList();
            int sent = 0;
            foreach (var target in targets)
            {
                try
                {
                    target.Client.GetStream().Write(message, 0, message.Length);
                    sent++;
                }
                catch (Exception)
                {
                    Change(() => _clients.RemoveAll(c => c.Client == target.Client));
                }
            }
            _log(new { Method = "NOTIFY", User = user, Signal = signal, PlacetelCallId = placetelCallId, Sent = sent });
            return sent;
        }

        private void Change(Action change)
        {
            List<string> names;
            lock (_clients)
            {
                change();
                names = _clients.Select(c => _mandant + ":" + c.User).ToList();
            }
            _clientsChanged(names);
        }
    }
}
