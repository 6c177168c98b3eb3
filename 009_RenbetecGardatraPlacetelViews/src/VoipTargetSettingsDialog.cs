/*
 * Lets the user edit one VoIP target: the linked Gardatra user and a listen type for each phone
 * number. The constructor only stores its inputs and builds the user list. InitializeForm, which
 * the constructor does not call, loads the configuration through PlacetelFunctions, fills the grid
 * and attaches a combo editor for the type column. On OK, each grid row is sorted into a create,
 * update or delete list. All three lists go to the server in a single put, and the dialog closes
 * with OK only if the server accepts it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ValnoRo;
using ValnoRo.UserManagement;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model.Container;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Renbetec.GardatraPlacetel.Views
{
    public partial class VoipTargetSettingsDialog : XtraForm
    {
        private readonly IEnumerable<string> _users;
        private readonly IApplicationContext _applicationContext;
        private readonly IPlacetelServiceRepository _placetelServiceRepository;

        /// <summary>
        /// This single-space entry is offered in the type combo next to the three listen types; a
        /// row carrying a text that IsListenType rejects is only ever deleted, never created or
        /// updated.
        /// </summary>
        private const String
            _listenTypeStringLöschen = " ";


        private VoipTargetItem VoipTargetItem { get; }

        public VoipTargetSettingsDialog(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository, VoipTargetItem voipTargetItem)
        {
            // The user management service comes from the application container, not from a
            // constructor argument.
            var users = GardatraMain.Container.ResolveType<IUserManagement>();
            // The leading null gives the lookup an empty entry, so the user link can be cleared;
            // on OK that empty choice is sent as a null GardatraUser. Concat is lazy, so the user
            // list is re-read each time the lookup enumerates it.
            _users = new List<String> { null }.Concat(users.Users.Select(user => user.Shortname));

            this._applicationContext = applicationContext;
            this._placetelServiceRepository = placetelServiceRepository;
            VoipTargetItem = voipTargetItem;

            InitializeComponent();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it. Controls are filled only after the
        /// server call returns, and a rethrown exception surfaces on the UI context, not at the
        /// caller.
        /// </summary>
        public async void InitializeForm()
        {
            try
            {
                var listenNumbersConfigurationParameter = await new PlacetelFunctions(_applicationContext, _placetelServiceRepository).GetListenNumbersConfigurationDataForVoipTargetAsync(VoipTargetItem);

                NummerTextEdit.EditValue = VoipTargetItem.InternalNumber;
                GardatraUserLookUpEdit.Properties.DataSource = _users;
                GardatraUserLookUpEdit.EditValue = VoipTargetItem.GardatraUser;

                // Builds one row per configured number. Rows without a match below keep a null
                // ListenNumbersId and an empty type; for example, numbers 5 and 7 with a single
                // listen number for 7 leave row 5 unassigned.
                var numbers = listenNumbersConfigurationParameter.Numbers.Select(x => new ListenNumbersGridContainer { NumbersID = x.NumberId, Number = x.Number }).ToList();
                foreach(var container in numbers)
                {
                    // If several listen numbers share a NumbersId, only the first is shown.
                    var foundListenNumber = listenNumbersConfigurationParameter.ListenNumbers.FirstOrDefault(x => x.NumbersId == container.NumbersID);
                    if (foundListenNumber != null)
                    {
                        container.ListenNumbersId = foundListenNumber.ListenNumbersId;
                        container.ListenTypeString = foundListenNumber.ListenType?.GetDescription();
                    }
                }

                // AcceptSimpleButton_Click casts this back to List<ListenNumbersGridContainer>;
                // binding any other collection type would make that cast yield null, and no row
                // changes would be sent.
                listenNumbersGridContainerBindingSource.DataSource = numbers;

                var itemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                // With typing disabled, the cell text can only be one of the listed strings, which
                // ParseFromDescription later maps back.
                itemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                itemComboBox.Items.Add(_listenTypeStringLöschen);
                itemComboBox.Items.Add(ListenTypes.Listen.GetDescription());
                itemComboBox.Items.Add(ListenTypes.Notification.GetDescription());
                itemComboBox.Items.Add(ListenTypes.CreateContact.GetDescription());
                ListenNumbersGridView.Columns["ListenTypeString"].ColumnEdit = itemComboBox;
                ListenNumbersGrid.RepositoryItems.Add(itemComboBox);
            }
            catch (Exception e)
            {
                _applicationContext.Logger.Error(e, "202007171153 Fehler beim Initialisieren der VoipTargetSettings.");
                // The bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        private async void AcceptSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A new VoipTargetItem carries only the id and the chosen user, not the other
                // fields of the loaded item.
                var putParameter = new ListenNumbersPutParameter
                {
                    VoipTarget = new VoipTargetItem
                    {
                        VoipTargetId = VoipTargetItem.VoipTargetId,
                        GardatraUser = GardatraUserLookUpEdit.EditValue?.ToString()
                    },
                    ListenNumbersToCreate = new List<ListenNumbersItem>(),
                    ListenNumbersToUpdate = new List<ListenNumbersItem>(),
                    ListenNumbersToDelete = new List<int>(),
                };
                var gridContainers = listenNumbersGridContainerBindingSource.DataSource as List<ListenNumbersGridContainer>;
                foreach (var container in gridContainers ?? Enumerable.Empty<ListenNumbersGridContainer>())
                {
                    var newListenNumberItem = new ListenNumbersItem
                    {
                        ListenNumbersId = container.ListenNumbersId.GetValueOrDefault(),
                        NumbersId = container.NumbersID,
                        ListenType = container.ListenTypeString.ParseFromDescription()
                    };

                    // Type set and no id means create; type set with an id means update; no type
                    // with an id means delete; no type and no id sends nothing.
                    if (container.ListenTypeString.IsListenType())
                    {
                        if (container.ListenNumbersId == null)
                        {
                            putParameter.ListenNumbersToCreate.Add(newListenNumberItem);
                        }
                        else
                        {
                            putParameter.ListenNumbersToUpdate.Add(newListenNumberItem);
                        }
                    }
                    else if (container.ListenNumbersId != null)
                    {
                        putParameter.ListenNumbersToDelete.Add(container.ListenNumbersId.Value);
                    }
                }
                var accepted = await new PlacetelFunctions(_applicationContext, _placetelServiceRepository).PutListenNumbersConfigurationDataForVoipTargetAsync(putParameter);
                // On rejection the dialog stays open, so the user can retry or cancel.
                if (!accepted)
                {
                    XtraMessageBox.Show("Beim Speichern der Daten ist es zu einem Fehler gekommen.", "Serverfehler");
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (MissingPlacetelLoginException)
            {
                // A missing login opens the login dialog and leaves this one open with its edits.
                new PlacetelLoginNotification().ShowDialog(this);
            }
            catch (Exception exc)
            {
                const string errorMessage = "Beim Speichern der Einstellungen ist es zu einem unbekannten Fehler gekommen.";
                _applicationContext.Logger.Error(exc, "202007271027 " + errorMessage);
                // The exception message is appended so the user sees the cause alongside the
                // generic text.
                XtraMessageBox.Show(errorMessage + Environment.NewLine + exc.Message, "Fehler");
            }
        }

        private void CancelSimpleButton_Click(object sender, EventArgs e)
        {
            // The designer also sets DialogResult.Cancel on this button and makes it the form's
            // CancelButton, so Esc closes the dialog the same way.
            DialogResult = DialogResult.Cancel;
        }
    }
}
