namespace Gardatra.BririZa.Serialletter
{
    partial class Files
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Files));
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            _rbDoc = new DevExpress.XtraEditors.CheckEdit();
            _rbNewDoc = new DevExpress.XtraEditors.CheckEdit();
            _cbTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
            _ofDialog = new System.Windows.Forms.OpenFileDialog();
            lbTemplate = new DevExpress.XtraEditors.HyperLinkEdit();
            _tbFile = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)_rbDoc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rbNewDoc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_cbTemplate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lbTemplate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_tbFile.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl4
            // 
            labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl8.Appearance.Font");
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Name = "labelControl8";
            // 
            // _rbDoc
            // 
            resources.ApplyResources(_rbDoc, "_rbDoc");
            _rbDoc.Name = "_rbDoc";
            _rbDoc.Properties.Caption = resources.GetString("_rbDoc.Properties.Caption");
            _rbDoc.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            _rbDoc.Properties.RadioGroupIndex = 0;
            _rbDoc.TabStop = false;
            _rbDoc.CheckedChanged += OnCheckedChanged;
            // 
            // _rbNewDoc
            // 
            resources.ApplyResources(_rbNewDoc, "_rbNewDoc");
            _rbNewDoc.Name = "_rbNewDoc";
            _rbNewDoc.Properties.Caption = resources.GetString("_rbNewDoc.Properties.Caption");
            _rbNewDoc.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            _rbNewDoc.Properties.RadioGroupIndex = 0;
            _rbNewDoc.TabStop = false;
            _rbNewDoc.CheckedChanged += OnCheckedChanged;
            // 
            // _cbTemplate
            // 
            resources.ApplyResources(_cbTemplate, "_cbTemplate");
            _cbTemplate.Name = "_cbTemplate";
            _cbTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_cbTemplate.Properties.Buttons")) });
            _cbTemplate.Properties.DropDownRows = 20;
            _cbTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _cbTemplate.SelectedIndexChanged += OnSelectedIndexChanged;
            // 
            // _ofDialog
            // 
            _ofDialog.DefaultExt = "doc";
            resources.ApplyResources(_ofDialog, "_ofDialog");
            // 
            // lbTemplate
            // 
            resources.ApplyResources(lbTemplate, "lbTemplate");
            lbTemplate.Name = "lbTemplate";
            lbTemplate.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("lbTemplate.Properties.Appearance.BackColor");
            lbTemplate.Properties.Appearance.Options.UseBackColor = true;
            lbTemplate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lbTemplate.OpenLink += OnLbTemplate_OpenLink;
            // 
            // _tbFile
            // 
            resources.ApplyResources(_tbFile, "_tbFile");
            _tbFile.Name = "_tbFile";
            _tbFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            _tbFile.ButtonClick += OnButtonClick;
            // 
            // Files
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_tbFile);
            Controls.Add(lbTemplate);
            Controls.Add(_cbTemplate);
            Controls.Add(_rbDoc);
            Controls.Add(_rbNewDoc);
            Controls.Add(labelControl4);
            Controls.Add(labelControl8);
            Name = "Files";
            Load += OnLoad;
            ((System.ComponentModel.ISupportInitialize)_rbDoc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rbNewDoc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_cbTemplate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lbTemplate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_tbFile.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit _rbDoc;
        private DevExpress.XtraEditors.CheckEdit _rbNewDoc;
        private DevExpress.XtraEditors.ComboBoxEdit _cbTemplate;
        private System.Windows.Forms.OpenFileDialog _ofDialog;
        private DevExpress.XtraEditors.HyperLinkEdit lbTemplate;
        private DevExpress.XtraEditors.ButtonEdit _tbFile;
    }
}
