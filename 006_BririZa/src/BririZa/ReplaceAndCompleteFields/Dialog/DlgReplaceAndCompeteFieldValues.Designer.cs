namespace BririZa.ReplaceAndCompleteFields.Dialog
{
	partial class DlgReplaceAndCompeteFieldValues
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReplaceAndCompeteFieldValues));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.gcAdressSelection = new DevExpress.XtraEditors.GroupControl();
			this.ucRelationRoutesControl1 = new Gardatra.CommonUI.RelationRoutes.UcRelationRoutesControl();
			this.lbRoutes = new DevExpress.XtraEditors.LabelControl();
			this.lookUpFilter = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.rgAdressSelection = new DevExpress.XtraEditors.RadioGroup();
			this.lbFilter = new DevExpress.XtraEditors.LabelControl();
			this.gcChangeFieldValue = new DevExpress.XtraEditors.GroupControl();
			this.rbCompleteFieldValuesOnEnd = new DevExpress.XtraEditors.CheckEdit();
			this.rbCompleteFieldValuesOnBegin = new DevExpress.XtraEditors.CheckEdit();
			this.rbReplacePartialyMatchingFieldValues = new DevExpress.XtraEditors.CheckEdit();
			this.rbReplaceExactlyMatchingFieldValues = new DevExpress.XtraEditors.CheckEdit();
			this.rbReplaceAllEmptyFieldValues = new DevExpress.XtraEditors.CheckEdit();
			this.rbReplaceAllFieldValueCompletly = new DevExpress.XtraEditors.CheckEdit();
			this.cbReplaceOnlyFirstMatch = new DevExpress.XtraEditors.CheckEdit();
			this.teOldFieldValueToPartReplace = new DevExpress.XtraEditors.TextEdit();
			this.teOldFieldValueToCompleteReplace = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.lookUpFieldToChange = new DevExpress.XtraEditors.LookUpEdit();
			this.lookUpTable = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.teNewFieldValue = new DevExpress.XtraEditors.TextEdit();
			this.btnInsertField = new DevExpress.XtraEditors.SimpleButton();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.listBoxFields = new DevExpress.XtraEditors.ListBoxControl();
			this.meNewFieldValue = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.gcAdressSelection)).BeginInit();
			this.gcAdressSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFilter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgAdressSelection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcChangeFieldValue)).BeginInit();
			this.gcChangeFieldValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbCompleteFieldValuesOnEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbCompleteFieldValuesOnBegin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplacePartialyMatchingFieldValues.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceExactlyMatchingFieldValues.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceAllEmptyFieldValues.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceAllFieldValueCompletly.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReplaceOnlyFirstMatch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teOldFieldValueToPartReplace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teOldFieldValueToCompleteReplace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFieldToChange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpTable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teNewFieldValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meNewFieldValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// gcAdressSelection
			// 
			resources.ApplyResources(this.gcAdressSelection, "gcAdressSelection");
			this.gcAdressSelection.Controls.Add(this.ucRelationRoutesControl1);
			this.gcAdressSelection.Controls.Add(this.lbRoutes);
			this.gcAdressSelection.Controls.Add(this.lookUpFilter);
			this.gcAdressSelection.Controls.Add(this.labelControl3);
			this.gcAdressSelection.Controls.Add(this.rgAdressSelection);
			this.gcAdressSelection.Controls.Add(this.lbFilter);
			this.gcAdressSelection.Name = "gcAdressSelection";
			// 
			// ucRelationRoutesControl1
			// 
			resources.ApplyResources(this.ucRelationRoutesControl1, "ucRelationRoutesControl1");
			this.ucRelationRoutesControl1.Name = "ucRelationRoutesControl1";
			this.ucRelationRoutesControl1.ShowAllInfo = false;
			this.ucRelationRoutesControl1.ShowOnlyDirectRoutes = false;
			this.ucRelationRoutesControl1.ShowOnlySuperIdRoutes = false;
			// 
			// lbRoutes
			// 
			resources.ApplyResources(this.lbRoutes, "lbRoutes");
			this.lbRoutes.Name = "lbRoutes";
			// 
			// lookUpFilter
			// 
			resources.ApplyResources(this.lookUpFilter, "lookUpFilter");
			this.lookUpFilter.Name = "lookUpFilter";
			this.lookUpFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpFilter.Properties.Buttons"))))});
			this.lookUpFilter.Properties.DropDownRows = 20;
			this.lookUpFilter.Properties.NullText = resources.GetString("lookUpFilter.Properties.NullText");
			this.lookUpFilter.Properties.ShowFooter = false;
			this.lookUpFilter.Properties.ShowHeader = false;
			this.lookUpFilter.Properties.ShowLines = false;
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// rgAdressSelection
			// 
			resources.ApplyResources(this.rgAdressSelection, "rgAdressSelection");
			this.rgAdressSelection.Name = "rgAdressSelection";
			this.rgAdressSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgAdressSelection.Properties.Appearance.Options.UseBackColor = true;
			this.rgAdressSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgAdressSelection.Properties.Columns = 1;
			this.rgAdressSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgAdressSelection.Properties.Items"), resources.GetString("rgAdressSelection.Properties.Items1")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgAdressSelection.Properties.Items2"), resources.GetString("rgAdressSelection.Properties.Items3")),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rgAdressSelection.Properties.Items4"), resources.GetString("rgAdressSelection.Properties.Items5"))});
			// 
			// lbFilter
			// 
			resources.ApplyResources(this.lbFilter, "lbFilter");
			this.lbFilter.Name = "lbFilter";
			// 
			// gcChangeFieldValue
			// 
			resources.ApplyResources(this.gcChangeFieldValue, "gcChangeFieldValue");
			this.gcChangeFieldValue.Controls.Add(this.rbCompleteFieldValuesOnEnd);
			this.gcChangeFieldValue.Controls.Add(this.rbCompleteFieldValuesOnBegin);
			this.gcChangeFieldValue.Controls.Add(this.rbReplacePartialyMatchingFieldValues);
			this.gcChangeFieldValue.Controls.Add(this.rbReplaceExactlyMatchingFieldValues);
			this.gcChangeFieldValue.Controls.Add(this.rbReplaceAllEmptyFieldValues);
			this.gcChangeFieldValue.Controls.Add(this.rbReplaceAllFieldValueCompletly);
			this.gcChangeFieldValue.Controls.Add(this.cbReplaceOnlyFirstMatch);
			this.gcChangeFieldValue.Controls.Add(this.teOldFieldValueToPartReplace);
			this.gcChangeFieldValue.Controls.Add(this.teOldFieldValueToCompleteReplace);
			this.gcChangeFieldValue.Name = "gcChangeFieldValue";
			// 
			// rbCompleteFieldValuesOnEnd
			// 
			resources.ApplyResources(this.rbCompleteFieldValuesOnEnd, "rbCompleteFieldValuesOnEnd");
			this.rbCompleteFieldValuesOnEnd.Name = "rbCompleteFieldValuesOnEnd";
			this.rbCompleteFieldValuesOnEnd.Properties.Caption = resources.GetString("rbCompleteFieldValuesOnEnd.Properties.Caption");
			this.rbCompleteFieldValuesOnEnd.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbCompleteFieldValuesOnEnd.Properties.RadioGroupIndex = 1;
			this.rbCompleteFieldValuesOnEnd.Properties.ValueChecked = 5;
			this.rbCompleteFieldValuesOnEnd.Properties.ValueUnchecked = -1;
			this.rbCompleteFieldValuesOnEnd.TabStop = false;
			this.rbCompleteFieldValuesOnEnd.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// rbCompleteFieldValuesOnBegin
			// 
			resources.ApplyResources(this.rbCompleteFieldValuesOnBegin, "rbCompleteFieldValuesOnBegin");
			this.rbCompleteFieldValuesOnBegin.Name = "rbCompleteFieldValuesOnBegin";
			this.rbCompleteFieldValuesOnBegin.Properties.Caption = resources.GetString("rbCompleteFieldValuesOnBegin.Properties.Caption");
			this.rbCompleteFieldValuesOnBegin.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbCompleteFieldValuesOnBegin.Properties.RadioGroupIndex = 1;
			this.rbCompleteFieldValuesOnBegin.Properties.ValueChecked = 4;
			this.rbCompleteFieldValuesOnBegin.Properties.ValueUnchecked = -1;
			this.rbCompleteFieldValuesOnBegin.TabStop = false;
			this.rbCompleteFieldValuesOnBegin.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// rbReplacePartialyMatchingFieldValues
			// 
			resources.ApplyResources(this.rbReplacePartialyMatchingFieldValues, "rbReplacePartialyMatchingFieldValues");
			this.rbReplacePartialyMatchingFieldValues.Name = "rbReplacePartialyMatchingFieldValues";
			this.rbReplacePartialyMatchingFieldValues.Properties.Caption = resources.GetString("rbReplacePartialyMatchingFieldValues.Properties.Caption");
			this.rbReplacePartialyMatchingFieldValues.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbReplacePartialyMatchingFieldValues.Properties.RadioGroupIndex = 1;
			this.rbReplacePartialyMatchingFieldValues.Properties.ValueChecked = 3;
			this.rbReplacePartialyMatchingFieldValues.Properties.ValueUnchecked = -1;
			this.rbReplacePartialyMatchingFieldValues.TabStop = false;
			this.rbReplacePartialyMatchingFieldValues.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// rbReplaceExactlyMatchingFieldValues
			// 
			resources.ApplyResources(this.rbReplaceExactlyMatchingFieldValues, "rbReplaceExactlyMatchingFieldValues");
			this.rbReplaceExactlyMatchingFieldValues.Name = "rbReplaceExactlyMatchingFieldValues";
			this.rbReplaceExactlyMatchingFieldValues.Properties.Caption = resources.GetString("rbReplaceExactlyMatchingFieldValues.Properties.Caption");
			this.rbReplaceExactlyMatchingFieldValues.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbReplaceExactlyMatchingFieldValues.Properties.RadioGroupIndex = 1;
			this.rbReplaceExactlyMatchingFieldValues.Properties.ValueChecked = 2;
			this.rbReplaceExactlyMatchingFieldValues.Properties.ValueUnchecked = -1;
			this.rbReplaceExactlyMatchingFieldValues.TabStop = false;
			this.rbReplaceExactlyMatchingFieldValues.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// rbReplaceAllEmptyFieldValues
			// 
			resources.ApplyResources(this.rbReplaceAllEmptyFieldValues, "rbReplaceAllEmptyFieldValues");
			this.rbReplaceAllEmptyFieldValues.Name = "rbReplaceAllEmptyFieldValues";
			this.rbReplaceAllEmptyFieldValues.Properties.Caption = resources.GetString("rbReplaceAllEmptyFieldValues.Properties.Caption");
			this.rbReplaceAllEmptyFieldValues.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbReplaceAllEmptyFieldValues.Properties.RadioGroupIndex = 1;
			this.rbReplaceAllEmptyFieldValues.Properties.ValueChecked = 1;
			this.rbReplaceAllEmptyFieldValues.Properties.ValueUnchecked = -1;
			this.rbReplaceAllEmptyFieldValues.TabStop = false;
			this.rbReplaceAllEmptyFieldValues.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// rbReplaceAllFieldValueCompletly
			// 
			resources.ApplyResources(this.rbReplaceAllFieldValueCompletly, "rbReplaceAllFieldValueCompletly");
			this.rbReplaceAllFieldValueCompletly.Name = "rbReplaceAllFieldValueCompletly";
			this.rbReplaceAllFieldValueCompletly.Properties.Caption = resources.GetString("rbReplaceAllFieldValueCompletly.Properties.Caption");
			this.rbReplaceAllFieldValueCompletly.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
			this.rbReplaceAllFieldValueCompletly.Properties.RadioGroupIndex = 1;
			this.rbReplaceAllFieldValueCompletly.Properties.ValueChecked = 0;
			this.rbReplaceAllFieldValueCompletly.Properties.ValueUnchecked = -1;
			this.rbReplaceAllFieldValueCompletly.TabStop = false;
			this.rbReplaceAllFieldValueCompletly.CheckedChanged += new System.EventHandler(this.ReplaceOrCompleteOption_CheckedChanged);
			// 
			// cbReplaceOnlyFirstMatch
			// 
			resources.ApplyResources(this.cbReplaceOnlyFirstMatch, "cbReplaceOnlyFirstMatch");
			this.cbReplaceOnlyFirstMatch.Name = "cbReplaceOnlyFirstMatch";
			this.cbReplaceOnlyFirstMatch.Properties.Appearance.Options.UseTextOptions = true;
			this.cbReplaceOnlyFirstMatch.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.cbReplaceOnlyFirstMatch.Properties.Caption = resources.GetString("cbReplaceOnlyFirstMatch.Properties.Caption");
			// 
			// teOldFieldValueToPartReplace
			// 
			resources.ApplyResources(this.teOldFieldValueToPartReplace, "teOldFieldValueToPartReplace");
			this.teOldFieldValueToPartReplace.Name = "teOldFieldValueToPartReplace";
			this.teOldFieldValueToPartReplace.Properties.NullValuePrompt = resources.GetString("teOldFieldValueToPartReplace.Properties.NullValuePrompt");
			this.teOldFieldValueToPartReplace.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teOldFieldValueToPartReplace.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// teOldFieldValueToCompleteReplace
			// 
			resources.ApplyResources(this.teOldFieldValueToCompleteReplace, "teOldFieldValueToCompleteReplace");
			this.teOldFieldValueToCompleteReplace.Name = "teOldFieldValueToCompleteReplace";
			this.teOldFieldValueToCompleteReplace.Properties.NullValuePrompt = resources.GetString("teOldFieldValueToCompleteReplace.Properties.NullValuePrompt");
			this.teOldFieldValueToCompleteReplace.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teOldFieldValueToCompleteReplace.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.OnBtnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.OnBtnCancel_Click);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.lookUpFieldToChange);
			this.groupControl1.Controls.Add(this.lookUpTable);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.labelControl2);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// lookUpFieldToChange
			// 
			resources.ApplyResources(this.lookUpFieldToChange, "lookUpFieldToChange");
			this.lookUpFieldToChange.Name = "lookUpFieldToChange";
			this.lookUpFieldToChange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpFieldToChange.Properties.Buttons"))))});
			this.lookUpFieldToChange.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpFieldToChange.Properties.Columns"), resources.GetString("lookUpFieldToChange.Properties.Columns1"), ((int)(resources.GetObject("lookUpFieldToChange.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lookUpFieldToChange.Properties.Columns3"))), resources.GetString("lookUpFieldToChange.Properties.Columns4"), ((bool)(resources.GetObject("lookUpFieldToChange.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lookUpFieldToChange.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lookUpFieldToChange.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lookUpFieldToChange.Properties.Columns8"))))});
			this.lookUpFieldToChange.Properties.DisplayMember = "DisplayName";
			this.lookUpFieldToChange.Properties.DropDownRows = 20;
			this.lookUpFieldToChange.Properties.NullText = resources.GetString("lookUpFieldToChange.Properties.NullText");
			this.lookUpFieldToChange.Properties.ShowFooter = false;
			this.lookUpFieldToChange.Properties.ShowHeader = false;
			this.lookUpFieldToChange.Properties.ShowLines = false;
			// 
			// lookUpTable
			// 
			resources.ApplyResources(this.lookUpTable, "lookUpTable");
			this.lookUpTable.Name = "lookUpTable";
			this.lookUpTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpTable.Properties.Buttons"))))});
			this.lookUpTable.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpTable.Properties.Columns"), resources.GetString("lookUpTable.Properties.Columns1"), ((int)(resources.GetObject("lookUpTable.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lookUpTable.Properties.Columns3"))), resources.GetString("lookUpTable.Properties.Columns4"), ((bool)(resources.GetObject("lookUpTable.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lookUpTable.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lookUpTable.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lookUpTable.Properties.Columns8"))))});
			this.lookUpTable.Properties.DisplayMember = "DisplayName";
			this.lookUpTable.Properties.DropDownRows = 20;
			this.lookUpTable.Properties.NullText = resources.GetString("lookUpTable.Properties.NullText");
			this.lookUpTable.Properties.ShowFooter = false;
			this.lookUpTable.Properties.ShowHeader = false;
			this.lookUpTable.Properties.ShowLines = false;
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.AutoEllipsis = true;
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// teNewFieldValue
			// 
			resources.ApplyResources(this.teNewFieldValue, "teNewFieldValue");
			this.teNewFieldValue.Name = "teNewFieldValue";
			this.teNewFieldValue.Properties.NullValuePrompt = resources.GetString("teNewFieldValue.Properties.NullValuePrompt");
			this.teNewFieldValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teNewFieldValue.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// btnInsertField
			// 
			resources.ApplyResources(this.btnInsertField, "btnInsertField");
			this.btnInsertField.Name = "btnInsertField";
			this.btnInsertField.Click += new System.EventHandler(this.OnBtnInsertField_Click);
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEdit1.EditValue = global::BririZa.Properties.Resources.information;
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.ReadOnly = true;
			this.pictureEdit1.Properties.ShowMenu = false;
			// 
			// listBoxFields
			// 
			resources.ApplyResources(this.listBoxFields, "listBoxFields");
			this.listBoxFields.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxFields.Name = "listBoxFields";
			this.listBoxFields.DoubleClick += new System.EventHandler(this.OnListBoxFields_DoubleClick);
			// 
			// meNewFieldValue
			// 
			resources.ApplyResources(this.meNewFieldValue, "meNewFieldValue");
			this.meNewFieldValue.Name = "meNewFieldValue";
			this.meNewFieldValue.Properties.NullValuePrompt = resources.GetString("meNewFieldValue.Properties.NullValuePrompt");
			this.meNewFieldValue.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("meNewFieldValue.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.labelControl6);
			this.groupControl2.Controls.Add(this.meNewFieldValue);
			this.groupControl2.Controls.Add(this.listBoxFields);
			this.groupControl2.Controls.Add(this.pictureEdit1);
			this.groupControl2.Controls.Add(this.btnInsertField);
			this.groupControl2.Controls.Add(this.teNewFieldValue);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.labelControl7);
			this.groupControl2.Name = "groupControl2";
			// 
			// DlgReplaceAndCompeteFieldValues
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gcChangeFieldValue);
			this.Controls.Add(this.gcAdressSelection);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgReplaceAndCompeteFieldValues";
			this.ShowIcon = false;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnDlgReplacAndCompeteFieldValues_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnDlgReplaceAndCompeteFieldValues_FormClosing);
			this.Load += new System.EventHandler(this.OnDlgReplacAndCompeteFieldValues_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnDlgReplacAndCompeteFieldValues_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.gcAdressSelection)).EndInit();
			this.gcAdressSelection.ResumeLayout(false);
			this.gcAdressSelection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFilter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgAdressSelection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcChangeFieldValue)).EndInit();
			this.gcChangeFieldValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rbCompleteFieldValuesOnEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbCompleteFieldValuesOnBegin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplacePartialyMatchingFieldValues.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceExactlyMatchingFieldValues.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceAllEmptyFieldValues.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReplaceAllFieldValueCompletly.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbReplaceOnlyFirstMatch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teOldFieldValueToPartReplace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teOldFieldValueToCompleteReplace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpFieldToChange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpTable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teNewFieldValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meNewFieldValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl gcAdressSelection;
		private DevExpress.XtraEditors.GroupControl gcChangeFieldValue;
		private DevExpress.XtraEditors.RadioGroup rgAdressSelection;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lbFilter;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit teOldFieldValueToCompleteReplace;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit teOldFieldValueToPartReplace;
		private DevExpress.XtraEditors.LookUpEdit lookUpFilter;
		private DevExpress.XtraEditors.LookUpEdit lookUpFieldToChange;
		private DevExpress.XtraEditors.LookUpEdit lookUpTable;
		private Gardatra.CommonUI.RelationRoutes.UcRelationRoutesControl ucRelationRoutesControl1;
		private DevExpress.XtraEditors.LabelControl lbRoutes;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit teNewFieldValue;
		private DevExpress.XtraEditors.SimpleButton btnInsertField;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.ListBoxControl listBoxFields;
		private DevExpress.XtraEditors.MemoEdit meNewFieldValue;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.CheckEdit cbReplaceOnlyFirstMatch;
		private DevExpress.XtraEditors.CheckEdit rbReplaceAllFieldValueCompletly;
		private DevExpress.XtraEditors.CheckEdit rbReplaceAllEmptyFieldValues;
		private DevExpress.XtraEditors.CheckEdit rbReplaceExactlyMatchingFieldValues;
		private DevExpress.XtraEditors.CheckEdit rbReplacePartialyMatchingFieldValues;
		private DevExpress.XtraEditors.CheckEdit rbCompleteFieldValuesOnBegin;
		private DevExpress.XtraEditors.CheckEdit rbCompleteFieldValuesOnEnd;
	}
}
