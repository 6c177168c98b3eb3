namespace Gardatra.CommonUI.ScheduleTriggerControl
{
    partial class UcScheduleTrigger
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControl64 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl62 = new DevExpress.XtraEditors.LabelControl();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl61 = new DevExpress.XtraEditors.LabelControl();
            this.timeEditStart = new DevExpress.XtraEditors.TimeEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.panelControlDescription = new DevExpress.XtraEditors.PanelControl();
            this.panelControlStartDate = new DevExpress.XtraEditors.PanelControl();
            this.panelControlTime = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelTime = new System.Windows.Forms.TableLayoutPanel();
            this.panelControlOnce = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelOnce = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOnce = new DevExpress.XtraEditors.CheckEdit();
            this.panelControlRunConditions = new DevExpress.XtraEditors.PanelControl();
            this.panelControlDaily = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelDaily = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditDays = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDaily2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDaily1 = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonDayly = new DevExpress.XtraEditors.CheckEdit();
            this.panelControlHourly = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelHourly = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditHours = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlHourly2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHourly1 = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonHourly = new DevExpress.XtraEditors.CheckEdit();
            this.panelControlMinute = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelMinute = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMinute2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMinute1 = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonMinuteByMinute = new DevExpress.XtraEditors.CheckEdit();
            this.panelControlWeekly = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelWeekly = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonWeekly = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlWeekly1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWeeks = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWeekly2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditWeekDays = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControlStart = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelStartDate = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDescription)).BeginInit();
            this.panelControlDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTime)).BeginInit();
            this.panelControlTime.SuspendLayout();
            this.tableLayoutPanelTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOnce)).BeginInit();
            this.panelControlOnce.SuspendLayout();
            this.tableLayoutPanelOnce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRunConditions)).BeginInit();
            this.panelControlRunConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDaily)).BeginInit();
            this.panelControlDaily.SuspendLayout();
            this.tableLayoutPanelDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonDayly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHourly)).BeginInit();
            this.panelControlHourly.SuspendLayout();
            this.tableLayoutPanelHourly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonHourly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMinute)).BeginInit();
            this.panelControlMinute.SuspendLayout();
            this.tableLayoutPanelMinute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMinuteByMinute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWeekly)).BeginInit();
            this.panelControlWeekly.SuspendLayout();
            this.tableLayoutPanelWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonWeekly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeeks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditWeekDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStart)).BeginInit();
            this.panelControlStart.SuspendLayout();
            this.tableLayoutPanelStartDate.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl64
            // 
            this.labelControl64.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl64.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl64.LineVisible = true;
            this.labelControl64.Location = new System.Drawing.Point(0, 0);
            this.labelControl64.Name = "labelControl64";
            this.labelControl64.Size = new System.Drawing.Size(438, 34);
            this.labelControl64.TabIndex = 34;
            this.labelControl64.Text = "Ausführungszeit";
            // 
            // labelControl62
            // 
            this.labelControl62.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl62.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl62.LineVisible = true;
            this.labelControl62.Location = new System.Drawing.Point(0, 0);
            this.labelControl62.Name = "labelControl62";
            this.labelControl62.Size = new System.Drawing.Size(438, 34);
            this.labelControl62.TabIndex = 35;
            this.labelControl62.Text = "Ausführungsbedingungen";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDate.Location = new System.Drawing.Point(3, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(45, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Start am:";
            // 
            // labelControl61
            // 
            this.labelControl61.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl61.Location = new System.Drawing.Point(3, 10);
            this.labelControl61.Name = "labelControl61";
            this.labelControl61.Size = new System.Drawing.Size(38, 13);
            this.labelControl61.TabIndex = 2;
            this.labelControl61.Text = "Uhrzeit:";
            // 
            // timeEditStart
            // 
            this.timeEditStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.timeEditStart.EditValue = new System.DateTime(2007, 10, 26, 0, 0, 0, 0);
            this.timeEditStart.Location = new System.Drawing.Point(103, 7);
            this.timeEditStart.Name = "timeEditStart";
            this.timeEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditStart.Properties.DisplayFormat.FormatString = "HH:mm";
            this.timeEditStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEditStart.Properties.Mask.EditMask = "HH:mm";
            this.timeEditStart.Size = new System.Drawing.Size(332, 20);
            this.timeEditStart.TabIndex = 3;
            // 
            // dateEditStart
            // 
            this.dateEditStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateEditStart.EditValue = new System.DateTime(((long)(0)));
            this.dateEditStart.Location = new System.Drawing.Point(103, 7);
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStart.Properties.DisplayFormat.FormatString = "D";
            this.dateEditStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditStart.Properties.EditFormat.FormatString = "D";
            this.dateEditStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditStart.Properties.HighlightHolidays = false;
            this.dateEditStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dateEditStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditStart.Size = new System.Drawing.Size(332, 20);
            this.dateEditStart.TabIndex = 1;
            // 
            // panelControlDescription
            // 
            this.panelControlDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlDescription.Controls.Add(this.labelControl64);
            this.panelControlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlDescription.Location = new System.Drawing.Point(3, 3);
            this.panelControlDescription.Name = "panelControlDescription";
            this.panelControlDescription.Size = new System.Drawing.Size(438, 34);
            this.panelControlDescription.TabIndex = 42;
            // 
            // panelControlStartDate
            // 
            this.panelControlStartDate.AutoSize = true;
            this.panelControlStartDate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlStartDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlStartDate.Location = new System.Drawing.Point(0, 0);
            this.panelControlStartDate.Name = "panelControlStartDate";
            this.panelControlStartDate.Size = new System.Drawing.Size(444, 0);
            this.panelControlStartDate.TabIndex = 43;
            // 
            // panelControlTime
            // 
            this.panelControlTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlTime.Controls.Add(this.tableLayoutPanelTime);
            this.panelControlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlTime.Location = new System.Drawing.Point(3, 83);
            this.panelControlTime.Name = "panelControlTime";
            this.panelControlTime.Size = new System.Drawing.Size(438, 34);
            this.panelControlTime.TabIndex = 44;
            // 
            // tableLayoutPanelTime
            // 
            this.tableLayoutPanelTime.ColumnCount = 2;
            this.tableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTime.Controls.Add(this.timeEditStart, 1, 0);
            this.tableLayoutPanelTime.Controls.Add(this.labelControl61, 0, 0);
            this.tableLayoutPanelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTime.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTime.Name = "tableLayoutPanelTime";
            this.tableLayoutPanelTime.RowCount = 1;
            this.tableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTime.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelTime.TabIndex = 0;
            // 
            // panelControlOnce
            // 
            this.panelControlOnce.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlOnce.Controls.Add(this.tableLayoutPanelOnce);
            this.panelControlOnce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlOnce.Location = new System.Drawing.Point(3, 163);
            this.panelControlOnce.Name = "panelControlOnce";
            this.panelControlOnce.Size = new System.Drawing.Size(438, 34);
            this.panelControlOnce.TabIndex = 46;
            // 
            // tableLayoutPanelOnce
            // 
            this.tableLayoutPanelOnce.ColumnCount = 5;
            this.tableLayoutPanelOnce.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelOnce.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOnce.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOnce.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOnce.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOnce.Controls.Add(this.radioButtonOnce, 0, 0);
            this.tableLayoutPanelOnce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelOnce.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelOnce.Name = "tableLayoutPanelOnce";
            this.tableLayoutPanelOnce.RowCount = 1;
            this.tableLayoutPanelOnce.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOnce.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelOnce.TabIndex = 42;
            // 
            // radioButtonOnce
            // 
            this.radioButtonOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonOnce.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonOnce.Location = new System.Drawing.Point(3, 7);
            this.radioButtonOnce.Name = "radioButtonOnce";
            this.radioButtonOnce.Properties.Caption = "Einmal";
            this.radioButtonOnce.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonOnce.Properties.RadioGroupIndex = 0;
            this.radioButtonOnce.Size = new System.Drawing.Size(94, 19);
            this.radioButtonOnce.TabIndex = 0;
            this.radioButtonOnce.TabStop = false;
            this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.OnRadioButtonOnce_CheckedChanged);
            // 
            // panelControlRunConditions
            // 
            this.panelControlRunConditions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlRunConditions.Controls.Add(this.labelControl62);
            this.panelControlRunConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlRunConditions.Location = new System.Drawing.Point(3, 123);
            this.panelControlRunConditions.Name = "panelControlRunConditions";
            this.panelControlRunConditions.Size = new System.Drawing.Size(438, 34);
            this.panelControlRunConditions.TabIndex = 47;
            // 
            // panelControlDaily
            // 
            this.panelControlDaily.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlDaily.Controls.Add(this.tableLayoutPanelDaily);
            this.panelControlDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlDaily.Location = new System.Drawing.Point(3, 283);
            this.panelControlDaily.Name = "panelControlDaily";
            this.panelControlDaily.Size = new System.Drawing.Size(438, 34);
            this.panelControlDaily.TabIndex = 48;
            // 
            // tableLayoutPanelDaily
            // 
            this.tableLayoutPanelDaily.ColumnCount = 4;
            this.tableLayoutPanelDaily.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelDaily.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDaily.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDaily.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDaily.Controls.Add(this.spinEditDays, 2, 0);
            this.tableLayoutPanelDaily.Controls.Add(this.labelControlDaily2, 3, 0);
            this.tableLayoutPanelDaily.Controls.Add(this.labelControlDaily1, 1, 0);
            this.tableLayoutPanelDaily.Controls.Add(this.radioButtonDayly, 0, 0);
            this.tableLayoutPanelDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDaily.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDaily.Name = "tableLayoutPanelDaily";
            this.tableLayoutPanelDaily.RowCount = 1;
            this.tableLayoutPanelDaily.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDaily.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelDaily.TabIndex = 41;
            // 
            // spinEditDays
            // 
            this.spinEditDays.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinEditDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDays.Location = new System.Drawing.Point(198, 7);
            this.spinEditDays.Name = "spinEditDays";
            this.spinEditDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDays.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditDays.Properties.IsFloatValue = false;
            this.spinEditDays.Properties.Mask.EditMask = "N00";
            this.spinEditDays.Properties.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.spinEditDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEditDays.Size = new System.Drawing.Size(34, 20);
            this.spinEditDays.TabIndex = 3;
            // 
            // labelControlDaily2
            // 
            this.labelControlDaily2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlDaily2.Location = new System.Drawing.Point(238, 10);
            this.labelControlDaily2.Name = "labelControlDaily2";
            this.labelControlDaily2.Size = new System.Drawing.Size(28, 13);
            this.labelControlDaily2.TabIndex = 4;
            this.labelControlDaily2.Text = "Tage)";
            // 
            // labelControlDaily1
            // 
            this.labelControlDaily1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControlDaily1.Location = new System.Drawing.Point(103, 10);
            this.labelControlDaily1.Name = "labelControlDaily1";
            this.labelControlDaily1.Size = new System.Drawing.Size(89, 13);
            this.labelControlDaily1.TabIndex = 2;
            this.labelControlDaily1.Text = "(Wiederholung alle";
            // 
            // radioButtonDayly
            // 
            this.radioButtonDayly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDayly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonDayly.Location = new System.Drawing.Point(3, 7);
            this.radioButtonDayly.Name = "radioButtonDayly";
            this.radioButtonDayly.Properties.Caption = "Täglich";
            this.radioButtonDayly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonDayly.Properties.RadioGroupIndex = 0;
            this.radioButtonDayly.Size = new System.Drawing.Size(94, 19);
            this.radioButtonDayly.TabIndex = 1;
            this.radioButtonDayly.TabStop = false;
            this.radioButtonDayly.CheckedChanged += new System.EventHandler(this.OnRadioButtonDayly_CheckedChanged);
            // 
            // panelControlHourly
            // 
            this.panelControlHourly.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlHourly.Controls.Add(this.tableLayoutPanelHourly);
            this.panelControlHourly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlHourly.Location = new System.Drawing.Point(3, 243);
            this.panelControlHourly.Name = "panelControlHourly";
            this.panelControlHourly.Size = new System.Drawing.Size(438, 34);
            this.panelControlHourly.TabIndex = 49;
            // 
            // tableLayoutPanelHourly
            // 
            this.tableLayoutPanelHourly.ColumnCount = 4;
            this.tableLayoutPanelHourly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelHourly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHourly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHourly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHourly.Controls.Add(this.spinEditHours, 2, 0);
            this.tableLayoutPanelHourly.Controls.Add(this.labelControlHourly2, 3, 0);
            this.tableLayoutPanelHourly.Controls.Add(this.labelControlHourly1, 1, 0);
            this.tableLayoutPanelHourly.Controls.Add(this.radioButtonHourly, 0, 0);
            this.tableLayoutPanelHourly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHourly.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelHourly.Name = "tableLayoutPanelHourly";
            this.tableLayoutPanelHourly.RowCount = 1;
            this.tableLayoutPanelHourly.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHourly.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelHourly.TabIndex = 42;
            // 
            // spinEditHours
            // 
            this.spinEditHours.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinEditHours.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditHours.Location = new System.Drawing.Point(198, 7);
            this.spinEditHours.Name = "spinEditHours";
            this.spinEditHours.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditHours.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditHours.Properties.IsFloatValue = false;
            this.spinEditHours.Properties.Mask.EditMask = "N00";
            this.spinEditHours.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.spinEditHours.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditHours.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEditHours.Size = new System.Drawing.Size(34, 20);
            this.spinEditHours.TabIndex = 3;
            // 
            // labelControlHourly2
            // 
            this.labelControlHourly2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlHourly2.Location = new System.Drawing.Point(238, 10);
            this.labelControlHourly2.Name = "labelControlHourly2";
            this.labelControlHourly2.Size = new System.Drawing.Size(44, 13);
            this.labelControlHourly2.TabIndex = 4;
            this.labelControlHourly2.Text = "Stunden)";
            // 
            // labelControlHourly1
            // 
            this.labelControlHourly1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControlHourly1.Location = new System.Drawing.Point(103, 10);
            this.labelControlHourly1.Name = "labelControlHourly1";
            this.labelControlHourly1.Size = new System.Drawing.Size(89, 13);
            this.labelControlHourly1.TabIndex = 2;
            this.labelControlHourly1.Text = "(Wiederholung alle";
            // 
            // radioButtonHourly
            // 
            this.radioButtonHourly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonHourly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonHourly.Location = new System.Drawing.Point(3, 7);
            this.radioButtonHourly.Name = "radioButtonHourly";
            this.radioButtonHourly.Properties.Caption = "Stündlich";
            this.radioButtonHourly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonHourly.Properties.RadioGroupIndex = 0;
            this.radioButtonHourly.Size = new System.Drawing.Size(94, 19);
            this.radioButtonHourly.TabIndex = 1;
            this.radioButtonHourly.TabStop = false;
            this.radioButtonHourly.CheckedChanged += new System.EventHandler(this.OnRadioButtonHourly_CheckedChanged);
            // 
            // panelControlMinute
            // 
            this.panelControlMinute.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMinute.Controls.Add(this.tableLayoutPanelMinute);
            this.panelControlMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlMinute.Location = new System.Drawing.Point(3, 203);
            this.panelControlMinute.Name = "panelControlMinute";
            this.panelControlMinute.Size = new System.Drawing.Size(438, 34);
            this.panelControlMinute.TabIndex = 50;
            // 
            // tableLayoutPanelMinute
            // 
            this.tableLayoutPanelMinute.ColumnCount = 4;
            this.tableLayoutPanelMinute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMinute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMinute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMinute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMinute.Controls.Add(this.spinEditMinutes, 2, 0);
            this.tableLayoutPanelMinute.Controls.Add(this.labelControlMinute2, 3, 0);
            this.tableLayoutPanelMinute.Controls.Add(this.labelControlMinute1, 1, 0);
            this.tableLayoutPanelMinute.Controls.Add(this.radioButtonMinuteByMinute, 0, 0);
            this.tableLayoutPanelMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMinute.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMinute.Name = "tableLayoutPanelMinute";
            this.tableLayoutPanelMinute.RowCount = 1;
            this.tableLayoutPanelMinute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMinute.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelMinute.TabIndex = 42;
            // 
            // spinEditMinutes
            // 
            this.spinEditMinutes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinEditMinutes.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditMinutes.Location = new System.Drawing.Point(198, 7);
            this.spinEditMinutes.Name = "spinEditMinutes";
            this.spinEditMinutes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMinutes.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditMinutes.Properties.IsFloatValue = false;
            this.spinEditMinutes.Properties.Mask.EditMask = "N00";
            this.spinEditMinutes.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinEditMinutes.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinEditMinutes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEditMinutes.Size = new System.Drawing.Size(34, 20);
            this.spinEditMinutes.TabIndex = 3;
            // 
            // labelControlMinute2
            // 
            this.labelControlMinute2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlMinute2.Location = new System.Drawing.Point(238, 10);
            this.labelControlMinute2.Name = "labelControlMinute2";
            this.labelControlMinute2.Size = new System.Drawing.Size(42, 13);
            this.labelControlMinute2.TabIndex = 4;
            this.labelControlMinute2.Text = "Minuten)";
            // 
            // labelControlMinute1
            // 
            this.labelControlMinute1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControlMinute1.Location = new System.Drawing.Point(103, 10);
            this.labelControlMinute1.Name = "labelControlMinute1";
            this.labelControlMinute1.Size = new System.Drawing.Size(89, 13);
            this.labelControlMinute1.TabIndex = 2;
            this.labelControlMinute1.Text = "(Wiederholung alle";
            // 
            // radioButtonMinuteByMinute
            // 
            this.radioButtonMinuteByMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonMinuteByMinute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonMinuteByMinute.Location = new System.Drawing.Point(3, 7);
            this.radioButtonMinuteByMinute.Name = "radioButtonMinuteByMinute";
            this.radioButtonMinuteByMinute.Properties.Caption = "Minütlich";
            this.radioButtonMinuteByMinute.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonMinuteByMinute.Properties.RadioGroupIndex = 0;
            this.radioButtonMinuteByMinute.Size = new System.Drawing.Size(94, 19);
            this.radioButtonMinuteByMinute.TabIndex = 1;
            this.radioButtonMinuteByMinute.TabStop = false;
            this.radioButtonMinuteByMinute.CheckedChanged += new System.EventHandler(this.OnRadioButtonMinuteByMinute_CheckedChanged);
            // 
            // panelControlWeekly
            // 
            this.panelControlWeekly.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlWeekly.Controls.Add(this.tableLayoutPanelWeekly);
            this.panelControlWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlWeekly.Location = new System.Drawing.Point(3, 323);
            this.panelControlWeekly.Name = "panelControlWeekly";
            this.panelControlWeekly.Size = new System.Drawing.Size(438, 38);
            this.panelControlWeekly.TabIndex = 51;
            // 
            // tableLayoutPanelWeekly
            // 
            this.tableLayoutPanelWeekly.ColumnCount = 5;
            this.tableLayoutPanelWeekly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelWeekly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeekly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeekly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWeekly.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeekly.Controls.Add(this.radioButtonWeekly, 0, 0);
            this.tableLayoutPanelWeekly.Controls.Add(this.labelControlWeekly1, 1, 0);
            this.tableLayoutPanelWeekly.Controls.Add(this.spinEditWeeks, 2, 0);
            this.tableLayoutPanelWeekly.Controls.Add(this.labelControlWeekly2, 3, 0);
            this.tableLayoutPanelWeekly.Controls.Add(this.lookUpEditWeekDays, 4, 0);
            this.tableLayoutPanelWeekly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWeekly.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelWeekly.Name = "tableLayoutPanelWeekly";
            this.tableLayoutPanelWeekly.RowCount = 1;
            this.tableLayoutPanelWeekly.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWeekly.Size = new System.Drawing.Size(438, 38);
            this.tableLayoutPanelWeekly.TabIndex = 41;
            // 
            // radioButtonWeekly
            // 
            this.radioButtonWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonWeekly.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonWeekly.Location = new System.Drawing.Point(3, 9);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Properties.Caption = "Wöchentlich";
            this.radioButtonWeekly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioButtonWeekly.Properties.RadioGroupIndex = 0;
            this.radioButtonWeekly.Size = new System.Drawing.Size(94, 19);
            this.radioButtonWeekly.TabIndex = 5;
            this.radioButtonWeekly.TabStop = false;
            this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.OnRadioButtonWeekly_CheckedChanged);
            // 
            // labelControlWeekly1
            // 
            this.labelControlWeekly1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelControlWeekly1.Location = new System.Drawing.Point(103, 12);
            this.labelControlWeekly1.Name = "labelControlWeekly1";
            this.labelControlWeekly1.Size = new System.Drawing.Size(89, 13);
            this.labelControlWeekly1.TabIndex = 6;
            this.labelControlWeekly1.Text = "(Wiederholung alle";
            // 
            // spinEditWeeks
            // 
            this.spinEditWeeks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinEditWeeks.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditWeeks.Location = new System.Drawing.Point(198, 9);
            this.spinEditWeeks.Name = "spinEditWeeks";
            this.spinEditWeeks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditWeeks.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditWeeks.Properties.IsFloatValue = false;
            this.spinEditWeeks.Properties.Mask.EditMask = "N00";
            this.spinEditWeeks.Properties.MaxValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spinEditWeeks.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditWeeks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEditWeeks.Size = new System.Drawing.Size(34, 20);
            this.spinEditWeeks.TabIndex = 7;
            // 
            // labelControlWeekly2
            // 
            this.labelControlWeekly2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControlWeekly2.Location = new System.Drawing.Point(238, 12);
            this.labelControlWeekly2.Name = "labelControlWeekly2";
            this.labelControlWeekly2.Size = new System.Drawing.Size(56, 13);
            this.labelControlWeekly2.TabIndex = 8;
            this.labelControlWeekly2.Text = "Wochen am";
            // 
            // lookUpEditWeekDays
            // 
            this.lookUpEditWeekDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lookUpEditWeekDays.Location = new System.Drawing.Point(300, 9);
            this.lookUpEditWeekDays.Name = "lookUpEditWeekDays";
            this.lookUpEditWeekDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditWeekDays.Size = new System.Drawing.Size(135, 20);
            this.lookUpEditWeekDays.TabIndex = 9;
            // 
            // panelControlStart
            // 
            this.panelControlStart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlStart.Controls.Add(this.tableLayoutPanelStartDate);
            this.panelControlStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlStart.Location = new System.Drawing.Point(3, 43);
            this.panelControlStart.Name = "panelControlStart";
            this.panelControlStart.Size = new System.Drawing.Size(438, 34);
            this.panelControlStart.TabIndex = 45;
            // 
            // tableLayoutPanelStartDate
            // 
            this.tableLayoutPanelStartDate.ColumnCount = 2;
            this.tableLayoutPanelStartDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelStartDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStartDate.Controls.Add(this.dateEditStart, 1, 0);
            this.tableLayoutPanelStartDate.Controls.Add(this.lblDate, 0, 0);
            this.tableLayoutPanelStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStartDate.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelStartDate.Name = "tableLayoutPanelStartDate";
            this.tableLayoutPanelStartDate.RowCount = 1;
            this.tableLayoutPanelStartDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStartDate.Size = new System.Drawing.Size(438, 34);
            this.tableLayoutPanelStartDate.TabIndex = 0;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelControlDescription, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlStart, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlWeekly, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlTime, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlDaily, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlHourly, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlRunConditions, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlMinute, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.panelControlOnce, 0, 4);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 9;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(444, 364);
            this.tableLayoutPanelMain.TabIndex = 52;
            // 
            // UcScheduleTrigger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.panelControlStartDate);
            this.Name = "UcScheduleTrigger";
            this.Size = new System.Drawing.Size(444, 364);
            this.Load += new System.EventHandler(this.OnUcScheduleTrigger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDescription)).EndInit();
            this.panelControlDescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTime)).EndInit();
            this.panelControlTime.ResumeLayout(false);
            this.tableLayoutPanelTime.ResumeLayout(false);
            this.tableLayoutPanelTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOnce)).EndInit();
            this.panelControlOnce.ResumeLayout(false);
            this.tableLayoutPanelOnce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRunConditions)).EndInit();
            this.panelControlRunConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDaily)).EndInit();
            this.panelControlDaily.ResumeLayout(false);
            this.tableLayoutPanelDaily.ResumeLayout(false);
            this.tableLayoutPanelDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonDayly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHourly)).EndInit();
            this.panelControlHourly.ResumeLayout(false);
            this.tableLayoutPanelHourly.ResumeLayout(false);
            this.tableLayoutPanelHourly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonHourly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMinute)).EndInit();
            this.panelControlMinute.ResumeLayout(false);
            this.tableLayoutPanelMinute.ResumeLayout(false);
            this.tableLayoutPanelMinute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonMinuteByMinute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlWeekly)).EndInit();
            this.panelControlWeekly.ResumeLayout(false);
            this.tableLayoutPanelWeekly.ResumeLayout(false);
            this.tableLayoutPanelWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonWeekly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWeeks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditWeekDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStart)).EndInit();
            this.panelControlStart.ResumeLayout(false);
            this.tableLayoutPanelStartDate.ResumeLayout(false);
            this.tableLayoutPanelStartDate.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl64;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl labelControl61;
        private DevExpress.XtraEditors.TimeEdit timeEditStart;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PanelControl panelControlDescription;
        private DevExpress.XtraEditors.PanelControl panelControlStartDate;
        private DevExpress.XtraEditors.PanelControl panelControlTime;
        private DevExpress.XtraEditors.PanelControl panelControlOnce;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOnce;
        private DevExpress.XtraEditors.CheckEdit radioButtonOnce;
        private DevExpress.XtraEditors.PanelControl panelControlRunConditions;
        private DevExpress.XtraEditors.PanelControl panelControlDaily;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDaily;
        private DevExpress.XtraEditors.SpinEdit spinEditDays;
        private DevExpress.XtraEditors.LabelControl labelControlDaily2;
        private DevExpress.XtraEditors.LabelControl labelControlDaily1;
        private DevExpress.XtraEditors.CheckEdit radioButtonDayly;
        private DevExpress.XtraEditors.PanelControl panelControlHourly;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHourly;
        private DevExpress.XtraEditors.SpinEdit spinEditHours;
        private DevExpress.XtraEditors.LabelControl labelControlHourly2;
        private DevExpress.XtraEditors.LabelControl labelControlHourly1;
        private DevExpress.XtraEditors.CheckEdit radioButtonHourly;
        private DevExpress.XtraEditors.PanelControl panelControlMinute;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMinute;
        private DevExpress.XtraEditors.SpinEdit spinEditMinutes;
        private DevExpress.XtraEditors.LabelControl labelControlMinute2;
        private DevExpress.XtraEditors.LabelControl labelControlMinute1;
        private DevExpress.XtraEditors.CheckEdit radioButtonMinuteByMinute;
        private DevExpress.XtraEditors.PanelControl panelControlWeekly;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWeekly;
        private DevExpress.XtraEditors.CheckEdit radioButtonWeekly;
        private DevExpress.XtraEditors.LabelControl labelControlWeekly1;
        private DevExpress.XtraEditors.SpinEdit spinEditWeeks;
        private DevExpress.XtraEditors.LabelControl labelControlWeekly2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTime;
        private DevExpress.XtraEditors.PanelControl panelControlStart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStartDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditWeekDays;
    }
}
