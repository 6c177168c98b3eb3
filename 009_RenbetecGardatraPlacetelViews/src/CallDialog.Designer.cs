namespace Renbetec.GardatraPlacetel.Views
{
    partial class CallDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton NummerWählenSimpleButton;
        private DevExpress.XtraEditors.SimpleButton ClearSimpleButton;
        private DevExpress.XtraEditors.TextEdit NummerTextEdit;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            NummerTextEdit = new DevExpress.XtraEditors.TextEdit();
            ClearSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            NummerWählenSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)NummerTextEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // NummerTextEdit
            // 
            NummerTextEdit.Location = new System.Drawing.Point(34, 36);
            NummerTextEdit.Name = "NummerTextEdit";
            NummerTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            NummerTextEdit.Properties.Appearance.Options.UseFont = true;
            NummerTextEdit.Size = new System.Drawing.Size(247, 24);
            NummerTextEdit.TabIndex = 0;
            // 
            // ClearSimpleButton
            // 
            ClearSimpleButton.ImageOptions.Image = Properties.Resources.delete_16;
            ClearSimpleButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            ClearSimpleButton.Location = new System.Drawing.Point(287, 35);
            ClearSimpleButton.Name = "ClearSimpleButton";
            ClearSimpleButton.Size = new System.Drawing.Size(72, 25);
            ClearSimpleButton.TabIndex = 1;
            ClearSimpleButton.Text = "Löschen";
            ClearSimpleButton.Click += ClearSimpleButton_Click;
            // 
            // NummerWählenSimpleButton
            // 
            NummerWählenSimpleButton.ImageOptions.Image = Properties.Resources.phone_pick_up_24;
            NummerWählenSimpleButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            NummerWählenSimpleButton.Location = new System.Drawing.Point(34, 77);
            NummerWählenSimpleButton.Name = "NummerWählenSimpleButton";
            NummerWählenSimpleButton.Size = new System.Drawing.Size(325, 40);
            NummerWählenSimpleButton.TabIndex = 2;
            NummerWählenSimpleButton.Text = "wählen";
            NummerWählenSimpleButton.Click += NummerWählenSimpleButton_Click;
            // 
            // CallDialog
            // 
            AcceptButton = NummerWählenSimpleButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(399, 148);
            Controls.Add(NummerTextEdit);
            Controls.Add(ClearSimpleButton);
            Controls.Add(NummerWählenSimpleButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CallDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Nummer Wählen";
            ((System.ComponentModel.ISupportInitialize)NummerTextEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
