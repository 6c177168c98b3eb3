/*
 * Shows the current user's Placetel calls in a DevExpress grid and lets the user dial either
 * party, jump to the address matched to a call, or open the contact linked to it. LoadData reloads
 * the settings and fetches the calls through PlacetelFunctions. It wraps each call in a
 * DisplayCallListItem, attaches image editors for the direction and call state, and resolves the
 * other party's number to an address id and display text before binding. The form's Load event,
 * the refresh button and both dial handlers all go through LoadData, and a flag stops it from
 * running twice at once. The row buttons act on the grid's focused row, and a tool-tip handler
 * shows the display text of whichever cell is under the mouse.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.BusinessLogic;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.Common.WinForms.WaitForm;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.GardatraPlacetel.Views.AppSettings;
using Renbetec.GardatraPlacetel.Views.Properties;
using System.Collections.Generic;
using System.Linq;
using Renbetec.GardatraPlacetel.Model;
using DevExpress.Utils;
using ValnoRo;
using ValnoRo.ProtocolParser.Interfaces;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.Common.Util;

namespace Renbetec.GardatraPlacetel.Views
{
    /// <summary>
    /// Dialog built around a single grid view plus a refresh button; every grid column, editor and
    /// event hookup is created in InitializeComponent.
    /// </summary>
    public class CallListDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly IApplicationContext _applicationContext;
        private readonly IPlacetelServiceRepository _placetelServiceRepository;
        /// <summary>
        /// Set at the start of LoadData and cleared in its finally block, so an early return or an
        /// exception never leaves loading blocked.
        /// </summary>
        private bool _isCurrentlyLoading;

        private IContainer components;
        private GridControl AnruflisteGridControl;
        private GridView AnruflisteGridView;
        private BindingSource callListItemBindingSource;
        private GridColumn colTimeStamp;
        private GridColumn colCallState;
        private GridColumn colFrom;
        private GridColumn colTo;
        private GridColumn colCallTo;
        private RepositoryItemButtonEdit ButtonCallTo;
        private GridColumn colAcceptingVoipTargetName;
        private GridColumn colDisplayDuration;
        private GridColumn colAnzeigename;
        private SimpleButton refreshSimpleButton;
        private GridColumn colDirection;
        private GridColumn colCalllFrom;
        private GridColumn colGotoAdresse;
        private RepositoryItemButtonEdit ButtonCallFrom;
        private RepositoryItemButtonEdit ButtonGotoAdresse;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private GridColumn colGotoContact;
        private RepositoryItemButtonEdit ButtonGotoContact;

        public CallListDialog(IApplicationContext applicationContext,
            IPlacetelServiceRepository placetelServiceRepository)
        {
            _applicationContext = applicationContext;
            _placetelServiceRepository = placetelServiceRepository;
            InitializeComponent();

            // Checked only here. LoadData later reloads the settings but does not look at this
            // value again, so a changed setting only shows or hides the contact column in a newly
            // created dialog.
            if (String.IsNullOrWhiteSpace(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName))
            {
                colGotoContact.Visible = false;
            }
        }

        private void CallListDialog_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void RefreshSimpleButton_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The method is async void, so callers cannot await it: they get control back at the first
        /// await, and every exception is handled inside. All handlers run on the UI thread, so the
        /// plain bool flag is enough to make a second call return at once while a load is still
        /// pending.
        /// </summary>
        public async void LoadData()
        {
            if (_isCurrentlyLoading)
            {
                return;
            }

            try
            {
                _isCurrentlyLoading = true;

                // Disposal of the manager at the end of the using block also happens on the
                // empty-list return and when an exception escapes to the catch blocks below.
                using (var wfm = new WaitFormManager(this, true, false))
                {
                    wfm.ShowWaitForm("Bitte warten...", "Daten werden geladen...");

                    // The settings are read again on every load, so the PlacetelFunctions created
                    // next and the row-button handlers work with current values rather than those
                    // from construction.
                    _applicationContext.GardatraPlacetelSettings =
                        AppSettings.AppSettings.GetGardatraPlacetelSettings(_applicationContext.Logger, null);

                    var placetelFunctions = new PlacetelFunctions(_applicationContext, _placetelServiceRepository);

                    var anrufliste = await placetelFunctions.GetCallsForUserAsync();

                    // With no calls, the grid is unbound entirely, replacing the designer's
                    // binding source, and the finally block still clears the loading flag.
                    if (!anrufliste.Any())
                    {
                        _applicationContext.Logger.Debug(
                            "202008040928 Anrufliste: keine Anrufe vorhanden zu Benutzer '" +
                            _applicationContext.GardatraUser + "'.");
                        AnruflisteGridControl.DataSource = null;
                        return;
                    }

                    List<DisplayCallListItem> displayAnrufliste =
                        anrufliste.Select(call => new DisplayCallListItem(call)).ToList();

                    // Each load creates and registers a new pair of image combo editors and
                    // reassigns them to the Direction and CallState columns. An item's third
                    // argument is an index into SmallImages, so the order of the AddImage calls
                    // must match: DirectionTypes.Eingehend shows image 0 and
                    // DirectionTypes.Ausgehend shows image 1.
                    var imageComboBoxDirectionEdit =
                        AnruflisteGridControl.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;

                    ImageCollection smallImagesDirection = new ImageCollection();
                    smallImagesDirection.AddImage(Resources.Eigehend);
                    smallImagesDirection.AddImage(Resources.Ausgehend);
                    imageComboBoxDirectionEdit.SmallImages = smallImagesDirection;
                    imageComboBoxDirectionEdit.Items.Add(new ImageComboBoxItem("Eingehend", DirectionTypes.Eingehend, 0));
                    imageComboBoxDirectionEdit.Items.Add(new ImageComboBoxItem("Ausgehend", DirectionTypes.Ausgehend, 1));
                    imageComboBoxDirectionEdit.GlyphAlignment = HorzAlignment.Center;
                    AnruflisteGridView.Columns["Direction"].ColumnEdit = imageComboBoxDirectionEdit;
                    AnruflisteGridControl.RepositoryItems.Add(imageComboBoxDirectionEdit);

                    var imageComboBoxCallStateEdit =
                        AnruflisteGridControl.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
                    ImageCollection smallImagesCallState = new ImageCollection();
                    smallImagesCallState.AddImage(Resources.Ausstehend);
                    smallImagesCallState.AddImage(Resources.Sprachnachricht);
                    smallImagesCallState.AddImage(Resources.Verpasst);
                    smallImagesCallState.AddImage(Resources.Abgelehnt);
                    smallImagesCallState.AddImage(Resources.Angenommen);

                    imageComboBoxCallStateEdit.SmallImages = smallImagesCallState;
                    // Index order must match the five AddImage calls above: Canceled 0, Voicemail
                    // 1, Missed 2, Blocked 3, Accepted 4. A CallState value with no item here gets
                    // no image or caption from this editor.
                    imageComboBoxCallStateEdit.Items.Add(new ImageComboBoxItem("Ausstehend", HangupTypes.Canceled, 0));
                    imageComboBoxCallStateEdit.Items.Add(
                        new ImageComboBoxItem("Anrufbeantworter", HangupTypes.Voicemail, 1));
                    imageComboBoxCallStateEdit.Items.Add(new ImageComboBoxItem("Verpasst", HangupTypes.Missed, 2));
                    imageComboBoxCallStateEdit.Items.Add(new ImageComboBoxItem("Abgelehnt", HangupTypes.Blocked, 3));
                    imageComboBoxCallStateEdit.Items.Add(new ImageComboBoxItem("Akzeptiert", HangupTypes.Accepted, 4));
                    imageComboBoxCallStateEdit.GlyphAlignment = HorzAlignment.Center;
                    AnruflisteGridView.Columns["CallState"].ColumnEdit = imageComboBoxCallStateEdit;
                    AnruflisteGridControl.RepositoryItems.Add(imageComboBoxCallStateEdit);

                    var gardatraDbRepository = new GardatraDbRepository(_applicationContext);

                    // One repository instance and one BuildLookups call serve the per-row lookups
                    // for all rows of this load.
                    gardatraDbRepository.BuildLookups();

                    foreach (DisplayCallListItem item in displayAnrufliste)
                    {
                        // The lookup uses the other party's number. For an incoming call from
                        // 0301234 the From value 0301234 is resolved, while any direction other
                        // than Eingehend uses the To value.
                        String otherPartyNumber =
                            item.Direction == DirectionTypes.Eingehend ? item.From : item.To;
                        // When no address matches, the id stays null and DisplayText is not
                        // touched. The address button later relies on this same id.
                        item.GardatraAdressIdToDisplayText = gardatraDbRepository.GetAddressIdByNumber(otherPartyNumber);
                        if (item.GardatraAdressIdToDisplayText != null)
                        {
                            item.DisplayText =
                                gardatraDbRepository.GetDisplayTextByAddressId(item.GardatraAdressIdToDisplayText.Value);
                        }
                    }

                    // Binding happens only after every row has its address data, so the grid never
                    // shows partly resolved rows.
                    AnruflisteGridControl.DataSource = displayAnrufliste;
                }
            }
            catch (MissingPlacetelLoginException)
            {
                var loginNotification = new PlacetelLoginNotification();
                loginNotification.ShowDialog(this);
            }
            catch (Exception ex)
            {
                string errorMessage = "Fehler beim Laden der Anruferliste";
                _applicationContext.Logger.Error(ex, "202008040924 " + errorMessage);
                XtraMessageBox.Show(this, errorMessage + Environment.NewLine + ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                _isCurrentlyLoading = false;
            }
        }

        /// <summary>
        /// Dials the To number of the focused row, then reloads the list so the new call can
        /// appear. LoadData is not awaited and returns at once if a load is already running.
        /// </summary>
        private async void OnButtonCallTo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                DisplayCallListItem focusedRow = AnruflisteGridView.GetFocusedRow() as DisplayCallListItem;
                if (focusedRow == null)
                {
                    _applicationContext.Logger.Debug(
                        "202008121435 Anrufliste: Anruf tätigen: Selektierte Zeile konnte nicht bestimmt werden.");
                    return;
                }

                await new PlacetelFunctions(_applicationContext, _placetelServiceRepository).DialAsync(focusedRow.To);

                LoadData();
            }
            catch (Exception ex)
            {
                string errorMessage = "Fehler beim Anrufen aus Anrufliste heraus";
                _applicationContext.Logger.Error(ex, "202008121438 " + errorMessage);
                XtraMessageBox.Show(this, errorMessage + Environment.NewLine + ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the To button, but dials the row's From number.
        /// </summary>
        private async void OnButtonCallFrom_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                DisplayCallListItem focusedRow = AnruflisteGridView.GetFocusedRow() as DisplayCallListItem;
                if (focusedRow == null)
                {
                    _applicationContext.Logger.Debug(
                        "202008121435 Anrufliste: Anruf tätigen: Selektierte Zeile konnte nicht bestimmt werden.");
                    return;
                }

                await new PlacetelFunctions(_applicationContext, _placetelServiceRepository)
                    .DialAsync(focusedRow.From);

                LoadData();
            }
            catch (Exception ex)
            {
                string errorMessage = "Fehler beim Anrufen aus Anrufliste heraus";
                _applicationContext.Logger.Error(ex, "202008121439 " + errorMessage);
                XtraMessageBox.Show(this, errorMessage + Environment.NewLine + ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnButtonGotoAdresse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                DisplayCallListItem focusedRow = AnruflisteGridView.GetFocusedRow() as DisplayCallListItem;
                if (focusedRow == null)
                {
                    _applicationContext.Logger.Debug(
                        "202008211407 Anrufliste: Adresse anzeigen: Selektierte Zeile konnte nicht bestimmt werden.");
                    return;
                }

                int? adressId = focusedRow.GardatraAdressIdToDisplayText;
                if (adressId == null)
                {
                    XtraMessageBox.Show("Keine zugehörige Adresse gefunden.", "Fehler", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                string url = $"gardatra://goto/ADDRESSES/ID={adressId.Value}";

                GardatraMain.Container.ResolveType<IGardatraProtocolParser>().ProceedGardatraURL(url);
            }
            catch (Exception ex)
            {
                string errorMessage = "Fehler beim Anzeigen der zugehörigen Adresse in Gardatra";
                _applicationContext.Logger.Error(ex, "202008211433 " + errorMessage);
                XtraMessageBox.Show(this, errorMessage + Environment.NewLine + ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Wired to the editor's Click event. It looks up the contact by the row's PlacetelCallId
        /// and opens its input mask only when the contact, its Id and its AddressId are all
        /// present. The grid and mask names for that come from the settings loaded by LoadData.
        /// </summary>
        private void OnButtonGotoContact_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayCallListItem focusedRow = AnruflisteGridView.GetFocusedRow() as DisplayCallListItem;
                if (focusedRow == null)
                {
                    _applicationContext.Logger.Debug(
                        "202008211407 Anrufliste: Adresse anzeigen: Selektierte Zeile konnte nicht bestimmt werden.");
                    return;
                }

                String placetelCallId = focusedRow.PlacetelCallId;
                if (placetelCallId == null)
                {
                    XtraMessageBox.Show("Keine zugehörigen Kontakt gefunden.", "Kein Kontakt gefunden",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var contact = new GardatraDbRepository(_applicationContext).FilterKontaktForPlacetelCallId(placetelCallId);
                if (contact != null && contact.Id != null && contact.AddressId != null)
                {
                    InputMaskHelper.OpenContactInputMask(contact.AddressId.Value, contact.Id.Value,
                        _applicationContext.GardatraPlacetelSettings.AddressesGridName,
                        _applicationContext.GardatraPlacetelSettings.ContactGridName,
                        _applicationContext.GardatraPlacetelSettings.ContactInputMaskName);
                }
                else
                {
                    XtraMessageBox.Show("Keine zugehörigen Kontakt gefunden.", "Kein Kontakt gefunden",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                string errorMessage = "Fehler beim Anzeigen der zugehörigen Adresse in Gardatra";
                _applicationContext.Logger.Error(ex, "202008211433 " + errorMessage);
                XtraMessageBox.Show(this, errorMessage + Environment.NewLine + ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs only when no tool tip has been set yet and the pointer is over the call grid. For a
        /// row cell it shows that cell's display text, which helps in narrow columns. The key joins
        /// the row handle and the column, so each cell gets its own tool-tip object.
        /// </summary>
        private void OnToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == AnruflisteGridControl)
            {
                var view = AnruflisteGridControl.FocusedView as GridView;
                var info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell)
                {
                    string text = view.GetRowCellDisplayText(info.RowHandle, info.Column);
                    string key = info.RowHandle.ToString() + " - " + info.Column?.ToString();
                    e.Info = new ToolTipControlInfo(key, text);
                }
            }
        }

        /// <summary>
        /// The components container owns the binding source and the tool-tip controller created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns appear in VisibleIndex order: date, direction, status, From, dial-From
        /// button, To, dial-To button, address text, address button, contact button, accepting
        /// target and duration. Rows are sorted by TimeStamp descending, so the newest call comes
        /// first. The button columns have no FieldName, and their editors hide the text box, so
        /// each cell shows only its button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions4 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject13 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject14 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject15 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject16 = new SerializableAppearanceObject();
            colCallState = new GridColumn();
            colDirection = new GridColumn();
            AnruflisteGridControl = new GridControl();
            callListItemBindingSource = new BindingSource(components);
            AnruflisteGridView = new GridView();
            colTimeStamp = new GridColumn();
            colFrom = new GridColumn();
            colCalllFrom = new GridColumn();
            ButtonCallFrom = new RepositoryItemButtonEdit();
            colTo = new GridColumn();
            colCallTo = new GridColumn();
            ButtonCallTo = new RepositoryItemButtonEdit();
            colAnzeigename = new GridColumn();
            colGotoContact = new GridColumn();
            ButtonGotoContact = new RepositoryItemButtonEdit();
            colGotoAdresse = new GridColumn();
            ButtonGotoAdresse = new RepositoryItemButtonEdit();
            colAcceptingVoipTargetName = new GridColumn();
            colDisplayDuration = new GridColumn();
            ToolTipController = new DevExpress.Utils.ToolTipController(components);
            refreshSimpleButton = new SimpleButton();
            ((ISupportInitialize)AnruflisteGridControl).BeginInit();
            ((ISupportInitialize)callListItemBindingSource).BeginInit();
            ((ISupportInitialize)AnruflisteGridView).BeginInit();
            ((ISupportInitialize)ButtonCallFrom).BeginInit();
            ((ISupportInitialize)ButtonCallTo).BeginInit();
            ((ISupportInitialize)ButtonGotoContact).BeginInit();
            ((ISupportInitialize)ButtonGotoAdresse).BeginInit();
            SuspendLayout();
            // 
            // colCallState
            // 
            colCallState.Caption = " Status";
            colCallState.FieldName = "CallState";
            colCallState.Name = "colCallState";
            colCallState.OptionsColumn.AllowEdit = false;
            colCallState.OptionsColumn.ReadOnly = true;
            colCallState.Visible = true;
            colCallState.VisibleIndex = 2;
            colCallState.Width = 79;
            // 
            // colDirection
            // 
            colDirection.Caption = "Richtung";
            colDirection.FieldName = "Direction";
            colDirection.Name = "colDirection";
            colDirection.OptionsColumn.AllowEdit = false;
            colDirection.OptionsColumn.ReadOnly = true;
            colDirection.Visible = true;
            colDirection.VisibleIndex = 1;
            colDirection.Width = 54;
            // 
            // AnruflisteGridControl
            // 
            AnruflisteGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AnruflisteGridControl.DataSource = callListItemBindingSource;
            AnruflisteGridControl.Location = new Point(0, 0);
            AnruflisteGridControl.MainView = AnruflisteGridView;
            AnruflisteGridControl.Name = "AnruflisteGridControl";
            AnruflisteGridControl.RepositoryItems.AddRange(new RepositoryItem[] { ButtonCallTo, ButtonCallFrom, ButtonGotoAdresse, ButtonGotoContact });
            AnruflisteGridControl.Size = new Size(976, 483);
            AnruflisteGridControl.TabIndex = 0;
            AnruflisteGridControl.ToolTipController = ToolTipController;
            AnruflisteGridControl.ViewCollection.AddRange(new BaseView[] { AnruflisteGridView });
            // 
            // callListItemBindingSource
            // 
            callListItemBindingSource.DataSource = typeof(DisplayCallListItem);
            // 
            // AnruflisteGridView
            // 
            AnruflisteGridView.Columns.AddRange(new GridColumn[] { colTimeStamp, colDirection, colCallState, colFrom, colCalllFrom, colTo, colCallTo, colAnzeigename, colGotoContact, colGotoAdresse, colAcceptingVoipTargetName, colDisplayDuration });
            AnruflisteGridView.GridControl = AnruflisteGridControl;
            AnruflisteGridView.Name = "AnruflisteGridView";
            AnruflisteGridView.OptionsView.ShowAutoFilterRow = true;
            AnruflisteGridView.OptionsView.ShowGroupPanel = false;
            AnruflisteGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colTimeStamp, DevExpress.Data.ColumnSortOrder.Descending) });
            // 
            // colTimeStamp
            // 
            colTimeStamp.Caption = "Datum";
            colTimeStamp.DisplayFormat.FormatString = "dd.MM.   HH:mm";
            colTimeStamp.DisplayFormat.FormatType = FormatType.DateTime;
            colTimeStamp.FieldName = "TimeStamp";
            colTimeStamp.Name = "colTimeStamp";
            colTimeStamp.OptionsColumn.AllowEdit = false;
            colTimeStamp.OptionsColumn.ReadOnly = true;
            colTimeStamp.Visible = true;
            colTimeStamp.VisibleIndex = 0;
            colTimeStamp.Width = 89;
            // 
            // colFrom
            // 
            colFrom.Caption = "Von";
            colFrom.FieldName = "From";
            colFrom.Name = "colFrom";
            colFrom.OptionsColumn.ReadOnly = true;
            colFrom.Visible = true;
            colFrom.VisibleIndex = 3;
            colFrom.Width = 102;
            // 
            // colCalllFrom
            // 
            colCalllFrom.ColumnEdit = ButtonCallFrom;
            colCalllFrom.Name = "colCalllFrom";
            colCalllFrom.ToolTip = "Anrufen";
            colCalllFrom.Visible = true;
            colCalllFrom.VisibleIndex = 4;
            colCalllFrom.Width = 29;
            // 
            // ButtonCallFrom
            // 
            ButtonCallFrom.AutoHeight = false;
            editorButtonImageOptions1.Image = Resources.Angenommen;
            ButtonCallFrom.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Anrufen", null, null, ToolTipAnchor.Default) });
            ButtonCallFrom.Name = "ButtonCallFrom";
            ButtonCallFrom.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonCallFrom.ButtonClick += OnButtonCallFrom_ButtonClick;
            // 
            // colTo
            // 
            colTo.Caption = "Ziel";
            colTo.FieldName = "To";
            colTo.Name = "colTo";
            colTo.OptionsColumn.AllowEdit = false;
            colTo.OptionsColumn.ReadOnly = true;
            colTo.Visible = true;
            colTo.VisibleIndex = 5;
            colTo.Width = 101;
            // 
            // colCallTo
            // 
            colCallTo.ColumnEdit = ButtonCallTo;
            colCallTo.Name = "colCallTo";
            colCallTo.ToolTip = "Anrufen";
            colCallTo.Visible = true;
            colCallTo.VisibleIndex = 6;
            colCallTo.Width = 28;
            // 
            // ButtonCallTo
            // 
            ButtonCallTo.AutoHeight = false;
            editorButtonImageOptions2.Image = Resources.Angenommen;
            ButtonCallTo.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Anrufen", null, null, ToolTipAnchor.Default) });
            ButtonCallTo.Name = "ButtonCallTo";
            ButtonCallTo.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonCallTo.ButtonClick += OnButtonCallTo_ButtonClick;
            // 
            // colAnzeigename
            // 
            colAnzeigename.Caption = "Adresse";
            colAnzeigename.FieldName = "DisplayText";
            colAnzeigename.Name = "colAnzeigename";
            colAnzeigename.OptionsColumn.AllowEdit = false;
            colAnzeigename.OptionsColumn.ReadOnly = true;
            colAnzeigename.Visible = true;
            colAnzeigename.VisibleIndex = 7;
            colAnzeigename.Width = 138;
            // 
            // colGotoContact
            // 
            colGotoContact.ColumnEdit = ButtonGotoContact;
            colGotoContact.Name = "colGotoContact";
            colGotoContact.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            colGotoContact.ToolTip = "Kontakt öffnen";
            colGotoContact.Visible = true;
            colGotoContact.VisibleIndex = 9;
            colGotoContact.Width = 46;
            // 
            // ButtonGotoContact
            // 
            ButtonGotoContact.AutoHeight = false;
            editorButtonImageOptions3.Image = Resources.user_message_16;
            ButtonGotoContact.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Kontakt öffnen", null, null, ToolTipAnchor.Default) });
            ButtonGotoContact.Name = "ButtonGotoContact";
            ButtonGotoContact.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonGotoContact.Click += OnButtonGotoContact_Click;
            // 
            // colGotoAdresse
            // 
            colGotoAdresse.ColumnEdit = ButtonGotoAdresse;
            colGotoAdresse.Name = "colGotoAdresse";
            colGotoAdresse.ToolTip = "Adresse anzeigen";
            colGotoAdresse.Visible = true;
            colGotoAdresse.VisibleIndex = 8;
            colGotoAdresse.Width = 47;
            // 
            // ButtonGotoAdresse
            // 
            ButtonGotoAdresse.AutoHeight = false;
            editorButtonImageOptions4.Image = Resources.user_view_16;
            ButtonGotoAdresse.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Zur Adresse gehen", null, null, ToolTipAnchor.Default) });
            ButtonGotoAdresse.Name = "ButtonGotoAdresse";
            ButtonGotoAdresse.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonGotoAdresse.ButtonClick += OnButtonGotoAdresse_ButtonClick;
            // 
            // colAcceptingVoipTargetName
            // 
            colAcceptingVoipTargetName.Caption = "Angenommen von";
            colAcceptingVoipTargetName.FieldName = "AcceptingVoipTargetName";
            colAcceptingVoipTargetName.Name = "colAcceptingVoipTargetName";
            colAcceptingVoipTargetName.OptionsColumn.AllowEdit = false;
            colAcceptingVoipTargetName.OptionsColumn.ReadOnly = true;
            colAcceptingVoipTargetName.Visible = true;
            colAcceptingVoipTargetName.VisibleIndex = 10;
            colAcceptingVoipTargetName.Width = 104;
            // 
            // colDisplayDuration
            // 
            colDisplayDuration.AppearanceCell.Options.UseTextOptions = true;
            colDisplayDuration.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colDisplayDuration.Caption = "Dauer";
            colDisplayDuration.FieldName = "DisplayDuration";
            colDisplayDuration.Name = "colDisplayDuration";
            colDisplayDuration.OptionsColumn.AllowEdit = false;
            colDisplayDuration.OptionsColumn.ReadOnly = true;
            colDisplayDuration.Visible = true;
            colDisplayDuration.VisibleIndex = 11;
            colDisplayDuration.Width = 134;
            // 
            // ToolTipController
            // 
            ToolTipController.GetActiveObjectInfo += OnToolTipController_GetActiveObjectInfo;
            // 
            // refreshSimpleButton
            // 
            refreshSimpleButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            refreshSimpleButton.Appearance.Image = Resources.arrow_circle2_32x32;
            refreshSimpleButton.Appearance.Options.UseImage = true;
            refreshSimpleButton.ImageOptions.Image = Resources.arrow_circle2_32x32;
            refreshSimpleButton.ImageOptions.Location = ImageLocation.MiddleCenter;
            refreshSimpleButton.Location = new Point(879, 489);
            refreshSimpleButton.Name = "refreshSimpleButton";
            refreshSimpleButton.Size = new Size(90, 32);
            refreshSimpleButton.TabIndex = 1;
            refreshSimpleButton.Click += RefreshSimpleButton_Click;
            // 
            // CallListDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(976, 527);
            Controls.Add(refreshSimpleButton);
            Controls.Add(AnruflisteGridControl);
            IconOptions.ShowIcon = false;
            Name = "CallListDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Anrufliste";
            Load += CallListDialog_Load;
            ((ISupportInitialize)AnruflisteGridControl).EndInit();
            ((ISupportInitialize)callListItemBindingSource).EndInit();
            ((ISupportInitialize)AnruflisteGridView).EndInit();
            ((ISupportInitialize)ButtonCallFrom).EndInit();
            ((ISupportInitialize)ButtonCallTo).EndInit();
            ((ISupportInitialize)ButtonGotoContact).EndInit();
            ((ISupportInitialize)ButtonGotoAdresse).EndInit();
            ResumeLayout(false);
        }
    }
}
