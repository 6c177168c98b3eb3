/*
 * A fixed-size dialog without maximize or minimize buttons, centred on its parent and titled as a
 * login prompt, that shows resource-loaded text containing a link. Clicking the label opens the
 * Placetel OAuth login URL. PlacetelViewCommands shows it when an upload or sync throws
 * MissingPlacetelLoginException.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Renbetec.GardatraPlacetel.Views
{
    public class PlacetelLoginNotification : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public PlacetelLoginNotification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is wired to the label's Click event rather than LinkClicked, so a click anywhere on
        /// the label, not only inside its link area, hands the login URL to Process.Start.
        /// </summary>
        private void LblText_Click(object sender, EventArgs e)
        {
            Process.Start(Renbetec.GardatraPlacetel.Common.BusinessLogic.PlacetelUrls.RenbetecPlacetelOAuthLoginUrl);
        }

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

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PlacetelLoginNotification));
            this.LblText = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // LblText
            // 
            this.LblText.AutoSize = true;
            this.LblText.LinkArea = new System.Windows.Forms.LinkArea(133, 4);
            this.LblText.Location = new System.Drawing.Point(12, 9);
            this.LblText.Name = "LblText";
            this.LblText.Size = new System.Drawing.Size(313, 138);
            this.LblText.TabIndex = 0;
            this.LblText.TabStop = true;
            this.LblText.Text = resources.GetString("LblText.Text");
            this.LblText.UseCompatibleTextRendering = true;
            this.LblText.Click += new System.EventHandler(this.LblText_Click);
            // 
            // PlacetelLoginNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 161);
            this.Controls.Add(this.LblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlacetelLoginNotification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anmeldung erforderlich";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel LblText;
    }
}
