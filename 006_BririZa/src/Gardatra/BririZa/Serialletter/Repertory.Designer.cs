namespace Gardatra.BririZa.Serialletter
{
    partial class Repertory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Repertory));
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.Adressauswahl = new DevExpress.XtraEditors.LabelControl();
            this._cbArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this._cbFormatName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._cbArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbFormatName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // Adressauswahl
            // 
            this.Adressauswahl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("Adressauswahl.Appearance.Font")));
            resources.ApplyResources(this.Adressauswahl, "Adressauswahl");
            this.Adressauswahl.LineVisible = true;
            this.Adressauswahl.Name = "Adressauswahl";
            // 
            // _cbArea
            // 
            resources.ApplyResources(this._cbArea, "_cbArea");
            this._cbArea.Name = "_cbArea";
            this._cbArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_cbArea.Properties.Buttons"))))});
            this._cbArea.Properties.DropDownRows = 20;
            this._cbArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._cbArea.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // _cbFormatName
            // 
            resources.ApplyResources(this._cbFormatName, "_cbFormatName");
            this._cbFormatName.Name = "_cbFormatName";
            this._cbFormatName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_cbFormatName.Properties.Buttons"))))});
            this._cbFormatName.Properties.DropDownRows = 20;
            this._cbFormatName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._cbFormatName.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // Repertory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this._cbFormatName);
            this.Controls.Add(this._cbArea);
            this.Controls.Add(this.Adressauswahl);
            this.Controls.Add(this.labelControl8);
            this.Name = "Repertory";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this._cbArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbFormatName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl Adressauswahl;
        private DevExpress.XtraEditors.ComboBoxEdit _cbArea;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit _cbFormatName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
