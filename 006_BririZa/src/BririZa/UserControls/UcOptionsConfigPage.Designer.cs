namespace BririZa.UserControls
{
    partial class UcOptionsConfigPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcOptionsConfigPage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelOtherSettingsTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelAdressSettingsTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelWebSearchTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConfig = new DevExpress.XtraEditors.SimpleButton();
            this.labelConfigExplain = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutFilter = new System.Windows.Forms.TableLayoutPanel();
            this.labelFilter = new DevExpress.XtraEditors.LabelControl();
            this.comboEditFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditMulti = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllContacts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditReadOnly = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditPrivate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCreateContactsForOthers = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVisible = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDefaultProject = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTeleContacts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditTeleAuto = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMandPro = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanelGroupCount = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditCountGroups = new DevExpress.XtraEditors.SpinEdit();
            this.labelCountGroups = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutBlockingInfo = new System.Windows.Forms.TableLayoutPanel();
            this.labelBlockingInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllContacts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrivate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreateContactsForOthers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDefaultProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTeleContacts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTeleAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMandPro.Properties)).BeginInit();
            this.tableLayoutPanelGroupCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCountGroups.Properties)).BeginInit();
            this.tableLayoutBlockingInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.labelOtherSettingsTitle, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelAdressSettingsTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelWebSearchTitle, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutFilter, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.checkEditMulti, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.checkEditAllContacts, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkEditReadOnly, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkEditGroup, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkEditPrivate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkEditCreateContactsForOthers, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkEditVisible, 3, 14);
            this.tableLayoutPanel1.Controls.Add(this.checkEditDefaultProject, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.checkEditTeleContacts, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.checkEditTeleAuto, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkEditMandPro, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelGroupCount, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutBlockingInfo, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 19;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(610, 530);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelOtherSettingsTitle
            // 
            this.labelOtherSettingsTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelOtherSettingsTitle.Appearance.Options.UseFont = true;
            this.labelOtherSettingsTitle.Appearance.Options.UseTextOptions = true;
            this.labelOtherSettingsTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelOtherSettingsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.labelOtherSettingsTitle, 5);
            this.labelOtherSettingsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOtherSettingsTitle.LineVisible = true;
            this.labelOtherSettingsTitle.Location = new System.Drawing.Point(5, 265);
            this.labelOtherSettingsTitle.Margin = new System.Windows.Forms.Padding(5, 12, 5, 8);
            this.labelOtherSettingsTitle.Name = "labelOtherSettingsTitle";
            this.labelOtherSettingsTitle.Size = new System.Drawing.Size(600, 13);
            this.labelOtherSettingsTitle.TabIndex = 36;
            this.labelOtherSettingsTitle.Text = "Sonstige Eigenschaften aktivieren";
            // 
            // labelAdressSettingsTitle
            // 
            this.labelAdressSettingsTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelAdressSettingsTitle.Appearance.Options.UseFont = true;
            this.labelAdressSettingsTitle.Appearance.Options.UseTextOptions = true;
            this.labelAdressSettingsTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelAdressSettingsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.labelAdressSettingsTitle, 5);
            this.labelAdressSettingsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAdressSettingsTitle.LineVisible = true;
            this.labelAdressSettingsTitle.Location = new System.Drawing.Point(5, 8);
            this.labelAdressSettingsTitle.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.labelAdressSettingsTitle.Name = "labelAdressSettingsTitle";
            this.labelAdressSettingsTitle.Size = new System.Drawing.Size(600, 13);
            this.labelAdressSettingsTitle.TabIndex = 35;
            this.labelAdressSettingsTitle.Text = "Adresseigenschaften konfigurieren";
            // 
            // labelWebSearchTitle
            // 
            this.labelWebSearchTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelWebSearchTitle.Appearance.Options.UseFont = true;
            this.labelWebSearchTitle.Appearance.Options.UseTextOptions = true;
            this.labelWebSearchTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelWebSearchTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.labelWebSearchTitle, 5);
            this.labelWebSearchTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWebSearchTitle.LineVisible = true;
            this.labelWebSearchTitle.Location = new System.Drawing.Point(5, 454);
            this.labelWebSearchTitle.Margin = new System.Windows.Forms.Padding(5, 12, 5, 8);
            this.labelWebSearchTitle.Name = "labelWebSearchTitle";
            this.labelWebSearchTitle.Size = new System.Drawing.Size(600, 13);
            this.labelWebSearchTitle.TabIndex = 34;
            this.labelWebSearchTitle.Text = "Web-Suche konfigurieren";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 3);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.Controls.Add(this.buttonConfig, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelConfigExplain, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(15, 475);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(580, 54);
            this.tableLayoutPanel3.TabIndex = 33;
            // 
            // buttonConfig
            // 
            this.buttonConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConfig.Location = new System.Drawing.Point(483, 15);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(94, 23);
            this.buttonConfig.TabIndex = 23;
            this.buttonConfig.Text = "Konfigurieren";
            this.buttonConfig.Click += new System.EventHandler(this.OnButtonConfig_Click);
            // 
            // labelConfigExplain
            // 
            this.labelConfigExplain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelConfigExplain.Location = new System.Drawing.Point(5, 5);
            this.labelConfigExplain.Margin = new System.Windows.Forms.Padding(5);
            this.labelConfigExplain.Name = "labelConfigExplain";
            this.labelConfigExplain.Size = new System.Drawing.Size(470, 39);
            this.labelConfigExplain.TabIndex = 24;
            this.labelConfigExplain.Text = "Die Web-Suche dient dazu, Informationen zur Adresse in sozialen Netzwerken zu finden. \r\nLegen Sie hier fest auf welche Portale Sie zugreifen wollen, um Informationen zur Adresse anzuzeigen.";
            // 
            // tableLayoutFilter
            // 
            this.tableLayoutFilter.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutFilter, 2);
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 501F));
            this.tableLayoutFilter.Controls.Add(this.labelFilter, 0, 0);
            this.tableLayoutFilter.Controls.Add(this.comboEditFilter, 1, 0);
            this.tableLayoutFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutFilter.Location = new System.Drawing.Point(30, 227);
            this.tableLayoutFilter.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutFilter.Name = "tableLayoutFilter";
            this.tableLayoutFilter.RowCount = 1;
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.Size = new System.Drawing.Size(565, 26);
            this.tableLayoutFilter.TabIndex = 32;
            // 
            // labelFilter
            // 
            this.labelFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilter.Location = new System.Drawing.Point(5, 6);
            this.labelFilter.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(170, 13);
            this.labelFilter.TabIndex = 29;
            this.labelFilter.Text = "Filter für gruppenfremde Adressen:";
            // 
            // comboEditFilter
            // 
            this.comboEditFilter.EditValue = "";
            this.comboEditFilter.Location = new System.Drawing.Point(203, 3);
            this.comboEditFilter.Name = "comboEditFilter";
            this.comboEditFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboEditFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEditFilter.Size = new System.Drawing.Size(100, 20);
            this.comboEditFilter.TabIndex = 31;
            // 
            // checkEditMulti
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditMulti, 3);
            this.checkEditMulti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditMulti.Location = new System.Drawing.Point(18, 419);
            this.checkEditMulti.Name = "checkEditMulti";
            this.checkEditMulti.Properties.Caption = "Multiples Einfügen der Auswahllistenselektion";
            this.checkEditMulti.Size = new System.Drawing.Size(574, 20);
            this.checkEditMulti.TabIndex = 30;
            // 
            // checkEditAllContacts
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditAllContacts, 2);
            this.checkEditAllContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditAllContacts.Location = new System.Drawing.Point(33, 178);
            this.checkEditAllContacts.Name = "checkEditAllContacts";
            this.checkEditAllContacts.Properties.Caption = "Alle Kontakte darstellen";
            this.checkEditAllContacts.Size = new System.Drawing.Size(559, 20);
            this.checkEditAllContacts.TabIndex = 27;
            // 
            // checkEditReadOnly
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditReadOnly, 2);
            this.checkEditReadOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditReadOnly.Location = new System.Drawing.Point(33, 152);
            this.checkEditReadOnly.Name = "checkEditReadOnly";
            this.checkEditReadOnly.Properties.Caption = "Gruppenfremde Adressen inkl. Zusatz und Unterdatensätze schreibgeschützt darstellen";
            this.checkEditReadOnly.Size = new System.Drawing.Size(559, 20);
            this.checkEditReadOnly.TabIndex = 26;
            // 
            // checkEditGroup
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditGroup, 3);
            this.checkEditGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditGroup.Location = new System.Drawing.Point(18, 100);
            this.checkEditGroup.Name = "checkEditGroup";
            this.checkEditGroup.Properties.Caption = "Gruppenadressen und Gruppenkontakte";
            this.checkEditGroup.Size = new System.Drawing.Size(574, 20);
            this.checkEditGroup.TabIndex = 25;
            // 
            // checkEditPrivate
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditPrivate, 3);
            this.checkEditPrivate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditPrivate.Location = new System.Drawing.Point(18, 74);
            this.checkEditPrivate.Name = "checkEditPrivate";
            this.checkEditPrivate.Properties.Caption = "Private Adressen und Kontakte";
            this.checkEditPrivate.Size = new System.Drawing.Size(574, 20);
            this.checkEditPrivate.TabIndex = 24;
            // 
            // checkEditCreateContactsForOthers
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditCreateContactsForOthers, 3);
            this.checkEditCreateContactsForOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditCreateContactsForOthers.Location = new System.Drawing.Point(33, 204);
            this.checkEditCreateContactsForOthers.Name = "checkEditCreateContactsForOthers";
            this.checkEditCreateContactsForOthers.Properties.Caption = "Kontakte für andere Gruppenmitglieder erzeugen erlauben";
            this.checkEditCreateContactsForOthers.Size = new System.Drawing.Size(574, 20);
            this.checkEditCreateContactsForOthers.TabIndex = 22;
            // 
            // checkEditVisible
            // 
            this.checkEditVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditVisible.Location = new System.Drawing.Point(48, 393);
            this.checkEditVisible.Name = "checkEditVisible";
            this.checkEditVisible.Properties.Caption = "Wenn sichtbar";
            this.checkEditVisible.Size = new System.Drawing.Size(544, 20);
            this.checkEditVisible.TabIndex = 21;
            // 
            // checkEditDefaultProject
            // 
            this.checkEditDefaultProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditDefaultProject.Location = new System.Drawing.Point(48, 367);
            this.checkEditDefaultProject.Name = "checkEditDefaultProject";
            this.checkEditDefaultProject.Properties.Caption = "Wenn ein Standardprojekt definiert ist";
            this.checkEditDefaultProject.Size = new System.Drawing.Size(544, 20);
            this.checkEditDefaultProject.TabIndex = 20;
            // 
            // checkEditTeleContacts
            // 
            this.checkEditTeleContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditTeleContacts.Location = new System.Drawing.Point(48, 341);
            this.checkEditTeleContacts.Name = "checkEditTeleContacts";
            this.checkEditTeleContacts.Properties.Caption = "Bei telefonischen Kontakten";
            this.checkEditTeleContacts.Size = new System.Drawing.Size(544, 20);
            this.checkEditTeleContacts.TabIndex = 19;
            // 
            // checkEditTeleAuto
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditTeleAuto, 2);
            this.checkEditTeleAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditTeleAuto.Location = new System.Drawing.Point(33, 315);
            this.checkEditTeleAuto.Name = "checkEditTeleAuto";
            this.checkEditTeleAuto.Properties.Caption = "Telefonzeit automatisch starten";
            this.checkEditTeleAuto.Size = new System.Drawing.Size(559, 20);
            this.checkEditTeleAuto.TabIndex = 18;
            // 
            // checkEditMandPro
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditMandPro, 3);
            this.checkEditMandPro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkEditMandPro.Location = new System.Drawing.Point(18, 289);
            this.checkEditMandPro.Name = "checkEditMandPro";
            this.checkEditMandPro.Properties.Caption = "Mandanten- und Projekteverwaltung";
            this.checkEditMandPro.Size = new System.Drawing.Size(574, 20);
            this.checkEditMandPro.TabIndex = 17;
            // 
            // tableLayoutPanelGroupCount
            // 
            this.tableLayoutPanelGroupCount.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanelGroupCount, 2);
            this.tableLayoutPanelGroupCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanelGroupCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 501F));
            this.tableLayoutPanelGroupCount.Controls.Add(this.spinEditCountGroups, 1, 0);
            this.tableLayoutPanelGroupCount.Controls.Add(this.labelCountGroups, 0, 0);
            this.tableLayoutPanelGroupCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelGroupCount.Location = new System.Drawing.Point(30, 123);
            this.tableLayoutPanelGroupCount.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelGroupCount.Name = "tableLayoutPanelGroupCount";
            this.tableLayoutPanelGroupCount.RowCount = 1;
            this.tableLayoutPanelGroupCount.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelGroupCount.Size = new System.Drawing.Size(565, 26);
            this.tableLayoutPanelGroupCount.TabIndex = 29;
            this.tableLayoutPanelGroupCount.VisibleChanged += new System.EventHandler(this.OnTableLayoutPanelGroupCount_VisibleChanged);
            // 
            // spinEditCountGroups
            // 
            this.spinEditCountGroups.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditCountGroups.Location = new System.Drawing.Point(203, 3);
            this.spinEditCountGroups.Name = "spinEditCountGroups";
            this.spinEditCountGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCountGroups.Properties.IsFloatValue = false;
            this.spinEditCountGroups.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditCountGroups.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEditCountGroups.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditCountGroups.Size = new System.Drawing.Size(100, 20);
            this.spinEditCountGroups.TabIndex = 28;
            // 
            // labelCountGroups
            // 
            this.labelCountGroups.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCountGroups.Location = new System.Drawing.Point(5, 6);
            this.labelCountGroups.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.labelCountGroups.Name = "labelCountGroups";
            this.labelCountGroups.Size = new System.Drawing.Size(183, 13);
            this.labelCountGroups.TabIndex = 29;
            this.labelCountGroups.Text = "Anzahl Benutzergruppen pro Adresse:";
            // 
            // tableLayoutBlockingInfo
            // 
            this.tableLayoutBlockingInfo.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutBlockingInfo, 3);
            this.tableLayoutBlockingInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutBlockingInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutBlockingInfo.Controls.Add(this.labelBlockingInfo, 0, 0);
            this.tableLayoutBlockingInfo.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutBlockingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutBlockingInfo.Location = new System.Drawing.Point(15, 29);
            this.tableLayoutBlockingInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutBlockingInfo.Name = "tableLayoutBlockingInfo";
            this.tableLayoutBlockingInfo.RowCount = 1;
            this.tableLayoutBlockingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutBlockingInfo.Size = new System.Drawing.Size(580, 42);
            this.tableLayoutBlockingInfo.TabIndex = 37;
            // 
            // labelBlockingInfo
            // 
            this.labelBlockingInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBlockingInfo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBlockingInfo.Appearance.Options.UseImage = true;
            this.labelBlockingInfo.Appearance.Options.UseImageAlign = true;
            this.labelBlockingInfo.Appearance.Options.UseTextOptions = true;
            this.labelBlockingInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelBlockingInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelBlockingInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelBlockingInfo.ImageOptions.Image = global::BririZa.Properties.Resources.sign_warning32;
            this.labelBlockingInfo.Location = new System.Drawing.Point(3, 3);
            this.labelBlockingInfo.Name = "labelBlockingInfo";
            this.labelBlockingInfo.Size = new System.Drawing.Size(553, 36);
            this.labelBlockingInfo.TabIndex = 23;
            this.labelBlockingInfo.Text = "Nachfolgende Optionen sind nur verfügbar, wenn die System- und Datenbankberechtigungen aktiviert sind!";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.ImageOptions.Image = global::BririZa.Properties.Resources.information;
            this.labelControl1.Location = new System.Drawing.Point(562, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(16, 16);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.ToolTip = resources.GetString("labelControl1.ToolTip");
            // 
            // UcOptionsConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(610, 530);
            this.Name = "UcOptionsConfigPage";
            this.Size = new System.Drawing.Size(610, 530);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutFilter.ResumeLayout(false);
            this.tableLayoutFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllContacts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPrivate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreateContactsForOthers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDefaultProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTeleContacts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTeleAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMandPro.Properties)).EndInit();
            this.tableLayoutPanelGroupCount.ResumeLayout(false);
            this.tableLayoutPanelGroupCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCountGroups.Properties)).EndInit();
            this.tableLayoutBlockingInfo.ResumeLayout(false);
            this.tableLayoutBlockingInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit checkEditCreateContactsForOthers;
        private DevExpress.XtraEditors.CheckEdit checkEditVisible;
        private DevExpress.XtraEditors.CheckEdit checkEditDefaultProject;
        private DevExpress.XtraEditors.CheckEdit checkEditTeleContacts;
        private DevExpress.XtraEditors.CheckEdit checkEditTeleAuto;
        private DevExpress.XtraEditors.CheckEdit checkEditMandPro;
        private DevExpress.XtraEditors.LabelControl labelBlockingInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditGroup;
        private DevExpress.XtraEditors.CheckEdit checkEditPrivate;
        private DevExpress.XtraEditors.CheckEdit checkEditAllContacts;
        private DevExpress.XtraEditors.CheckEdit checkEditReadOnly;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGroupCount;
        private DevExpress.XtraEditors.SpinEdit spinEditCountGroups;
        private DevExpress.XtraEditors.LabelControl labelCountGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFilter;
        private DevExpress.XtraEditors.LabelControl labelFilter;
        private DevExpress.XtraEditors.ComboBoxEdit comboEditFilter;
        private DevExpress.XtraEditors.CheckEdit checkEditMulti;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton buttonConfig;
        private DevExpress.XtraEditors.LabelControl labelConfigExplain;
        private DevExpress.XtraEditors.LabelControl labelWebSearchTitle;
        private DevExpress.XtraEditors.LabelControl labelOtherSettingsTitle;
        private DevExpress.XtraEditors.LabelControl labelAdressSettingsTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutBlockingInfo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
