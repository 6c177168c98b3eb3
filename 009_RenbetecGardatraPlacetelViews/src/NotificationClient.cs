/*
 * Keeps a TCP connection to a notification listener and turns the one-byte signals it sends into
 * call-list dialog actions in the application. Start arms a one-shot timer, and its tick runs
 * ConnectAsync. ConnectAsync performs the handshake and then reads signals in an endless loop. Any
 * exception ends the loop, drops the client and re-arms the timer, so the failed connection is
 * retried after the timer interval. Settings and the handshake identity come from the shared
 * IApplicationContext, which ReloadSettings also overwrites.
 */
using System;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using ValnoRo;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.GardatraPlacetel.Views.AppSettings;
using Renbetec.Common.Util;
using Timer = System.Timers.Timer;

namespace Renbetec.GardatraPlacetel.Views
{
    public class NotificationClient
    {
        private readonly IApplicationContext                _applicationContext;
        private readonly IPlacetelServiceRepository         _placetelServiceRepository;
        private readonly CallHistorySynchronizationFunctions _callHistorySynchronizationFunctions;
        
        private readonly CallDialogHandler _callDialogHandler;
        /// <summary>
        /// Set to null after any failed connection so that the next attempt builds a fresh
        /// TcpClient instead of reusing a broken one.
        /// </summary>
        private TcpClient?                 _client;
        /// <summary>
        /// One-shot timer that schedules each connection attempt. Start arms it first, and the
        /// catch blocks in ConnectAsync re-arm it.
        /// </summary>
        private readonly Timer             _reconnectTimer;
        /// <summary>
        /// Counts attempts since the last successfully handled signal. ConnectAsync gives up once
        /// it exceeds 6.
        /// </summary>
        private          int               _reconnectTryCount;
        
        public NotificationClient(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
            _placetelServiceRepository = new PlacetelServiceRepository(applicationContext, new HttpClient());
            _callHistorySynchronizationFunctions = new CallHistorySynchronizationFunctions(applicationContext, _placetelServiceRepository, new GardatraDbRepository(applicationContext));

            _callDialogHandler = new CallDialogHandler(applicationContext, _placetelServiceRepository);
            _client = new TcpClient();

            _reconnectTimer = new Timer();
        }

        public void Start()
        {
            // Each call adds one more subscription; Disconnect removes one.
            _reconnectTimer.Elapsed += OnReconnectTimerTick;
            // With AutoReset false the timer fires once per Start, so attempts never overlap while
            // a connection is being read.
            _reconnectTimer.AutoReset = false;
            // 30000 ms, so even the first connection attempt happens 30 seconds after Start.
            _reconnectTimer.Interval = 30000;
            _reconnectTimer.Start();
        }

        private void OnReconnectTimerTick(object stateInfo, ElapsedEventArgs e)
        {
            ConnectAsync();
        }

        private async void ConnectAsync()
        {
            // Counts this attempt before anything else, so attempts that fail before any signal
            // arrives keep raising the count: the 7th attempt in a row logs and returns without
            // re-arming the timer, ending retries.
            _reconnectTryCount++;
            if (_reconnectTryCount > 6)
            {
                _applicationContext.Logger.Debug("202208261425 NotificationClient Maximale Anzahl an Reconnect-Versuchen erreicht.");
                return;
            }
            _applicationContext.Logger.Debug("202011231242 NotificationClient Connect");
            try
            {
                // Create a TCP/IP  socket.    
                if (_client == null)
                {
                    _client = new TcpClient();
                }
                // Connect to a remote device.    
                if (!_client.Connected)
                {
                    await HandshakeAsync();
                }
                var stream = _client.GetStream();
                while (true)
                {
                    await ListenForNotification(stream);
                    // Each fully handled signal proves the connection works, so later failures get
                    // the full set of retries again.
                    _reconnectTryCount = 0;
                }
            }
            catch (SocketException s)
            {
                _applicationContext.Logger.Error(s, "202008031508 (SocketException) Unbekannter Fehler beim Connecten des Listeners.");
                _client = null;
                _reconnectTimer.Start();
            }
            catch (ObjectDisposedException o)
            {
                _applicationContext.Logger.Error(o, "202008031507 (ObjectDisposedException) Unbekannter Fehler beim Connecten des Listeners.");
                _client = null;
                _reconnectTimer.Start();
            }
            catch (Exception e)
            {
                _applicationContext.Logger.Error(e, "202008031506 Unbekannter Fehler beim Connecten des Listeners.");
                _client = null;
                _reconnectTimer.Start();
            }
        }

