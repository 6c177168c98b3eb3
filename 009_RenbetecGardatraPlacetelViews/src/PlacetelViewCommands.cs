/*
 * Commands that each reload the Gardatra Placetel settings into the shared application context and
 * then open a dialog or run a Placetel operation. None of them lets an exception escape: failures
 * are logged and shown to the user as a German error message. The constructor builds one Placetel
 * service repository, backed by its own HttpClient, and one Gardatra database repository, and the
 * commands share both. The upload and sync commands also run under a wait form and turn a
 * MissingPlacetelLoginException into the login notification dialog.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValnoRo;
using DevExpress.XtraEditors;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.GardatraPlacetel.Views.AppSettings;
using Renbetec.Common.Util;
using Renbetec.Common.WinForms.WaitForm;

namespace Renbetec.GardatraPlacetel.Views
{
    public class PlacetelViewCommands
    {
        private readonly IApplicationContext                _applicationContext;
        private readonly IPlacetelServiceRepository         _placetelServiceRepository;
        private readonly GardatraDbRepository                  _gardatraPhoneBookDbRepository;
        public PlacetelViewCommands(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
            // A single HttpClient is created per instance and kept for the instance's lifetime
            // inside the repository, so repeated commands reuse it instead of opening new clients.
            _placetelServiceRepository = new PlacetelServiceRepository(applicationContext, new HttpClient());
            _gardatraPhoneBookDbRepository = new GardatraDbRepository(applicationContext);
        }

        public void ShowCallDialog()
        {
            try
            {
                // Settings are read fresh on every command, so changes saved through the settings
                // dialog are picked up by the next command without a restart.
                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                // The using declaration disposes the dialog once the modal ShowDialog returns.
                // Passing the main form as owner keeps the dialog tied to that window.
                using var callDialog = new CallDialog(_applicationContext, _placetelServiceRepository);
                callDialog.ShowDialog(GardatraMain.MainForm);
            }
            catch (Exception e)
            {
                var msg = $"202007280938 Unbekannter Fehler bei der Ausführung des Anrufdialoges.";
                _applicationContext.Logger.Error(e, msg);
                // The exception message is appended only after logging. The log entry gets the
                // coded text plus the exception object, while the user sees the code text with the
                // exception message on a new line.
                msg += Environment.NewLine + e.Message;
                XtraMessageBox.Show(msg, @"Fehler");
            }
        }

        public void ShowCallListDialog()
        {
            try
            {
                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                var callDialogHandler = new CallDialogHandler(_applicationContext, _placetelServiceRepository);
                callDialogHandler.ShowCallListDialog(null);
            }
            catch (Exception e)
            {
                var msg = $"202007280958 Unbekannter Fehler beim Anzeigen der Anrufliste.";
                _applicationContext.Logger.Error(e, msg);
                msg += Environment.NewLine + e.Message;
                XtraMessageBox.Show(msg, @"Fehler");
            }
        }

        public void ShowOptionDialog()
        {
            try
            {
                // Address fields are limited to non-virtual fields of type string, while contact
                // fields include every non-virtual field of any type. Both lists are sorted so the
                // settings dialog receives the user-level names in default string order.
                var gardatraAddressFieldNames = _applicationContext.AdoAccess.Info.GetTableByLogical("ADDRESSES").Fields.Where(f => !f.IsVirtualField && f.FieldType == typeof(string)).Select(f => f.UserLevelName).ToList();
                gardatraAddressFieldNames.Sort();
                var gardatraContactFieldNames = _applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS").Fields.Where(f => !f.IsVirtualField).Select(f => f.UserLevelName).ToList();
                gardatraContactFieldNames.Sort();

                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                using var form = new SettingsDialog(_applicationContext, _placetelServiceRepository, _gardatraPhoneBookDbRepository, gardatraAddressFieldNames, gardatraContactFieldNames);
                form.InitializeForm();
                form.ShowDialog(GardatraMain.MainForm);
            }
            catch (Exception e)
            {
                var msg = $"202007281114 Unbekannter Fehler beim Aufruf der Einstellungen.";
                _applicationContext.Logger.Error(e, msg);
                msg += Environment.NewLine + e.Message;
                XtraMessageBox.Show(msg, @"Fehler");
            }
        }
        public async Task<bool> UploadPhonebookAsync()
        {
            try
            {
                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                // Because this is a using declaration, the wait form manager is disposed however
                // the method exits, including through either catch block. Messages are then shown
                // through it rather than directly.
                using var wfm = new WaitFormManager(GardatraMain.MainForm);
                wfm.ShowWaitForm("Upload des Telefonbuchs zu Placetel.", "Bitte warten...");

                var phoneBookFunctions = new PhoneBookFunctions(_applicationContext, _placetelServiceRepository, _gardatraPhoneBookDbRepository);
                var success = await phoneBookFunctions.UploadPhoneBookAsync();
                if (success)
                {
                    wfm.ShowMessageBox("Upload erfolgreich abgeschlossen.");
                }
                else
                {
                    wfm.ShowMessageBox("Fehler beim Upload.");
                }

                // Only this path can return true; every caught exception falls through to the
                // final return false.
                return success;
            }
            catch (MissingPlacetelLoginException)
            {
                var form = new PlacetelLoginNotification();
                form.ShowDialog(GardatraMain.MainForm);
            }
            catch (Exception e)
            {
                var msg = $"202010042153 Unbekannter Fehler bei der Verarbeitung des Telefonbuches.";
                _applicationContext.Logger.Error(e, msg);
                msg += $"{Environment.NewLine}{e.Message}";
                XtraMessageBox.Show(msg, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } 
            return false;
        }

        public async Task<bool> SyncCallHistory()
        {
            try
            {
                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                using var wfm = new WaitFormManager(GardatraMain.MainForm);
                wfm.ShowWaitForm("Synchronisierung der Anrufhistorie.", "Bitte warten...");

                // If the call-ID field mapping is null, empty or whitespace, the sync stops with a
                // warning and returns false before any synchronization object is created.
                if (string.IsNullOrWhiteSpace(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName))
                {
                    wfm.ShowMessageBox("Fehlende Einstellung: Bitte ordnen Sie das Feld 'Placetel Anruf ID' zu, um die Kontakte zu synchronisieren.", "Fehlende Einstellung", MessageBoxIcon.Exclamation);
                    return false;
                }

                var syncFunctions = new CallHistorySynchronizationFunctions(_applicationContext, _placetelServiceRepository, _gardatraPhoneBookDbRepository);
                var success = await syncFunctions.SynchronizeCallHistoryWithContactHistoryAsync();

                if (success)
                {
                    wfm.ShowMessageBox("Synchronisierung erfolgreich abgeschlossen.", "Erfolg", MessageBoxIcon.Asterisk);
                }
                else
                {
                    wfm.ShowMessageBox("Fehler bei der Synchronisierung.", "Fehler", MessageBoxIcon.Hand);
                }

                return success;
            }
            catch (MissingPlacetelLoginException)
            {
                var form = new PlacetelLoginNotification();
                form.ShowDialog(GardatraMain.MainForm);
            }
            catch (Exception e)
            {
                var msg = "202010042153 Unbekannter Fehler bei der Verarbeitung der Anrufhistorie.";
                _applicationContext.Logger.Error(e, msg);
                msg += $"{Environment.NewLine}{e.Message}";
                XtraMessageBox.Show(msg, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it or observe its completion, so
        /// every failure has to be handled inside it. A MissingPlacetelLoginException gets no
        /// special case here and ends up in the generic error message.
        /// </summary>
        public async void Dial(string number)
        {
            try
            {
                _applicationContext.GardatraPlacetelSettings = AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger);
                var placetelFunctions = new PlacetelFunctions(_applicationContext, _placetelServiceRepository);
                await placetelFunctions.DialAsync(number);
            }
            catch (Exception e)
            {
                var msg = $"202008171025 Unbekannter Fehler bei der Ausführung des Dials.";
                _applicationContext.Logger.Error(e, msg);
                msg += Environment.NewLine + e.Message;
                XtraMessageBox.Show(msg, @"Fehler");
            }
        }
    }
}
