namespace Renbetec.GardatraPlacetel.Views
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton AcceptSimpleButton;
        private DevExpress.XtraEditors.SimpleButton CancelSimpleButton;
        private DevExpress.XtraEditors.TextEdit MandantTextEdit;
        private DevExpress.XtraEditors.TextEdit AuthKeyTextEdit;
        private DevExpress.XtraEditors.LabelControl MandantLabelControl;
        private DevExpress.XtraEditors.LabelControl AuthKeyLabelControl;
        private DevExpress.XtraGrid.GridControl VoipTargetGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView überwachende_Nummern;
        private DevExpress.XtraGrid.Columns.GridColumn col_voip_target;
        private DevExpress.XtraGrid.Columns.GridColumn col_gardatra_user;
        private DevExpress.XtraGrid.Columns.GridColumn col_monitored_numbers;
        private DevExpress.XtraEditors.SimpleButton ResetPhoneBookTableSimpleButton;
        private DevExpress.XtraEditors.SimpleButton ButtonCheckLogin;
        private DevExpress.XtraEditors.SimpleButton ReloadNumbersButton;
        private DevExpress.XtraEditors.GroupControl OptionaleFelderGroupBox;
        private DevExpress.XtraEditors.GroupControl TelefonfelderGroupBox;
        private DevExpress.XtraEditors.GroupControl PflichtfelderGroupBox;
        private DevExpress.XtraEditors.LookUpEdit FirmaLookUpEdit;
        private DevExpress.XtraEditors.LabelControl FirmaLabelControl;
        private DevExpress.XtraEditors.LookUpEdit NachnameLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit VornameLookUpEdit;
        private DevExpress.XtraEditors.LabelControl NachnameLabelControl;
        private DevExpress.XtraEditors.LabelControl VornameLabelControl;
        private DevExpress.XtraEditors.LookUpEdit TelefonArbeitLookUpEdit;
        private DevExpress.XtraEditors.LabelControl TelefonArbeitLabelControl;
        private DevExpress.XtraEditors.LabelControl MobilTelefonArbeitLabelControl;
        private DevExpress.XtraEditors.LabelControl MobilTelefonPrivatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit MobilTelefonPrivatLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit MobilTelefonArbeitLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit TelefonPrivatLookUpEdit;
        private DevExpress.XtraEditors.LabelControl TelefonPrivatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit KurzwahlLookUpEdit;
        private DevExpress.XtraEditors.LabelControl KurzwahlLabelControl;
        private DevExpress.XtraEditors.LookUpEdit FaxPrivatLookUpEdit;
        private DevExpress.XtraEditors.LabelControl FaxPrivatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit FaxArbeitLookUpEdit;
        private DevExpress.XtraEditors.LabelControl FaxArbeitLabelControl;
        private DevExpress.XtraEditors.LookUpEdit EmailPrivatLookUpEdit;
        private DevExpress.XtraEditors.LabelControl EmailPrivatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit EmailArbeitLookUpEdit;
        private DevExpress.XtraEditors.LabelControl EmailArbeitLabelControl;
        private DevExpress.XtraEditors.LookUpEdit AdressePrivatLookUpEdit;
        private DevExpress.XtraEditors.LabelControl AdressePrivatLabelControl;
        private DevExpress.XtraEditors.LookUpEdit AdresseArbeitLookUpEdit;
        private DevExpress.XtraEditors.LabelControl AdresseArbeitLabelControl;
        private DevExpress.XtraTab.XtraTabControl SettingsXtraTabControl;
        private DevExpress.XtraTab.XtraTabPage AuthentifizierungXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage ZuordnungFelderXtraTabPage;
        private DevExpress.XtraTab.XtraTabPage ÜberwachteNummernXtraTabPage;
        private DevExpress.XtraEditors.GroupControl ZugangsdatenGroupControl;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit PlacetelAnrufIdLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit ContactGridNameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit AddressGridNameTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit ContactInputMaskTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AcceptSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.CancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.MandantTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AuthKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.MandantLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.AuthKeyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ButtonCheckLogin = new DevExpress.XtraEditors.SimpleButton();
            this.OptionaleFelderGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.FaxPrivatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.FaxPrivatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FaxArbeitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.FaxArbeitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.EmailPrivatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.EmailPrivatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.EmailArbeitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.EmailArbeitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.AdressePrivatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AdressePrivatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.AdresseArbeitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.AdresseArbeitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.KurzwahlLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.KurzwahlLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.TelefonfelderGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.MobilTelefonArbeitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MobilTelefonPrivatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.MobilTelefonPrivatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.MobilTelefonArbeitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TelefonPrivatLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TelefonPrivatLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.TelefonArbeitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TelefonArbeitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PflichtfelderGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.NachnameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.VornameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NachnameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.VornameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.FirmaLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.FirmaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.ReloadNumbersButton = new DevExpress.XtraEditors.SimpleButton();
            this.VoipTargetGrid = new DevExpress.XtraGrid.GridControl();
            this.überwachende_Nummern = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_voip_target = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_gardatra_user = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_monitored_numbers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResetPhoneBookTableSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.SettingsXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.AuthentifizierungXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ZugangsdatenGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.ZuordnungFelderXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.AddressGridNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.ContactInputMaskTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ContactGridNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.PlacetelAnrufIdLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ÜberwachteNummernXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.MandantTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthKeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionaleFelderGroupBox)).BeginInit();
            this.OptionaleFelderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaxPrivatLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaxArbeitLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailPrivatLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailArbeitLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdressePrivatLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdresseArbeitLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KurzwahlLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonfelderGroupBox)).BeginInit();
            this.TelefonfelderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MobilTelefonPrivatLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MobilTelefonArbeitLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonPrivatLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonArbeitLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PflichtfelderGroupBox)).BeginInit();
            this.PflichtfelderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NachnameLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VornameLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirmaLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoipTargetGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.überwachende_Nummern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsXtraTabControl)).BeginInit();
            this.SettingsXtraTabControl.SuspendLayout();
            this.AuthentifizierungXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZugangsdatenGroupControl)).BeginInit();
            this.ZugangsdatenGroupControl.SuspendLayout();
            this.ZuordnungFelderXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddressGridNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactInputMaskTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactGridNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacetelAnrufIdLookUpEdit.Properties)).BeginInit();
            this.ÜberwachteNummernXtraTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // AcceptSimpleButton
            // 
            this.AcceptSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AcceptSimpleButton.ImageOptions.Image = global::Renbetec.GardatraPlacetel.Views.Properties.Resources.floppy_disk_24;
            this.AcceptSimpleButton.Location = new System.Drawing.Point(301, 672);
            this.AcceptSimpleButton.Name = "AcceptSimpleButton";
            this.AcceptSimpleButton.Size = new System.Drawing.Size(100, 30);
            this.AcceptSimpleButton.TabIndex = 1;
            this.AcceptSimpleButton.Text = "Speichern";
            this.AcceptSimpleButton.Click += new System.EventHandler(this.OnAcceptSimpleButton_Click);
            // 
            // CancelSimpleButton
            // 
            this.CancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelSimpleButton.ImageOptions.Image = global::Renbetec.GardatraPlacetel.Views.Properties.Resources.delete_24;
            this.CancelSimpleButton.Location = new System.Drawing.Point(407, 672);
            this.CancelSimpleButton.Name = "CancelSimpleButton";
            this.CancelSimpleButton.Size = new System.Drawing.Size(100, 30);
            this.CancelSimpleButton.TabIndex = 2;
            this.CancelSimpleButton.Text = "Abbrechen";
            this.CancelSimpleButton.Click += new System.EventHandler(this.OnCancelSimpleButton_Click);
            // 
            // MandantTextEdit
            // 
            this.MandantTextEdit.Location = new System.Drawing.Point(77, 27);
            this.MandantTextEdit.Name = "MandantTextEdit";
            this.MandantTextEdit.Size = new System.Drawing.Size(401, 20);
            this.MandantTextEdit.TabIndex = 1;
            // 
            // AuthKeyTextEdit
            // 
            this.AuthKeyTextEdit.Location = new System.Drawing.Point(77, 53);
            this.AuthKeyTextEdit.Name = "AuthKeyTextEdit";
            this.AuthKeyTextEdit.Size = new System.Drawing.Size(401, 20);
            this.AuthKeyTextEdit.TabIndex = 3;
            // 
            // MandantLabelControl
            // 
            this.MandantLabelControl.Location = new System.Drawing.Point(15, 30);
            this.MandantLabelControl.Name = "MandantLabelControl";
            this.MandantLabelControl.Size = new System.Drawing.Size(46, 13);
            this.MandantLabelControl.TabIndex = 0;
            this.MandantLabelControl.Text = "Mandant:";
            // 
            // AuthKeyLabelControl
            // 
            this.AuthKeyLabelControl.Location = new System.Drawing.Point(15, 56);
            this.AuthKeyLabelControl.Name = "AuthKeyLabelControl";
            this.AuthKeyLabelControl.Size = new System.Drawing.Size(44, 13);
            this.AuthKeyLabelControl.TabIndex = 2;
            this.AuthKeyLabelControl.Text = "Authkey:";
            // 
            // ButtonCheckLogin
            // 
            this.ButtonCheckLogin.Location = new System.Drawing.Point(251, 79);
            this.ButtonCheckLogin.Name = "ButtonCheckLogin";
            this.ButtonCheckLogin.Size = new System.Drawing.Size(227, 26);
            this.ButtonCheckLogin.TabIndex = 4;
            this.ButtonCheckLogin.Text = "Zugangsdaten mit Server abgleichen";
            this.ButtonCheckLogin.Click += new System.EventHandler(this.OnButtonCheckLogin_Click);
            // 
            // OptionaleFelderGroupBox
            // 
            this.OptionaleFelderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OptionaleFelderGroupBox.Controls.Add(this.FaxPrivatLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.FaxPrivatLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.FaxArbeitLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.FaxArbeitLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.EmailPrivatLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.EmailPrivatLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.EmailArbeitLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.EmailArbeitLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.AdressePrivatLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.AdressePrivatLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.AdresseArbeitLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.AdresseArbeitLabelControl);
            this.OptionaleFelderGroupBox.Controls.Add(this.KurzwahlLookUpEdit);
            this.OptionaleFelderGroupBox.Controls.Add(this.KurzwahlLabelControl);
            this.OptionaleFelderGroupBox.Location = new System.Drawing.Point(3, 252);
            this.OptionaleFelderGroupBox.Name = "OptionaleFelderGroupBox";
            this.OptionaleFelderGroupBox.Size = new System.Drawing.Size(483, 205);
            this.OptionaleFelderGroupBox.TabIndex = 6;
            this.OptionaleFelderGroupBox.Text = "Optionale Felder";
            // 
            // FaxPrivatLookUpEdit
            // 
            this.FaxPrivatLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FaxPrivatLookUpEdit.Location = new System.Drawing.Point(155, 180);
            this.FaxPrivatLookUpEdit.Name = "FaxPrivatLookUpEdit";
            this.FaxPrivatLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FaxPrivatLookUpEdit.Properties.NullText = "";
            this.FaxPrivatLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.FaxPrivatLookUpEdit.TabIndex = 25;
            // 
            // FaxPrivatLabelControl
            // 
            this.FaxPrivatLabelControl.Location = new System.Drawing.Point(7, 183);
            this.FaxPrivatLabelControl.Name = "FaxPrivatLabelControl";
            this.FaxPrivatLabelControl.Size = new System.Drawing.Size(53, 13);
            this.FaxPrivatLabelControl.TabIndex = 26;
            this.FaxPrivatLabelControl.Text = "Fax privat:";
            // 
            // FaxArbeitLookUpEdit
            // 
            this.FaxArbeitLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FaxArbeitLookUpEdit.Location = new System.Drawing.Point(155, 154);
            this.FaxArbeitLookUpEdit.Name = "FaxArbeitLookUpEdit";
            this.FaxArbeitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FaxArbeitLookUpEdit.Properties.NullText = "";
            this.FaxArbeitLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.FaxArbeitLookUpEdit.TabIndex = 23;
            // 
            // FaxArbeitLabelControl
            // 
            this.FaxArbeitLabelControl.Location = new System.Drawing.Point(7, 157);
            this.FaxArbeitLabelControl.Name = "FaxArbeitLabelControl";
            this.FaxArbeitLabelControl.Size = new System.Drawing.Size(22, 13);
            this.FaxArbeitLabelControl.TabIndex = 24;
            this.FaxArbeitLabelControl.Text = "Fax:";
            // 
            // EmailPrivatLookUpEdit
            // 
            this.EmailPrivatLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EmailPrivatLookUpEdit.Location = new System.Drawing.Point(155, 128);
            this.EmailPrivatLookUpEdit.Name = "EmailPrivatLookUpEdit";
            this.EmailPrivatLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EmailPrivatLookUpEdit.Properties.NullText = "";
            this.EmailPrivatLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.EmailPrivatLookUpEdit.TabIndex = 21;
            // 
            // EmailPrivatLabelControl
            // 
            this.EmailPrivatLabelControl.Location = new System.Drawing.Point(7, 131);
            this.EmailPrivatLabelControl.Name = "EmailPrivatLabelControl";
            this.EmailPrivatLabelControl.Size = new System.Drawing.Size(63, 13);
            this.EmailPrivatLabelControl.TabIndex = 22;
            this.EmailPrivatLabelControl.Text = "E-Mail privat:";
            // 
            // EmailArbeitLookUpEdit
            // 
            this.EmailArbeitLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EmailArbeitLookUpEdit.Location = new System.Drawing.Point(155, 102);
            this.EmailArbeitLookUpEdit.Name = "EmailArbeitLookUpEdit";
            this.EmailArbeitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EmailArbeitLookUpEdit.Properties.NullText = "";
            this.EmailArbeitLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.EmailArbeitLookUpEdit.TabIndex = 19;
            // 
            // EmailArbeitLabelControl
            // 
            this.EmailArbeitLabelControl.Location = new System.Drawing.Point(7, 105);
            this.EmailArbeitLabelControl.Name = "EmailArbeitLabelControl";
            this.EmailArbeitLabelControl.Size = new System.Drawing.Size(32, 13);
            this.EmailArbeitLabelControl.TabIndex = 20;
            this.EmailArbeitLabelControl.Text = "E-Mail:";
            // 
            // AdressePrivatLookUpEdit
            // 
            this.AdressePrivatLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdressePrivatLookUpEdit.Location = new System.Drawing.Point(155, 76);
            this.AdressePrivatLookUpEdit.Name = "AdressePrivatLookUpEdit";
            this.AdressePrivatLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AdressePrivatLookUpEdit.Properties.NullText = "";
            this.AdressePrivatLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.AdressePrivatLookUpEdit.TabIndex = 17;
            // 
            // AdressePrivatLabelControl
            // 
            this.AdressePrivatLabelControl.Location = new System.Drawing.Point(7, 79);
            this.AdressePrivatLabelControl.Name = "AdressePrivatLabelControl";
            this.AdressePrivatLabelControl.Size = new System.Drawing.Size(74, 13);
            this.AdressePrivatLabelControl.TabIndex = 18;
            this.AdressePrivatLabelControl.Text = "Adresse privat:";
            // 
            // AdresseArbeitLookUpEdit
            // 
            this.AdresseArbeitLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AdresseArbeitLookUpEdit.Location = new System.Drawing.Point(155, 50);
            this.AdresseArbeitLookUpEdit.Name = "AdresseArbeitLookUpEdit";
            this.AdresseArbeitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AdresseArbeitLookUpEdit.Properties.NullText = "";
            this.AdresseArbeitLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.AdresseArbeitLookUpEdit.TabIndex = 15;
            // 
            // AdresseArbeitLabelControl
            // 
            this.AdresseArbeitLabelControl.Location = new System.Drawing.Point(7, 53);
            this.AdresseArbeitLabelControl.Name = "AdresseArbeitLabelControl";
            this.AdresseArbeitLabelControl.Size = new System.Drawing.Size(43, 13);
            this.AdresseArbeitLabelControl.TabIndex = 16;
            this.AdresseArbeitLabelControl.Text = "Adresse:";
            // 
            // KurzwahlLookUpEdit
            // 
            this.KurzwahlLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KurzwahlLookUpEdit.Location = new System.Drawing.Point(155, 24);
            this.KurzwahlLookUpEdit.Name = "KurzwahlLookUpEdit";
            this.KurzwahlLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.KurzwahlLookUpEdit.Properties.NullText = "";
            this.KurzwahlLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.KurzwahlLookUpEdit.TabIndex = 14;
            // 
            // KurzwahlLabelControl
            // 
            this.KurzwahlLabelControl.Location = new System.Drawing.Point(7, 27);
            this.KurzwahlLabelControl.Name = "KurzwahlLabelControl";
            this.KurzwahlLabelControl.Size = new System.Drawing.Size(47, 13);
            this.KurzwahlLabelControl.TabIndex = 14;
            this.KurzwahlLabelControl.Text = "Kurzwahl:";
            // 
            // TelefonfelderGroupBox
            // 
            this.TelefonfelderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TelefonfelderGroupBox.Controls.Add(this.MobilTelefonArbeitLabelControl);
            this.TelefonfelderGroupBox.Controls.Add(this.MobilTelefonPrivatLabelControl);
            this.TelefonfelderGroupBox.Controls.Add(this.MobilTelefonPrivatLookUpEdit);
            this.TelefonfelderGroupBox.Controls.Add(this.MobilTelefonArbeitLookUpEdit);
            this.TelefonfelderGroupBox.Controls.Add(this.TelefonPrivatLookUpEdit);
            this.TelefonfelderGroupBox.Controls.Add(this.TelefonPrivatLabelControl);
            this.TelefonfelderGroupBox.Controls.Add(this.TelefonArbeitLookUpEdit);
            this.TelefonfelderGroupBox.Controls.Add(this.TelefonArbeitLabelControl);
            this.TelefonfelderGroupBox.Location = new System.Drawing.Point(3, 119);
            this.TelefonfelderGroupBox.Name = "TelefonfelderGroupBox";
            this.TelefonfelderGroupBox.Size = new System.Drawing.Size(483, 127);
            this.TelefonfelderGroupBox.TabIndex = 5;
            this.TelefonfelderGroupBox.Text = "Telefonfelder, mindestens ein Telefonfeld muss angegeben werden.";
            // 
            // MobilTelefonArbeitLabelControl
            // 
            this.MobilTelefonArbeitLabelControl.Location = new System.Drawing.Point(7, 79);
            this.MobilTelefonArbeitLabelControl.Name = "MobilTelefonArbeitLabelControl";
            this.MobilTelefonArbeitLabelControl.Size = new System.Drawing.Size(62, 13);
            this.MobilTelefonArbeitLabelControl.TabIndex = 13;
            this.MobilTelefonArbeitLabelControl.Text = "Mobiltelefon:";
            // 
            // MobilTelefonPrivatLabelControl
            // 
            this.MobilTelefonPrivatLabelControl.Location = new System.Drawing.Point(7, 105);
            this.MobilTelefonPrivatLabelControl.Name = "MobilTelefonPrivatLabelControl";
            this.MobilTelefonPrivatLabelControl.Size = new System.Drawing.Size(93, 13);
            this.MobilTelefonPrivatLabelControl.TabIndex = 12;
            this.MobilTelefonPrivatLabelControl.Text = "Mobiltelefon privat:";
            // 
            // MobilTelefonPrivatLookUpEdit
            // 
            this.MobilTelefonPrivatLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MobilTelefonPrivatLookUpEdit.Location = new System.Drawing.Point(155, 102);
            this.MobilTelefonPrivatLookUpEdit.Name = "MobilTelefonPrivatLookUpEdit";
            this.MobilTelefonPrivatLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MobilTelefonPrivatLookUpEdit.Properties.NullText = "";
            this.MobilTelefonPrivatLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.MobilTelefonPrivatLookUpEdit.TabIndex = 11;
            // 
            // MobilTelefonArbeitLookUpEdit
            // 
            this.MobilTelefonArbeitLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MobilTelefonArbeitLookUpEdit.Location = new System.Drawing.Point(155, 76);
            this.MobilTelefonArbeitLookUpEdit.Name = "MobilTelefonArbeitLookUpEdit";
            this.MobilTelefonArbeitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MobilTelefonArbeitLookUpEdit.Properties.NullText = "";
            this.MobilTelefonArbeitLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.MobilTelefonArbeitLookUpEdit.TabIndex = 10;
            // 
            // TelefonPrivatLookUpEdit
            // 
            this.TelefonPrivatLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TelefonPrivatLookUpEdit.Location = new System.Drawing.Point(155, 50);
            this.TelefonPrivatLookUpEdit.Name = "TelefonPrivatLookUpEdit";
            this.TelefonPrivatLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TelefonPrivatLookUpEdit.Properties.NullText = "";
            this.TelefonPrivatLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.TelefonPrivatLookUpEdit.TabIndex = 9;
            // 
            // TelefonPrivatLabelControl
            // 
            this.TelefonPrivatLabelControl.Location = new System.Drawing.Point(7, 53);
            this.TelefonPrivatLabelControl.Name = "TelefonPrivatLabelControl";
            this.TelefonPrivatLabelControl.Size = new System.Drawing.Size(71, 13);
            this.TelefonPrivatLabelControl.TabIndex = 8;
            this.TelefonPrivatLabelControl.Text = "Telefon privat:";
            // 
            // TelefonArbeitLookUpEdit
            // 
            this.TelefonArbeitLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TelefonArbeitLookUpEdit.Location = new System.Drawing.Point(155, 24);
            this.TelefonArbeitLookUpEdit.Name = "TelefonArbeitLookUpEdit";
            this.TelefonArbeitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TelefonArbeitLookUpEdit.Properties.NullText = "";
            this.TelefonArbeitLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.TelefonArbeitLookUpEdit.TabIndex = 7;
            // 
            // TelefonArbeitLabelControl
            // 
            this.TelefonArbeitLabelControl.Location = new System.Drawing.Point(7, 27);
            this.TelefonArbeitLabelControl.Name = "TelefonArbeitLabelControl";
            this.TelefonArbeitLabelControl.Size = new System.Drawing.Size(40, 13);
            this.TelefonArbeitLabelControl.TabIndex = 2;
            this.TelefonArbeitLabelControl.Text = "Telefon:";
            // 
            // PflichtfelderGroupBox
            // 
            this.PflichtfelderGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PflichtfelderGroupBox.Controls.Add(this.NachnameLookUpEdit);
            this.PflichtfelderGroupBox.Controls.Add(this.VornameLookUpEdit);
            this.PflichtfelderGroupBox.Controls.Add(this.NachnameLabelControl);
            this.PflichtfelderGroupBox.Controls.Add(this.VornameLabelControl);
            this.PflichtfelderGroupBox.Controls.Add(this.FirmaLookUpEdit);
            this.PflichtfelderGroupBox.Controls.Add(this.FirmaLabelControl);
            this.PflichtfelderGroupBox.Location = new System.Drawing.Point(3, 13);
            this.PflichtfelderGroupBox.Name = "PflichtfelderGroupBox";
            this.PflichtfelderGroupBox.Size = new System.Drawing.Size(483, 100);
            this.PflichtfelderGroupBox.TabIndex = 4;
            this.PflichtfelderGroupBox.Text = "Pflichtfelder";
            // 
            // NachnameLookUpEdit
            // 
            this.NachnameLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NachnameLookUpEdit.Location = new System.Drawing.Point(155, 77);
            this.NachnameLookUpEdit.Name = "NachnameLookUpEdit";
            this.NachnameLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NachnameLookUpEdit.Properties.NullText = "";
            this.NachnameLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.NachnameLookUpEdit.TabIndex = 6;
            // 
            // VornameLookUpEdit
            // 
            this.VornameLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VornameLookUpEdit.Location = new System.Drawing.Point(155, 51);
            this.VornameLookUpEdit.Name = "VornameLookUpEdit";
            this.VornameLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.VornameLookUpEdit.Properties.NullText = "";
            this.VornameLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.VornameLookUpEdit.TabIndex = 5;
            // 
            // NachnameLabelControl
            // 
            this.NachnameLabelControl.Location = new System.Drawing.Point(7, 80);
            this.NachnameLabelControl.Name = "NachnameLabelControl";
            this.NachnameLabelControl.Size = new System.Drawing.Size(54, 13);
            this.NachnameLabelControl.TabIndex = 4;
            this.NachnameLabelControl.Text = "Nachname:";
            // 
            // VornameLabelControl
            // 
            this.VornameLabelControl.Location = new System.Drawing.Point(7, 54);
            this.VornameLabelControl.Name = "VornameLabelControl";
            this.VornameLabelControl.Size = new System.Drawing.Size(46, 13);
            this.VornameLabelControl.TabIndex = 3;
            this.VornameLabelControl.Text = "Vorname:";
            // 
            // FirmaLookUpEdit
            // 
            this.FirmaLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FirmaLookUpEdit.Location = new System.Drawing.Point(155, 25);
            this.FirmaLookUpEdit.Name = "FirmaLookUpEdit";
            this.FirmaLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FirmaLookUpEdit.Properties.NullText = "";
            this.FirmaLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.FirmaLookUpEdit.TabIndex = 2;
            // 
            // FirmaLabelControl
            // 
            this.FirmaLabelControl.Location = new System.Drawing.Point(7, 28);
            this.FirmaLabelControl.Name = "FirmaLabelControl";
            this.FirmaLabelControl.Size = new System.Drawing.Size(30, 13);
            this.FirmaLabelControl.TabIndex = 1;
            this.FirmaLabelControl.Text = "Firma:";
            // 
            // ReloadNumbersButton
            // 
            this.ReloadNumbersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReloadNumbersButton.Location = new System.Drawing.Point(288, 603);
            this.ReloadNumbersButton.Name = "ReloadNumbersButton";
            this.ReloadNumbersButton.Size = new System.Drawing.Size(202, 23);
            this.ReloadNumbersButton.TabIndex = 1;
            this.ReloadNumbersButton.Text = "Neu laden";
            this.ReloadNumbersButton.Click += new System.EventHandler(this.OnReloadNumbersButton_Click);
            // 
            // VoipTargetGrid
            // 
            this.VoipTargetGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VoipTargetGrid.Location = new System.Drawing.Point(3, 17);
            this.VoipTargetGrid.MainView = this.überwachende_Nummern;
            this.VoipTargetGrid.Name = "VoipTargetGrid";
            this.VoipTargetGrid.Size = new System.Drawing.Size(487, 580);
            this.VoipTargetGrid.TabIndex = 0;
            this.VoipTargetGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.überwachende_Nummern});
            this.VoipTargetGrid.DoubleClick += new System.EventHandler(this.OnVoipTargetGrid_DoubleClick);
            // 
            // überwachende_Nummern
            // 
            this.überwachende_Nummern.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_voip_target,
            this.col_gardatra_user,
            this.col_monitored_numbers});
            this.überwachende_Nummern.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.überwachende_Nummern.GridControl = this.VoipTargetGrid;
            this.überwachende_Nummern.Name = "überwachende_Nummern";
            this.überwachende_Nummern.OptionsBehavior.Editable = false;
            this.überwachende_Nummern.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.überwachende_Nummern.OptionsView.ShowAutoFilterRow = true;
            this.überwachende_Nummern.OptionsView.ShowGroupPanel = false;
            // 
            // col_voip_target
            // 
            this.col_voip_target.Caption = "VoIP-Ziel (Nr)";
            this.col_voip_target.FieldName = "InternalNumber";
            this.col_voip_target.Name = "col_voip_target";
            this.col_voip_target.Visible = true;
            this.col_voip_target.VisibleIndex = 0;
            this.col_voip_target.Width = 108;
            // 
            // col_gardatra_user
            // 
            this.col_gardatra_user.Caption = "Gardatra-User";
            this.col_gardatra_user.FieldName = "GardatraUser";
            this.col_gardatra_user.Name = "col_gardatra_user";
            this.col_gardatra_user.Visible = true;
            this.col_gardatra_user.VisibleIndex = 1;
            this.col_gardatra_user.Width = 142;
            // 
            // col_monitored_numbers
            // 
            this.col_monitored_numbers.Caption = "Überwachte Nummern";
            this.col_monitored_numbers.FieldName = "ListenNumbers";
            this.col_monitored_numbers.Name = "col_monitored_numbers";
            this.col_monitored_numbers.Visible = true;
            this.col_monitored_numbers.VisibleIndex = 2;
            this.col_monitored_numbers.Width = 168;
            // 
            // ResetPhoneBookTableSimpleButton
            // 
            this.ResetPhoneBookTableSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ResetPhoneBookTableSimpleButton.Location = new System.Drawing.Point(333, 600);
            this.ResetPhoneBookTableSimpleButton.Name = "ResetPhoneBookTableSimpleButton";
            this.ResetPhoneBookTableSimpleButton.Size = new System.Drawing.Size(153, 23);
            this.ResetPhoneBookTableSimpleButton.TabIndex = 3;
            this.ResetPhoneBookTableSimpleButton.Text = "Telefonbuch leeren";
            this.ResetPhoneBookTableSimpleButton.Click += new System.EventHandler(this.OnResetPhoneBookTableSimpleButton_Click);
            // 
            // SettingsXtraTabControl
            // 
            this.SettingsXtraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SettingsXtraTabControl.Location = new System.Drawing.Point(12, 12);
            this.SettingsXtraTabControl.Name = "SettingsXtraTabControl";
            this.SettingsXtraTabControl.SelectedTabPage = this.AuthentifizierungXtraTabPage;
            this.SettingsXtraTabControl.Size = new System.Drawing.Size(495, 654);
            this.SettingsXtraTabControl.TabIndex = 4;
            this.SettingsXtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.AuthentifizierungXtraTabPage,
            this.ZuordnungFelderXtraTabPage,
            this.ÜberwachteNummernXtraTabPage});
            this.SettingsXtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnSettingsXtraTabControl_SelectedPageChanged);
            // 
            // AuthentifizierungXtraTabPage
            // 
            this.AuthentifizierungXtraTabPage.Controls.Add(this.ZugangsdatenGroupControl);
            this.AuthentifizierungXtraTabPage.Name = "AuthentifizierungXtraTabPage";
            this.AuthentifizierungXtraTabPage.Size = new System.Drawing.Size(493, 629);
            this.AuthentifizierungXtraTabPage.Text = "Authentifizierung";
            // 
            // ZugangsdatenGroupControl
            // 
            this.ZugangsdatenGroupControl.Controls.Add(this.AuthKeyTextEdit);
            this.ZugangsdatenGroupControl.Controls.Add(this.ButtonCheckLogin);
            this.ZugangsdatenGroupControl.Controls.Add(this.MandantLabelControl);
            this.ZugangsdatenGroupControl.Controls.Add(this.MandantTextEdit);
            this.ZugangsdatenGroupControl.Controls.Add(this.AuthKeyLabelControl);
            this.ZugangsdatenGroupControl.Location = new System.Drawing.Point(3, 27);
            this.ZugangsdatenGroupControl.Name = "ZugangsdatenGroupControl";
            this.ZugangsdatenGroupControl.Size = new System.Drawing.Size(483, 116);
            this.ZugangsdatenGroupControl.TabIndex = 5;
            this.ZugangsdatenGroupControl.Text = "Zugangsdaten";
            // 
            // ZuordnungFelderXtraTabPage
            // 
            this.ZuordnungFelderXtraTabPage.Controls.Add(this.groupControl1);
            this.ZuordnungFelderXtraTabPage.Controls.Add(this.OptionaleFelderGroupBox);
            this.ZuordnungFelderXtraTabPage.Controls.Add(this.PflichtfelderGroupBox);
            this.ZuordnungFelderXtraTabPage.Controls.Add(this.TelefonfelderGroupBox);
            this.ZuordnungFelderXtraTabPage.Controls.Add(this.ResetPhoneBookTableSimpleButton);
            this.ZuordnungFelderXtraTabPage.Name = "ZuordnungFelderXtraTabPage";
            this.ZuordnungFelderXtraTabPage.Size = new System.Drawing.Size(493, 629);
            this.ZuordnungFelderXtraTabPage.Text = "Zuordnung Felder";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.AddressGridNameTextEdit);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.ContactInputMaskTextEdit);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.ContactGridNameTextEdit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.PlacetelAnrufIdLookUpEdit);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Location = new System.Drawing.Point(3, 463);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(483, 131);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "Synchronisation Anrufe Kontakte";
            // 
            // AddressGridNameTextEdit
            // 
            this.AddressGridNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AddressGridNameTextEdit.Location = new System.Drawing.Point(155, 103);
            this.AddressGridNameTextEdit.Name = "AddressGridNameTextEdit";
            this.AddressGridNameTextEdit.Size = new System.Drawing.Size(323, 20);
            this.AddressGridNameTextEdit.TabIndex = 8;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 106);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(106, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Name Adress-Ansicht:";
            // 
            // ContactInputMaskTextEdit
            // 
            this.ContactInputMaskTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContactInputMaskTextEdit.Location = new System.Drawing.Point(155, 77);
            this.ContactInputMaskTextEdit.Name = "ContactInputMaskTextEdit";
            this.ContactInputMaskTextEdit.Size = new System.Drawing.Size(323, 20);
            this.ContactInputMaskTextEdit.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 80);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(142, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Name Kontakt Eingabemaske:";
            // 
            // ContactGridNameTextEdit
            // 
            this.ContactGridNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContactGridNameTextEdit.Location = new System.Drawing.Point(155, 51);
            this.ContactGridNameTextEdit.Name = "ContactGridNameTextEdit";
            this.ContactGridNameTextEdit.Size = new System.Drawing.Size(323, 20);
            this.ContactGridNameTextEdit.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 54);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Name Kontakt-Ansicht:";
            // 
            // PlacetelAnrufIdLookUpEdit
            // 
            this.PlacetelAnrufIdLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PlacetelAnrufIdLookUpEdit.Location = new System.Drawing.Point(155, 25);
            this.PlacetelAnrufIdLookUpEdit.Name = "PlacetelAnrufIdLookUpEdit";
            this.PlacetelAnrufIdLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PlacetelAnrufIdLookUpEdit.Properties.NullText = "";
            this.PlacetelAnrufIdLookUpEdit.Size = new System.Drawing.Size(323, 20);
            this.PlacetelAnrufIdLookUpEdit.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 28);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(85, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Placetel Anruf ID:";
            // 
            // ÜberwachteNummernXtraTabPage
            // 
            this.ÜberwachteNummernXtraTabPage.Controls.Add(this.ReloadNumbersButton);
            this.ÜberwachteNummernXtraTabPage.Controls.Add(this.VoipTargetGrid);
            this.ÜberwachteNummernXtraTabPage.Name = "ÜberwachteNummernXtraTabPage";
            this.ÜberwachteNummernXtraTabPage.Size = new System.Drawing.Size(493, 629);
            this.ÜberwachteNummernXtraTabPage.Text = "Überwachte Nummern";
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(518, 714);
            this.Controls.Add(this.SettingsXtraTabControl);
            this.Controls.Add(this.CancelSimpleButton);
            this.Controls.Add(this.AcceptSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Placetel Einstellungen";
            ((System.ComponentModel.ISupportInitialize)(this.MandantTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuthKeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionaleFelderGroupBox)).EndInit();
            this.OptionaleFelderGroupBox.ResumeLayout(false);
            this.OptionaleFelderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FaxPrivatLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FaxArbeitLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailPrivatLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailArbeitLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdressePrivatLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdresseArbeitLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KurzwahlLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonfelderGroupBox)).EndInit();
            this.TelefonfelderGroupBox.ResumeLayout(false);
            this.TelefonfelderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MobilTelefonPrivatLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MobilTelefonArbeitLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonPrivatLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelefonArbeitLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PflichtfelderGroupBox)).EndInit();
            this.PflichtfelderGroupBox.ResumeLayout(false);
            this.PflichtfelderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NachnameLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VornameLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FirmaLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VoipTargetGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.überwachende_Nummern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsXtraTabControl)).EndInit();
            this.SettingsXtraTabControl.ResumeLayout(false);
            this.AuthentifizierungXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZugangsdatenGroupControl)).EndInit();
            this.ZugangsdatenGroupControl.ResumeLayout(false);
            this.ZugangsdatenGroupControl.PerformLayout();
            this.ZuordnungFelderXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddressGridNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactInputMaskTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactGridNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacetelAnrufIdLookUpEdit.Properties)).EndInit();
            this.ÜberwachteNummernXtraTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
