/*
 * Lets the user choose which number fields to correct, a remark field for logging changes, a
 * keyword option, a home country and phone number formatting options, with a live preview of a
 * domestic and a foreign sample number. Settings are loaded into a ConfigurationManager when the
 * form is first shown and written back only by the save button. Formatting controls are turned
 * into a FormattingOptions object on demand, both for the preview and for saving, and are filled
 * from the stored options through the same index mapping. A separate button registers a daily
 * Windows Task Scheduler job that runs a companion executable against the current address
 * database.
 */
using ValnoRo;
using DevExpress.XtraEditors;
using Microsoft.Win32.TaskScheduler;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.Common.Util;
using Renbetec.PhonePlus.ConfigurationModel;
using Renbetec.PhonePlus.Formats;
using Renbetec.PhonePlus.Reorg;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace Renbetec.PhonePlus.ConfigurationDialog
{
    /// <summary>
    /// Modal settings form; control state is the working copy of the options until OnOkButtonClick
    /// copies it into _config and saves.
    /// </summary>
    public class ConfigurationDialog : XtraForm
    {
        private readonly AdoAccess _adoAccess;
        private readonly ILogger _logger;
        /// <summary>
        /// Stays null when the two-argument constructor is used, and is passed to
        /// ConfigurationManager as it is.
        /// </summary>
        private readonly string _adlFileName;
        /// <summary>
        /// Assigned only in OnFormShown, so every handler that reads it depends on the Shown event
        /// having run first.
        /// </summary>
        private ConfigurationManager _config;

        private System.ComponentModel.IContainer components;
        private GroupControl AvailableFieldsGroupBox;
        private LabelControl label1;
        private LabelControl label2;
        private CheckedListBoxControl FieldSelectionListBox;
        private SimpleButton CancelSimpleButton;
        private SimpleButton OkButton;
        private CheckEdit TrennzeichenMitLeerzeichenCheckBox;
        private GroupControl groupBox3;
        private LabelControl PhoneNumberInlandPreviewLabel;
        private GroupControl groupBox4;
        private CheckEdit VorwahlTrennzeichenMitLeerzeichenCheckBox;
        private GroupControl LandesvorwahlTrennzeichenGroupBox;
        private GroupControl groupBox2;
        private LabelControl label3;
        private CheckEdit UseEmptyLandesvorwahlInHomeCountryComboBox;
        private LabelControl label6;
        private LabelControl label5;
        private LabelControl PhoneNumberAuslandPreviewLabel;
        private GroupControl groupBox1;
        private GroupControl StichwortGroupControl;
        private ComboBoxEdit RemarkFieldComboBox;
        private ComboBoxEdit SelectHomeCountryComboBox;
        private RadioGroup LandesvorwahlRadioGroup;
        private RadioGroup LandesvorwahlTrennzeichenRadioGroup;
        private RadioGroup VorwahlTrennzeichenRadioGroup;
        private RadioGroup StichwortOptionsRadioGroup;
        private RadioGroup RufnummerTrennungRadioGroup;
        private CheckEdit BuildRenbetecPhoneIndexCheckEdit;
        private SimpleButton TaskButton;

        /// <summary>
        /// Chains to the two-argument constructor first, so the controls and handlers exist before
        /// the file name is stored.
        /// </summary>
        public ConfigurationDialog(ILogger logger, AdoAccess adoAccess, string adlFileName)
            : this(logger, adoAccess)
        {
            _adlFileName = adlFileName;
        }


        /// <summary>
        /// InitLabelText runs before any handler is attached and before the country list is filled,
        /// so the country text is still empty and the labels take the branch for identifiers other
        /// than CH and AT. The handlers are attached afterwards, so the control values set in
        /// OnFormShown raise them and fill the preview. The country combo box has two handlers,
        /// which run in the order they are added: preview first, then the label text.
        /// </summary>
        public ConfigurationDialog(ILogger logger, AdoAccess adoAccess)
        {
            _logger = logger;
            _adoAccess = adoAccess;
            InitializeComponent();
            InitLabelText();

            LandesvorwahlTrennzeichenRadioGroup.SelectedIndexChanged += OnFormattingOptionsChanged;
            VorwahlTrennzeichenRadioGroup.SelectedIndexChanged += OnFormattingOptionsChanged;
            VorwahlTrennzeichenMitLeerzeichenCheckBox.CheckedChanged += OnFormattingOptionsChanged;
            TrennzeichenMitLeerzeichenCheckBox.CheckedChanged += OnFormattingOptionsChanged;
            LandesvorwahlRadioGroup.SelectedIndexChanged += OnFormattingOptionsChanged;
            UseEmptyLandesvorwahlInHomeCountryComboBox.CheckedChanged += OnFormattingOptionsChanged;
            RufnummerTrennungRadioGroup.SelectedIndexChanged += OnFormattingOptionsChanged;
            SelectHomeCountryComboBox.SelectedIndexChanged += OnFormattingOptionsChanged;
            SelectHomeCountryComboBox.SelectedIndexChanged += OnFormattingOptionsChangedHomeCountry;
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            // The configuration is created here rather than in the constructor, so loading happens
            // only once the form is visible.
            _config = new ConfigurationManager(_logger, _adoAccess, _adlFileName);
            FieldSelectionListBox.Items.AddRange(_config.AvailableNumberFieldNames.Cast<object>().ToArray());
            // With no stored selection every available field is preselected, so a first-time user
            // starts with all fields checked.
            if (_config.PhonePlusSettings.SelectedNumberFieldNames.Count == 0)
            {
                _config.SetSelectedNumberFields(_config.AvailableNumberFieldNames);
            }

            foreach (string selectedFieldName in _config.PhonePlusSettings.SelectedNumberFieldNames)
            {
                int index = FieldSelectionListBox.Items.IndexOf(selectedFieldName);
                // Stored names that are no longer among the available fields give -1 and are
                // skipped without error.
                if (index != -1)
                {
                    FieldSelectionListBox.SetItemChecked(index, true);
                }
            }

            List<string> remarkFieldsListForComboBox = new List<string>(_config.AvailableRemarkFieldNames);
            // The empty first entry lets the user choose no remark field. A stored name that is
            // not available falls back to this empty entry.
            remarkFieldsListForComboBox.Insert(0, string.Empty);
            RemarkFieldComboBox.Properties.Items.AddRange(remarkFieldsListForComboBox);
            RemarkFieldComboBox.Text = _config.AvailableRemarkFieldNames.Contains(_config.PhonePlusSettings.SelectedRemarkFieldName) ? _config.PhonePlusSettings.SelectedRemarkFieldName : string.Empty;
            SelectHomeCountryComboBox.Properties.Items.AddRange(FormatPattern<Country>.INSTANCES);
            // Runs after the country list is filled, because the home country is selected by its
            // display name and that name must already be an item.
            InitFormattingOptions(_config.PhonePlusSettings.FormattingOptions);
            StichwortOptionsRadioGroup.SelectedIndex = (int)_config.PhonePlusSettings.StichwortOption;

            // On the first use check for existing PHONE+PLUS keywords (which were created with Version 5 and set the StichwortOption to ChronologischeStichworte)
            // We don't know if the user wanter to keep them or remove them when choosing a new StichwortOption, which is why we don't allow the user to set the StichwortOption
            // to Einfach at the first use in some way, but we display a warning when choosing it 
            // !!! ATTENTION: This check will only work if gardatra uses its own standard keywords !!!
            if (_config.PhonePlusSettings.StichwortOption == StichwortOptions.Einfach)
            {
                return;
            }


            string queryTest = "SELECT Count(*) FROM KEYWORDLIST WHERE KEYWORD0 LIKE 'PHONE+PLUS.____-__-__ %' AND KEYWORD0 NOT LIKE 'PHONE+PLUS.Ignorieren'";

            // The LIKE pattern uses underscores as single-character wildcards in a hyphenated slot
            // followed by a space. With a count of zero the warning handler is never attached, so
            // choosing Einfach shows no message.
            if ((int)_adoAccess.ExecuteQueryScalar(queryTest) <= 0)
            {
                return;
            }

            StichwortOptionsRadioGroup.SelectedIndexChanged += OnStichwortOptionsChanged;
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // Checked items are taken as their display strings, which are the field names added in
            // OnFormShown.
            List<string> numberFieldNames = FieldSelectionListBox.CheckedItems.Cast<object>().Select(item => item.ToString()).ToList();
            _config.SetSelectedNumberFields(numberFieldNames);
            // The selection has already been written into _config at this point. Answering No
            // leaves the dialog open, and nothing is saved because Save is not reached.
            if (0 == _config.PhonePlusSettings.SelectedNumberFieldNames.Count)
            {
                if (DialogResult.No == MessageBox.Show("Sie haben kein Feld zur Optimierung ausgewählt! Wollen sie trotzdem fortfahren?", 
                          "Kein Feld ausgewählt!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)) 
                {
                    return;
                }
            }

            // These setters run before the parenthesis check below, so a rejected configuration
            // stays in _config in memory. A later save rebuilds every value from the controls, so
            // it does not carry over.
            _config.SetStichwortField(GetStichwortOptionsFromConfigurationDialog());
            _config.SetRemarkField(RemarkFieldComboBox.Text);
            _config.PhonePlusSettings.FormattingOptions = GetFormattingOptionsFromConfigurationDialog();
            // Rejects only one combination: parentheses for both separators and no space after the
            // country code. The dialog stays open and nothing is saved.
            if (_config.PhonePlusSettings.FormattingOptions.VorwahlTrennzeichenOption == Trennzeichen.Parenthesis &&
                _config.PhonePlusSettings.FormattingOptions.TrennzeichenOption == Trennzeichen.Parenthesis &&
                !_config.PhonePlusSettings.FormattingOptions.VorwahlTrennzeichenMitLeerzeichen)
            {
                XtraMessageBox.Show(this, "Klammern um Landesvorwahl und um Vorwahl momentan nicht zulässig, solange kein Vorwahl Trennzeichen konfiguriert ist.", "Unzulässige Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _config.Save();
            Close();
        }

        /// <summary>
        /// Rebuilds the options from the controls on every change and formats two fixed sample
        /// numbers. For home country CH the domestic sample uses city code 71 and the foreign one
        /// uses prefix 49 with 711. For any other country the domestic sample uses 123 and the
        /// foreign one uses prefix 41 with 71. The foreign sample therefore always comes from a
        /// different country than the home one.
        /// </summary>
        private void OnFormattingOptionsChanged(object sender, EventArgs e)
        {
            FormattingOptions options = GetFormattingOptionsFromConfigurationDialog();
            string homeCountryPrefix = FormatPattern<Country>.FromIdentifier(options.HomeCountryIdentifier).CountryCode;
            string cityCode;
            string randomNumberPart1;
            string foreignPrefix;
            string foreignCityCode;
            string foreignNumberPart1;

            if (options.HomeCountryIdentifier == "CH")
            {
                cityCode = "71";
                randomNumberPart1 = "234 56 78";
                foreignPrefix = "49";
                foreignCityCode = "711";
                foreignNumberPart1 = "456789";
            }
            else
            {
                cityCode = "123";
                randomNumberPart1 = "456789";
                foreignPrefix = "41";
                foreignCityCode = "71";
                foreignNumberPart1 = "234 56 78";
            }

            PhoneNumberInlandPreviewLabel.Text = PhoneNumberFixer.GetFormattedPhoneNumber(options, homeCountryPrefix, cityCode, randomNumberPart1);
            PhoneNumberAuslandPreviewLabel.Text = PhoneNumberFixer.GetFormattedPhoneNumber(options, foreignPrefix, foreignCityCode, foreignNumberPart1);
        }
        
        /// <summary>
        /// Keeps the country code texts on the radio items in step with the selected country.
        /// </summary>
        private void OnFormattingOptionsChangedHomeCountry(object sender, EventArgs e)
        {
            InitLabelText();
        }

        /// <summary>
        /// Each enum is cast straight to a radio index, so the item order in InitializeComponent
        /// must match the enum order. The country is found by identifier but selected by display
        /// name, which is what GetFormattingOptionsFromConfigurationDialog reads back.
        /// </summary>
        private void InitFormattingOptions(FormattingOptions config)
        {
            LandesvorwahlRadioGroup.SelectedIndex = (int)config.VorwahlOption;
            VorwahlTrennzeichenRadioGroup.SelectedIndex = (int)config.TrennzeichenOption;
            TrennzeichenMitLeerzeichenCheckBox.Checked = config.TrennzeichenMitLeerzeichen;
            LandesvorwahlTrennzeichenRadioGroup.SelectedIndex = (int)config.VorwahlTrennzeichenOption;
            // Mirrors GetFormattingOptionsFromConfigurationDialog, where index 1 means true.
            RufnummerTrennungRadioGroup.SelectedIndex = config.RufnummerLänderspezifischFormatieren ? 1 : 0;
            VorwahlTrennzeichenMitLeerzeichenCheckBox.Checked = config.VorwahlTrennzeichenMitLeerzeichen;
            UseEmptyLandesvorwahlInHomeCountryComboBox.Checked = config.UseEmptyLandesvorwahlInHomeCountry;
            BuildRenbetecPhoneIndexCheckEdit.Checked = config.BuildRenbetecPhoneIndex;
            Country homeCountry = FormatPattern<Country>.FromIdentifier(config.HomeCountryIdentifier);
            if (homeCountry != null)
            {
                SelectHomeCountryComboBox.EditValue = homeCountry.DisplayName;
            }
        }

        /// <summary>
        /// Only the item descriptions change; the selected indices and the stored options stay the
        /// same. It writes to indices 0 to 1 and 0 to 3, so the two radio groups need at least the
        /// two and four items created in InitializeComponent. For example, AT gives "+43" and "0043
        /// /".
        /// </summary>
        private void InitLabelText()
        {
            FormattingOptions optionFormatting = GetFormattingOptionsFromConfigurationDialog();
            if (optionFormatting.HomeCountryIdentifier == "CH")
            {
                LandesvorwahlRadioGroup.Properties.Items[1].Description = "+41"; //Schweizer Code
                LandesvorwahlRadioGroup.Properties.Items[0].Description = "0041";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[0].Description = "0041";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[1].Description = "0041 /";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[2].Description = "0041 -";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[3].Description = "(0041)";
            }
            else if (optionFormatting.HomeCountryIdentifier == "AT")
            {
                LandesvorwahlRadioGroup.Properties.Items[1].Description = "+43"; //Österreichs Code
                LandesvorwahlRadioGroup.Properties.Items[0].Description = "0043";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[0].Description = "0043";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[1].Description = "0043 /";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[2].Description = "0043 -";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[3].Description = "(0043)";
            }
            else
            {
                LandesvorwahlRadioGroup.Properties.Items[1].Description = "+49"; //Deutschlands Code
                LandesvorwahlRadioGroup.Properties.Items[0].Description = "0049";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[0].Description = "0049";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[1].Description = "0049 /";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[2].Description = "0049 -";
                LandesvorwahlTrennzeichenRadioGroup.Properties.Items[3].Description = "(0049)";
            }
        }

        /// <summary>
        /// Always returns a new object built only from the current control state.
        /// </summary>
        private FormattingOptions GetFormattingOptionsFromConfigurationDialog()
        {
            FormattingOptions options = new FormattingOptions();
            options.VorwahlOption = (Landesvorwahl)LandesvorwahlRadioGroup.SelectedIndex;
            options.TrennzeichenOption = (Trennzeichen)VorwahlTrennzeichenRadioGroup.SelectedIndex;
            options.TrennzeichenMitLeerzeichen = TrennzeichenMitLeerzeichenCheckBox.Checked;
            options.VorwahlTrennzeichenOption = (Trennzeichen)LandesvorwahlTrennzeichenRadioGroup.SelectedIndex;
            options.RufnummerLänderspezifischFormatieren = RufnummerTrennungRadioGroup.SelectedIndex == 1;
            options.VorwahlTrennzeichenMitLeerzeichen = VorwahlTrennzeichenMitLeerzeichenCheckBox.Checked;
            options.UseEmptyLandesvorwahlInHomeCountry = UseEmptyLandesvorwahlInHomeCountryComboBox.Checked;
            options.BuildRenbetecPhoneIndex = BuildRenbetecPhoneIndexCheckEdit.Checked;
            // The country is found by the combo box text. If no country matches,
            // HomeCountryIdentifier keeps whatever value FormattingOptions starts with.
            Country selectedHomeCountry = FormatPattern<Country>.FromDisplayName(SelectHomeCountryComboBox.Text);
            if (selectedHomeCountry != null)
            {
                options.HomeCountryIdentifier = selectedHomeCountry.Identifier;
            }

            return options;
        }

        private StichwortOptions GetStichwortOptionsFromConfigurationDialog()
        {
            // Relies on the radio item order matching the enum values.
            return (StichwortOptions)StichwortOptionsRadioGroup.SelectedIndex;
        }

        /// <summary>
        /// Attached only by OnFormShown, and only when the stored option is not Einfach and
        /// matching keywords already exist.
        /// </summary>
        private void OnStichwortOptionsChanged(object sender, EventArgs e)
        {
            if (StichwortOptionsRadioGroup.SelectedIndex == (int)StichwortOptions.Einfach)
            {
                MessageBox.Show(this, "Es wurden bereits bestehende PHONE+PLUS Stichworte gefunden. Wenn sie diese Einstellung verwenden werden diese gesetzten PHONE+PLUS Stichworte gelöscht und nur noch die einfachen Stichworte verwendet.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OnTaskButton_Click ( object sender, EventArgs e )
        {
            // Cancel is the default button, so pressing Enter on this prompt aborts the
            // registration.
            if (
                XtraMessageBox.Show ( this,
                "Die Einrichtung in der Windows Aufgabenplanung sollte nur einmal pro gardatra Systemumgebung passieren." + Environment.NewLine +
                "Empfohlen wird es als Aufgabe in der Aufgabenplanung des Datenbankservers." + Environment.NewLine +
                "Wollen Sie trotzdem fortfahren?",
                "Server?",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Cancel )
            {
                return;
            }

            try { 
                using ( TaskService ts = new TaskService () )
                {
                    TaskDefinition td = ts.NewTask ();

                    td.RegistrationInfo.Description = "Wird immer um 01.00 Uhr ausgeführt.";

                    // The first run is tomorrow at 01:00 local time, and the trigger repeats every
                    // day after that.
                    var startTimeTemp = DateTime.Today.AddDays(1).AddHours(1);
                
                    _ = td.Triggers.Add ( new DailyTrigger () { DaysInterval = 1, StartBoundary = startTimeTemp } );

                    string directoryPath = Path.GetDirectoryName ( typeof ( ConfigurationDialog ).Assembly.Location );
                
                    // Resolves a sibling folder of the assembly's own folder. For an assembly in
                    // C:\App\Bin this gives C:\App\PhonePlus-Task; FullName collapses the "..".
                    string workingPath = new FileInfo ( Path.Combine ( directoryPath, @"..", @"PhonePlus-Task" ) ).FullName;
                
                    string execPath = new FileInfo ( Path.Combine ( directoryPath, @"..", @"PhonePlus-Task", @"Renbetec.PhonePlus.Task.exe" ) ).FullName;
                
                    // Both values are wrapped in double quotes so that paths with spaces reach the
                    // task as single arguments.
                    string arguments = @"-a """ + GardatraMain.UnitOfWorkProvider.CurrentAddressDataBase + @""" -s """ + GardatraMain.SystemPath + @"""";
                
                    _ = td.Actions.Add ( new ExecAction (execPath, arguments, workingPath ) );

                    // Uses a fixed task name with CreateOrUpdate, so registering again replaces
                    // the existing task instead of adding a second one. S4U runs the task as the
                    // current user, with no stored password, whether or not that user is logged
                    // on.
                    _ = ts.RootFolder.RegisterTaskDefinition ( @"Renbetec PHONE+PLUS", td, TaskCreation.CreateOrUpdate, WindowsIdentity.GetCurrent ().Name, null, TaskLogonType.S4U, null );
                 
                    XtraMessageBox.Show ( this, "Task wurde erfolgreich in der Aufgabenplanung eingerichtet.", "Erfolg", MessageBoxButtons.OK ,MessageBoxIcon.Information );

                }
            }
            catch ( UnauthorizedAccessException )
            {
                _ = MessageBox.Show ( this, "Keine Rechte vorhanden, gardatra muss als Administrator gestartet werden.", "202208291221 Aufgabenplanung erstellen schlägt fehl", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Disposes the designer component container, then the form.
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
        /// The order of each radio group's items fixes the index-to-enum mapping used by the get
        /// and init methods. OnFormShown is attached to Shown here, and the cancel button both sets
        /// DialogResult.Cancel and closes the form through its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            AvailableFieldsGroupBox = new GroupControl();
            FieldSelectionListBox = new CheckedListBoxControl();
            label1 = new LabelControl();
            label2 = new LabelControl();
            CancelSimpleButton = new SimpleButton();
            OkButton = new SimpleButton();
            TrennzeichenMitLeerzeichenCheckBox = new CheckEdit();
            groupBox3 = new GroupControl();
            VorwahlTrennzeichenRadioGroup = new RadioGroup();
            PhoneNumberInlandPreviewLabel = new LabelControl();
            groupBox4 = new GroupControl();
            label6 = new LabelControl();
            label5 = new LabelControl();
            PhoneNumberAuslandPreviewLabel = new LabelControl();
            VorwahlTrennzeichenMitLeerzeichenCheckBox = new CheckEdit();
            LandesvorwahlTrennzeichenGroupBox = new GroupControl();
            LandesvorwahlTrennzeichenRadioGroup = new RadioGroup();
            groupBox2 = new GroupControl();
            LandesvorwahlRadioGroup = new RadioGroup();
            UseEmptyLandesvorwahlInHomeCountryComboBox = new CheckEdit();
            label3 = new LabelControl();
            groupBox1 = new GroupControl();
            RufnummerTrennungRadioGroup = new RadioGroup();
            StichwortGroupControl = new GroupControl();
            StichwortOptionsRadioGroup = new RadioGroup();
            RemarkFieldComboBox = new ComboBoxEdit();
            SelectHomeCountryComboBox = new ComboBoxEdit();
            BuildRenbetecPhoneIndexCheckEdit = new CheckEdit();
            TaskButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)AvailableFieldsGroupBox).BeginInit();
            AvailableFieldsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FieldSelectionListBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TrennzeichenMitLeerzeichenCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBox3).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)VorwahlTrennzeichenRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBox4).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)VorwahlTrennzeichenMitLeerzeichenCheckBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlTrennzeichenGroupBox).BeginInit();
            LandesvorwahlTrennzeichenGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlTrennzeichenRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBox2).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)UseEmptyLandesvorwahlInHomeCountryComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBox1).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RufnummerTrennungRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)StichwortGroupControl).BeginInit();
            StichwortGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)StichwortOptionsRadioGroup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RemarkFieldComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SelectHomeCountryComboBox.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BuildRenbetecPhoneIndexCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // AvailableFieldsGroupBox
            // 
            AvailableFieldsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AvailableFieldsGroupBox.Controls.Add(FieldSelectionListBox);
            AvailableFieldsGroupBox.Location = new Point(13, 29);
            AvailableFieldsGroupBox.Name = "AvailableFieldsGroupBox";
            AvailableFieldsGroupBox.Size = new Size(200, 523);
            AvailableFieldsGroupBox.TabIndex = 0;
            AvailableFieldsGroupBox.Text = "Verfügbare Felder";
            // 
            // FieldSelectionListBox
            // 
            FieldSelectionListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FieldSelectionListBox.Appearance.BackColor = SystemColors.Control;
            FieldSelectionListBox.Appearance.Options.UseBackColor = true;
            FieldSelectionListBox.CheckOnClick = true;
            FieldSelectionListBox.Location = new Point(6, 26);
            FieldSelectionListBox.Name = "FieldSelectionListBox";
            FieldSelectionListBox.Size = new Size(188, 492);
            FieldSelectionListBox.TabIndex = 4;
            // 
            // label1
            // 
            label1.Location = new Point(13, 13);
            label1.Name = "label1";
            label1.Size = new Size(188, 13);
            label1.TabIndex = 1;
            label1.Text = "Welche Felder sollen korrigiert werden?";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.Location = new Point(232, 29);
            label2.Name = "label2";
            label2.Size = new Size(244, 39);
            label2.TabIndex = 2;
            label2.Text = "Bitte wählen Sie ein Bemerkungsfeld aus, \r\nin dem Änderungen protokolliert werden können:\r\n(Wir empfehlen dafür ein eigenes Feld zu erstellen)";
            // 
            // CancelSimpleButton
            // 
            CancelSimpleButton.Anchor = AnchorStyles.Bottom;
            CancelSimpleButton.DialogResult = DialogResult.Cancel;
            CancelSimpleButton.Location = new Point(795, 558);
            CancelSimpleButton.Name = "CancelSimpleButton";
            CancelSimpleButton.Size = new Size(120, 26);
            CancelSimpleButton.TabIndex = 4;
            CancelSimpleButton.Text = "Abbrechen";
            CancelSimpleButton.Click += OnCancelButtonClick;
            // 
            // OkButton
            // 
            OkButton.Anchor = AnchorStyles.Bottom;
            OkButton.Location = new Point(669, 558);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(120, 26);
            OkButton.TabIndex = 5;
            OkButton.Text = "Speichern";
            OkButton.Click += OnOkButtonClick;
            // 
            // TrennzeichenMitLeerzeichenCheckBox
            // 
            TrennzeichenMitLeerzeichenCheckBox.EditValue = true;
            TrennzeichenMitLeerzeichenCheckBox.Location = new Point(10, 119);
            TrennzeichenMitLeerzeichenCheckBox.Name = "TrennzeichenMitLeerzeichenCheckBox";
            TrennzeichenMitLeerzeichenCheckBox.Properties.Caption = "Mit Leerzeichen nach Vorwahl";
            TrennzeichenMitLeerzeichenCheckBox.Size = new Size(169, 20);
            TrennzeichenMitLeerzeichenCheckBox.TabIndex = 6;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox3.Controls.Add(VorwahlTrennzeichenRadioGroup);
            groupBox3.Controls.Add(TrennzeichenMitLeerzeichenCheckBox);
            groupBox3.Location = new Point(227, 305);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(341, 143);
            groupBox3.TabIndex = 13;
            groupBox3.Text = "Vorwahl-Trennzeichen";
            // 
            // VorwahlTrennzeichenRadioGroup
            // 
            VorwahlTrennzeichenRadioGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            VorwahlTrennzeichenRadioGroup.Location = new Point(10, 26);
            VorwahlTrennzeichenRadioGroup.Name = "VorwahlTrennzeichenRadioGroup";
            VorwahlTrennzeichenRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            VorwahlTrennzeichenRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            VorwahlTrennzeichenRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            VorwahlTrennzeichenRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0123 456789"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0123 / 456789"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0123 - 456789"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "(0123) 456789")});
            VorwahlTrennzeichenRadioGroup.Size = new Size(326, 90);
            VorwahlTrennzeichenRadioGroup.TabIndex = 6;
            // 
            // PhoneNumberInlandPreviewLabel
            // 
            PhoneNumberInlandPreviewLabel.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PhoneNumberInlandPreviewLabel.Appearance.Options.UseFont = true;
            PhoneNumberInlandPreviewLabel.Location = new Point(126, 26);
            PhoneNumberInlandPreviewLabel.Name = "PhoneNumberInlandPreviewLabel";
            PhoneNumberInlandPreviewLabel.Size = new Size(181, 29);
            PhoneNumberInlandPreviewLabel.TabIndex = 10;
            PhoneNumberInlandPreviewLabel.Text = "0049 123 456789";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox4.Controls.Add(label6);
            groupBox4.Controls.Add(label5);
            groupBox4.Controls.Add(PhoneNumberAuslandPreviewLabel);
            groupBox4.Controls.Add(PhoneNumberInlandPreviewLabel);
            groupBox4.Location = new Point(227, 454);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(688, 98);
            groupBox4.TabIndex = 15;
            groupBox4.Text = "Vorschau";
            // 
            // label6
            // 
            label6.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Appearance.Options.UseFont = true;
            label6.Location = new Point(5, 61);
            label6.Name = "label6";
            label6.Size = new Size(92, 29);
            label6.TabIndex = 13;
            label6.Text = "Ausland:";
            // 
            // label5
            // 
            label5.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Appearance.Options.UseFont = true;
            label5.Location = new Point(6, 26);
            label5.Name = "label5";
            label5.Size = new Size(71, 29);
            label5.TabIndex = 12;
            label5.Text = "Inland:";
            // 
            // PhoneNumberAuslandPreviewLabel
            // 
            PhoneNumberAuslandPreviewLabel.Appearance.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PhoneNumberAuslandPreviewLabel.Appearance.Options.UseFont = true;
            PhoneNumberAuslandPreviewLabel.Location = new Point(126, 61);
            PhoneNumberAuslandPreviewLabel.Name = "PhoneNumberAuslandPreviewLabel";
            PhoneNumberAuslandPreviewLabel.Size = new Size(181, 29);
            PhoneNumberAuslandPreviewLabel.TabIndex = 11;
            PhoneNumberAuslandPreviewLabel.Text = "0041 123 456789";
            // 
            // VorwahlTrennzeichenMitLeerzeichenCheckBox
            // 
            VorwahlTrennzeichenMitLeerzeichenCheckBox.EditValue = true;
            VorwahlTrennzeichenMitLeerzeichenCheckBox.Location = new Point(12, 113);
            VorwahlTrennzeichenMitLeerzeichenCheckBox.Name = "VorwahlTrennzeichenMitLeerzeichenCheckBox";
            VorwahlTrennzeichenMitLeerzeichenCheckBox.Properties.Caption = "Mit Leerzeichen nach Landesvorwahl";
            VorwahlTrennzeichenMitLeerzeichenCheckBox.Size = new Size(203, 20);
            VorwahlTrennzeichenMitLeerzeichenCheckBox.TabIndex = 5;
            // 
            // LandesvorwahlTrennzeichenGroupBox
            // 
            LandesvorwahlTrennzeichenGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LandesvorwahlTrennzeichenGroupBox.Controls.Add(LandesvorwahlTrennzeichenRadioGroup);
            LandesvorwahlTrennzeichenGroupBox.Controls.Add(VorwahlTrennzeichenMitLeerzeichenCheckBox);
            LandesvorwahlTrennzeichenGroupBox.Location = new Point(574, 160);
            LandesvorwahlTrennzeichenGroupBox.Name = "LandesvorwahlTrennzeichenGroupBox";
            LandesvorwahlTrennzeichenGroupBox.Size = new Size(341, 138);
            LandesvorwahlTrennzeichenGroupBox.TabIndex = 14;
            LandesvorwahlTrennzeichenGroupBox.Text = "Landesvorwahl-Trennzeichen";
            // 
            // LandesvorwahlTrennzeichenRadioGroup
            // 
            LandesvorwahlTrennzeichenRadioGroup.Location = new Point(7, 24);
            LandesvorwahlTrennzeichenRadioGroup.Name = "LandesvorwahlTrennzeichenRadioGroup";
            LandesvorwahlTrennzeichenRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            LandesvorwahlTrennzeichenRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            LandesvorwahlTrennzeichenRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            LandesvorwahlTrennzeichenRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0049"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0049 /"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0049 -"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "(0049)")});
            LandesvorwahlTrennzeichenRadioGroup.Size = new Size(158, 90);
            LandesvorwahlTrennzeichenRadioGroup.TabIndex = 5;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox2.Controls.Add(LandesvorwahlRadioGroup);
            groupBox2.Controls.Add(UseEmptyLandesvorwahlInHomeCountryComboBox);
            groupBox2.Location = new Point(227, 180);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(341, 118);
            groupBox2.TabIndex = 12;
            groupBox2.Text = "Landesvorwahl";
            // 
            // LandesvorwahlRadioGroup
            // 
            LandesvorwahlRadioGroup.Location = new Point(6, 23);
            LandesvorwahlRadioGroup.Name = "LandesvorwahlRadioGroup";
            LandesvorwahlRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            LandesvorwahlRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            LandesvorwahlRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            LandesvorwahlRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "0049"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "+49")});
            LandesvorwahlRadioGroup.Size = new Size(100, 50);
            LandesvorwahlRadioGroup.TabIndex = 4;
            // 
            // UseEmptyLandesvorwahlInHomeCountryComboBox
            // 
            UseEmptyLandesvorwahlInHomeCountryComboBox.Location = new Point(10, 79);
            UseEmptyLandesvorwahlInHomeCountryComboBox.Name = "UseEmptyLandesvorwahlInHomeCountryComboBox";
            UseEmptyLandesvorwahlInHomeCountryComboBox.Properties.Caption = "Keine Landesvorwahl bei Inlandsnummern";
            UseEmptyLandesvorwahlInHomeCountryComboBox.Size = new Size(225, 20);
            UseEmptyLandesvorwahlInHomeCountryComboBox.TabIndex = 3;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.Location = new Point(233, 98);
            label3.Name = "label3";
            label3.Size = new Size(297, 26);
            label3.TabIndex = 16;
            label3.Text = "Bitte wählen Sie Ihr Land aus. Damit kann eine Landesvorwahl \r\nfür Inlandsadressen ergänzt oder entfernt werden.";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox1.Controls.Add(RufnummerTrennungRadioGroup);
            groupBox1.Location = new Point(574, 308);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(341, 140);
            groupBox1.TabIndex = 18;
            groupBox1.Text = "Rufnummer länderspezifisch mit Leerzeichen gliedern";
            // 
            // RufnummerTrennungRadioGroup
            // 
            RufnummerTrennungRadioGroup.Location = new Point(7, 23);
            RufnummerTrennungRadioGroup.Name = "RufnummerTrennungRadioGroup";
            RufnummerTrennungRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            RufnummerTrennungRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            RufnummerTrennungRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            RufnummerTrennungRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Zusammenhängend"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Mit Leerzeichen getrennt")});
            RufnummerTrennungRadioGroup.Size = new Size(158, 60);
            RufnummerTrennungRadioGroup.TabIndex = 5;
            // 
            // StichwortGroupControl
            // 
            StichwortGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            StichwortGroupControl.Controls.Add(StichwortOptionsRadioGroup);
            StichwortGroupControl.Location = new Point(574, 29);
            StichwortGroupControl.Name = "StichwortGroupControl";
            StichwortGroupControl.Size = new Size(341, 126);
            StichwortGroupControl.TabIndex = 15;
            StichwortGroupControl.Text = "Stichwort";
            // 
            // StichwortOptionsRadioGroup
            // 
            StichwortOptionsRadioGroup.Location = new Point(7, 28);
            StichwortOptionsRadioGroup.Name = "StichwortOptionsRadioGroup";
            StichwortOptionsRadioGroup.Properties.Appearance.BackColor = Color.Transparent;
            StichwortOptionsRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            StichwortOptionsRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            StichwortOptionsRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Keine Stichworte erzeugen"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Einfache Stichworte erzeugen"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Chronologische Stichworte erzeugen")});
            StichwortOptionsRadioGroup.Size = new Size(258, 82);
            StichwortOptionsRadioGroup.TabIndex = 7;
            // 
            // RemarkFieldComboBox
            // 
            RemarkFieldComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            RemarkFieldComboBox.Location = new Point(232, 72);
            RemarkFieldComboBox.Name = "RemarkFieldComboBox";
            RemarkFieldComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            RemarkFieldComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            RemarkFieldComboBox.Size = new Size(247, 20);
            RemarkFieldComboBox.TabIndex = 19;
            // 
            // SelectHomeCountryComboBox
            // 
            SelectHomeCountryComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SelectHomeCountryComboBox.Location = new Point(232, 130);
            SelectHomeCountryComboBox.Name = "SelectHomeCountryComboBox";
            SelectHomeCountryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            SelectHomeCountryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            SelectHomeCountryComboBox.Size = new Size(247, 20);
            SelectHomeCountryComboBox.TabIndex = 20;
            // 
            // BuildRenbetecPhoneIndexCheckEdit
            // 
            BuildRenbetecPhoneIndexCheckEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BuildRenbetecPhoneIndexCheckEdit.Location = new Point(232, 157);
            BuildRenbetecPhoneIndexCheckEdit.Name = "BuildRenbetecPhoneIndexCheckEdit";
            BuildRenbetecPhoneIndexCheckEdit.Properties.Caption = "Eigenen Telefonindex erstellen";
            BuildRenbetecPhoneIndexCheckEdit.Size = new Size(247, 20);
            BuildRenbetecPhoneIndexCheckEdit.TabIndex = 7;
            // 
            // TaskButton
            // 
            TaskButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TaskButton.Location = new Point(13, 558);
            TaskButton.Name = "TaskButton";
            TaskButton.Size = new Size(200, 26);
            TaskButton.TabIndex = 21;
            TaskButton.Text = "Aufgabenplanung erstellen";
            TaskButton.Click += OnTaskButton_Click;
            // 
            // ConfigurationDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(927, 596);
            Controls.Add(TaskButton);
            Controls.Add(BuildRenbetecPhoneIndexCheckEdit);
            Controls.Add(SelectHomeCountryComboBox);
            Controls.Add(RemarkFieldComboBox);
            Controls.Add(StichwortGroupControl);
            Controls.Add(groupBox1);
            Controls.Add(label3);
            Controls.Add(groupBox3);
            Controls.Add(groupBox4);
            Controls.Add(LandesvorwahlTrennzeichenGroupBox);
            Controls.Add(groupBox2);
            Controls.Add(OkButton);
            Controls.Add(CancelSimpleButton);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(AvailableFieldsGroupBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ConfigurationDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "PHONE+PLUS Einstellungen";
            Shown += OnFormShown;
            ((System.ComponentModel.ISupportInitialize)AvailableFieldsGroupBox).EndInit();
            AvailableFieldsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)FieldSelectionListBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)TrennzeichenMitLeerzeichenCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBox3).EndInit();
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)VorwahlTrennzeichenRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBox4).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)VorwahlTrennzeichenMitLeerzeichenCheckBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlTrennzeichenGroupBox).EndInit();
            LandesvorwahlTrennzeichenGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlTrennzeichenRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBox2).EndInit();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LandesvorwahlRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)UseEmptyLandesvorwahlInHomeCountryComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBox1).EndInit();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RufnummerTrennungRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)StichwortGroupControl).EndInit();
            StichwortGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)StichwortOptionsRadioGroup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RemarkFieldComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SelectHomeCountryComboBox.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)BuildRenbetecPhoneIndexCheckEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
   }
}
