// Stand-in for the Placetel gateway: serves the HTTP API the Placetel add-in calls (api/...) and its notification port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;

namespace PlacetelGateway
{
    /// <summary>What the gateway holds: read from the data file at start, written to state.json after each change.</summary>
    public class GatewayData
    {
        public List<CallListItem> Calls { get; set; } = new List<CallListItem>();
        public List<VoipTargetItem> VoipTargets { get; set; } = new List<VoipTargetItem>();
        public List<NumbersItem> Numbers { get; set; } = new List<NumbersItem>();
        /// <summary>Watch entries per VoipTargetId.</summary>
        public Dictionary<int, List<ListenNumbersItem>> ListenNumbers { get; set; } = new Dictionary<int, List<ListenNumbersItem>>();
        public List<Contact> PhoneBook { get; set; } = new List<Contact>();
        public int PhoneBookResets { get; set; }
        public List<string> NotificationClients { get; set; } = new List<string>();
    }

    public class NotifyRequest
    {
        public string User { get; set; }
        public int Signal { get; set; }
        public string PlacetelCallId { get; set; }
    }

    public static class Program
    {
        private static string _mandant, _authKey, _stateDir;
        private static GatewayData _data = new GatewayData();
        private static readonly object _lock = new object();
        private static NotificationServer _notifications;

        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];
            string Option(string name, string fallback) => options.TryGetValue(name, out var v) ? v : fallback;

            _mandant = Option("mandant", null);
            _authKey = Option("authkey", null);
            _stateDir = Option("state", null);
            if (_mandant == null || _authKey == null || _stateDir == null)
            {
                Console.Error.WriteLine("usage: PlacetelGateway.exe --mandant M --authkey K --state DIR [--data calls.json] [--port 4244] [--notify-port 4245] [--host 127.0.0.1]");
                return 2;
            }
            var host = Option("host", "127.0.0.1");
            var port = int.Parse(Option("port", "4244"));
            var notifyPort = int.Parse(Option("notify-port", (port + 1).ToString()));
            var dataFile = Option("data", null);
            if (dataFile != null)
            {
                var token = JToken.Parse(File.ReadAllText(dataFile));
                // A file holding only an array is a list of calls.
                _data = token is JArray ? new GatewayData { Calls = token.ToObject<List<CallListItem>>() } : token.ToObject<GatewayData>();
            }
            Directory.CreateDirectory(_stateDir);
            SaveState();