        private async Task HandshakeAsync()
        {
            _applicationContext.Logger.Debug("201908121407 Connect");
            await _client!.ConnectAsync(PlacetelUrls.NotificationListenerHost, PlacetelUrls.NotificationListenerPort);
            // Settings are reloaded only after the TCP connect succeeds, and they must be valid
            // before the handshake reads Mandant from them.
            ReloadSettings();
            // The identity sent is Mandant, a colon, then the Gardatra user, encoded as UTF-8.
            var handshake = Encoding.UTF8.GetBytes(_applicationContext.GardatraPlacetelSettings!.Mandant + ":" + _applicationContext.GardatraUser);
            // Resizing to the agreed fixed size pads with zero bytes or truncates. A 3-byte "A:b"
            // becomes those 3 bytes followed by zeros up to ClientInformationByteSize.
            Array.Resize(ref handshake, ClientServerAgreements.ClientInformationByteSize);
            await _client.GetStream().WriteAsync(handshake, 0, ClientServerAgreements.ClientInformationByteSize);
            await _client.GetStream().FlushAsync();
        }

        private async Task ListenForNotification(NetworkStream? stream)
        {
            // Each message starts with one signal byte, cast directly to ListenTypes.
            var bytesSignal = new byte[1];
            await stream!.ReadAsync(bytesSignal, 0, 1);
            var signal = (ListenTypes)bytesSignal[0];
            switch (signal)
            {
                case ListenTypes.Listen:
                    _applicationContext.Logger.Info($"202203081025: NotificationClient: Aktualisiere die Anrufliste.");
                    // The call id is read even when it is unused, to consume the fixed-size block
                    // that follows the signal and keep the next read on a signal byte.
                    await ReadPlacetelCallIdFromConnectionAsync(stream);
                    _callDialogHandler.RefreshCallListDialog();
                    break;
                case ListenTypes.Notification:
                    _applicationContext.Logger.Info($"202203081026: NotificationClient: Bringe die Anrufliste in den Vordergrund.");
                    await ReadPlacetelCallIdFromConnectionAsync(stream);
                    _callDialogHandler.ShowCallListDialog(GardatraMain.MainForm);
                    break;
                case ListenTypes.CreateContact:
                    _applicationContext.Logger.Info($"202203081027: NotificationClient: Erstelle einen neuen Kontakt.");
                    var placetelCallId = await ReadPlacetelCallIdFromConnectionAsync(stream);
                    _callDialogHandler.ShowCallListDialog(GardatraMain.MainForm);
                    // The dialog is shown before the contact is created for the received call id.
                    await _callHistorySynchronizationFunctions.CreateAndShowContactForPlacetelCallIdAsync(placetelCallId);
                    break;
                default:
                    _applicationContext.Logger.Info($"202203081029: NotificationClient: unbekanntes Signal: {signal}");
                    // Unknown signals end the read loop through ConnectAsync's general catch,
                    // which drops the connection and schedules a reconnect.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ReloadSettings()
        {
            // Replaces the shared settings object, so every other user of the context sees the
            // reloaded values too.
            _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
            if (_applicationContext.GardatraPlacetelSettings == null)
            {
                throw new Exception("202008071030 NotificationClient: Settings konnten nicht geladen werden.");
            }

            if (string.IsNullOrWhiteSpace(_applicationContext.GardatraPlacetelSettings.Mandant))
            {
                throw new Exception("202008071031 NotificationClient: Settings: Mandant ist nicht angegeben.");
            }
            if (string.IsNullOrWhiteSpace(_applicationContext.GardatraPlacetelSettings.AuthKey))
            {
                throw new Exception("202008071032 NotificationClient: Settings: AuthKey ist nicht angegeben.");
            }
        }

        private async Task<string> ReadPlacetelCallIdFromConnectionAsync(NetworkStream stream)
        {
            var buffer = new byte[ClientServerAgreements.PlacetelCallIdByteSize];
            await stream.ReadAsync(buffer, 0, ClientServerAgreements.PlacetelCallIdByteSize);
            // Trailing NUL padding is stripped. A block holding "123" followed by zero bytes
            // yields "123".
            var placetelCallId = Encoding.UTF8.GetString(buffer).TrimEnd('\0');
            _applicationContext.Logger.Debug($"202203111137: PlacetelCallId {placetelCallId} empfangen.");
            return placetelCallId;
        }

        public void Disconnect()
        {
            try
            {
                _reconnectTimer.Stop();
                // Detaches the handler so the timer no longer triggers connects, even if a failing
                // read re-arms it afterwards.
                _reconnectTimer.Elapsed -= OnReconnectTimerTick;
                // Only a connected client is closed, and _client itself is left in place.
                if (_client!= null && _client.Connected)
                {
                    _client.GetStream().Close();
                    _client.Close();
                }
            }
            catch (Exception e)
            {
                _applicationContext.Logger.Error(e, "202007310949 Fehler beim Disconnect des Listeners.");
            }
        }
    }
}