            _notifications = new NotificationServer(IPAddress.Parse(host), notifyPort, _mandant, Log, clients =>
            {
                lock (_lock) { _data.NotificationClients = clients; SaveState(); }
            });
            _notifications.Start();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://{host}:{port}/");
            if (host == "127.0.0.1")
                listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Console.WriteLine($"PlacetelGateway stand-in: http://{host}:{port}/api/..., notifications on {host}:{notifyPort}, state in {Path.GetFullPath(_stateDir)}");
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            int status;
            object result;
            string body = null;
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Trim('/');
            try
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                lock (_lock)
                    (status, result) = Route(context.Request.HttpMethod, path, body);
            }
            catch (JsonException e)
            {
                (status, result) = (400, "Ungültige Anfrage: " + e.Message);
            }
            catch (Exception e)
            {
                (status, result) = (500, e.ToString());
            }
            Log(new { Method = context.Request.HttpMethod, Path = path, Status = status, Body = body });
            // Successful answers are JSON (nothing for requests without a result); errors are plain text.
            var text = status >= 400 ? result as string : result == NoContent ? "" : JsonConvert.SerializeObject(result);
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = status >= 400 ? "text/plain; charset=utf-8" : "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static readonly object NoContent = new object();

        private static (int, object) Route(string method, string path, string body)
        {
            var route = path.ToLowerInvariant();
            if (route == "control/notify" && method == "POST")
            {
                var notify = JsonConvert.DeserializeObject<NotifyRequest>(body);
                return (200, new { Sent = _notifications.Send(notify.User, (byte)notify.Signal, notify.PlacetelCallId) });
            }
            if (!route.StartsWith("api/"))
                return (404, "Unbekannte Adresse: " + path);
            route = route.Substring(4);
            if (method != "POST" && !(method == "PUT" && route == "listennumbers"))
                return (405, "Methode nicht erlaubt: " + method);

            // Requests either are an AuthInfo or carry one in their AuthInfo property.
            var auth = JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
            var authInfo = (auth["AuthInfo"] as JObject ?? auth).ToObject<AuthInfo>();
            if (authInfo.Mandant != _mandant || authInfo.AuthKey != _authKey)
                return (424, "Keine Placetel-Anmeldung für Mandant '" + authInfo.Mandant + "' mit diesem AuthKey.");

            switch (route)
            {
                case "check":
                    return (200, NoContent);
                case "resetphonebook":
                    _data.PhoneBook.Clear();
                    _data.PhoneBookResets++;
                    SaveState();
                    return (200, NoContent);
                case "uploadphonebook":
                    // An upload replaces the entries of the addresses it carries and keeps the others.
                    var contacts = auth.ToObject<UploadPhoneBookParameters>().Contacts ?? new List<Contact>();
                    var ids = new HashSet<int>(contacts.Select(c => c.AddressId));
                    _data.PhoneBook.RemoveAll(c => ids.Contains(c.AddressId));
                    _data.PhoneBook.AddRange(contacts);
                    SaveState();
                    return (200, NoContent);
                case "callhistoryformandant":
                    return (200, _data.Calls.OrderByDescending(c => c.TimeStamp).ToList());
                case "calls":
                    return (200, CallsOfUser(authInfo).OrderByDescending(c => c.TimeStamp).ToList());
                case "outgoing":
                    return Dial(authInfo, auth.ToObject<OutgoingCallParameters>().CallNumber);
                case "voiptargets":
                    foreach (var target in _data.VoipTargets)
                        target.ListenNumbers = string.Join(", ", ListenEntries(target.VoipTargetId).Select(l => NumberOf(l.NumbersId)));
                    return (200, _data.VoipTargets);
                case "listennumbers":
                    return method == "PUT" ? PutListenNumbers(auth.ToObject<ListenNumbersPutParameter>()) : GetListenNumbers(authInfo, auth.ToObject<ListenNumbersRequestParameter>().VoipTargetId);
            }
            if (route.StartsWith("calls/"))
            {
                var callId = path.Substring("api/calls/".Length);
                return (200, _data.Calls.FirstOrDefault(c => c.PlacetelCallId == callId));
            }
            return (404, "Unbekannte Adresse: " + path);
        }

        private static List<ListenNumbersItem> ListenEntries(int voipTargetId) =>
            _data.ListenNumbers.TryGetValue(voipTargetId, out var entries) ? entries : new List<ListenNumbersItem>();

        private static string NumberOf(int numbersId) => _data.Numbers.FirstOrDefault(n => n.NumberId == numbersId)?.Number;

        private static List<VoipTargetItem> TargetsOfUser(AuthInfo authInfo) => _data.VoipTargets
            .Where(t => t.VoipTargetId == authInfo.VoipTargetId || (t.GardatraUser != null && string.Equals(t.GardatraUser, authInfo.Username, StringComparison.OrdinalIgnoreCase)))
            .ToList();

        /// <summary>The calls of the user's extensions and the incoming calls to the numbers those extensions watch.</summary>
        private static IEnumerable<CallListItem> CallsOfUser(AuthInfo authInfo)
        {
            var targetIds = TargetsOfUser(authInfo).Select(t => t.VoipTargetId).ToList();
            var watched = targetIds.SelectMany(ListenEntries).Where(l => l.ListenType != null).Select(l => NumberOf(l.NumbersId)).Where(n => n != null).ToList();
            return _data.Calls.Where(c => targetIds.Contains(c.AcceptingVoipTargetId ?? 0) || targetIds.Contains(c.CallingVoipTargetId ?? 0)
                                          || (c.Direction == DirectionTypes.Eingehend && watched.Contains(c.To)));
        }

        /// <summary>A placed call rings the user's extension and enters the history as a pending outgoing call.</summary>
        private static (int, object) Dial(AuthInfo authInfo, string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                return (400, "Keine Rufnummer angegeben.");
            var target = TargetsOfUser(authInfo).FirstOrDefault();
            if (target == null)
                return (400, "Kein VoipTarget für Benutzer '" + authInfo.Username + "'.");
            _data.Calls.Add(new CallListItem
            {
                PlacetelCallId = Guid.NewGuid().ToString("N"),
                TimeStamp = DateTime.Now,
                CallState = HangupTypes.Pending,
                From = _data.Numbers.FirstOrDefault()?.Number ?? target.InternalNumber?.ToString(),
                To = number,
                CallingVoipTargetId = target.VoipTargetId,
                CallingVoipTargetName = target.GardatraUser,
                Direction = DirectionTypes.Ausgehend
            });
            SaveState();
            return (200, NoContent);
        }

        private static (int, object) GetListenNumbers(AuthInfo authInfo, int voipTargetId)
        {
            var target = _data.VoipTargets.FirstOrDefault(t => t.VoipTargetId == voipTargetId);
            if (target == null)
                return (400, "VoipTarget " + voipTargetId + " unbekannt.");
            return (200, new ListenNumbersConfigurationParameter { AuthInfo = authInfo, VoipTarget = target, Numbers = _data.Numbers, ListenNumbers = ListenEntries(voipTargetId) });
        }

        private static (int, object) PutListenNumbers(ListenNumbersPutParameter put)
        {
            var target = _data.VoipTargets.FirstOrDefault(t => t.VoipTargetId == put.VoipTarget?.VoipTargetId);
            if (target == null)
                return (200, false);
            target.GardatraUser = put.VoipTarget.GardatraUser;
            var entries = _data.ListenNumbers[target.VoipTargetId] = ListenEntries(target.VoipTargetId);
            entries.RemoveAll(l => put.ListenNumbersToDelete?.Contains(l.ListenNumbersId) == true);
            foreach (var update in put.ListenNumbersToUpdate ?? new List<ListenNumbersItem>())
                entries.RemoveAll(l => l.ListenNumbersId == update.ListenNumbersId);
            entries.AddRange(put.ListenNumbersToUpdate ?? new List<ListenNumbersItem>());
            var nextId = _data.ListenNumbers.Values.SelectMany(l => l).Select(l => l.ListenNumbersId).DefaultIfEmpty(0).Max();
            foreach (var create in put.ListenNumbersToCreate ?? new List<ListenNumbersItem>())
            {
                create.ListenNumbersId = ++nextId;
                entries.Add(create);
            }
            SaveState();
            return (200, true);
        }

        private static void SaveState()
        {
            var file = Path.Combine(_stateDir, "state.json");
            File.WriteAllText(file + ".tmp", JsonConvert.SerializeObject(_data, Formatting.Indented));
            if (File.Exists(file))
                File.Delete(file);
            File.Move(file + ".tmp", file);
        }

        /// <summary>Every request and notification, one JSON line each, in requests.log of the state folder.</summary>
        private static void Log(object entry)
        {
            var json = new JObject { ["Time"] = DateTime.Now.ToString("s") };
            json.Merge(JObject.FromObject(entry));
            var line = json.ToString(Formatting.None);
            lock (_stateDir)
                File.AppendAllText(Path.Combine(_stateDir, "requests.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
