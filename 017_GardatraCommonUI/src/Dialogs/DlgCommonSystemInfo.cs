/*
 * Shows an information text with an optional link and a check box for hiding the dialog in future.
 * The caller sets InfoText and HyperLink before showing it and reads HideDialog afterwards.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Gardatra.CommonUI.Dialogs
{
    public partial class DlgCommonSystemInfo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Text im Steuerelement
        /// </summary>
        public string InfoText { get; set; }

        /// <summary>
        /// Angezeigte URL im Dialog
        /// </summary>
        public string HyperLink { get; set; }

        /// <summary>
        /// Schließen des Dialogs per Check-Box?
        /// </summary>
        public bool HideDialog { get; set; }

        public DlgCommonSystemInfo()
        {
            InitializeComponent();
        }

        private void OnHyperlinkWdbClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HyperLink))
            {
                hyperlinkWdb.LinkVisited = true;
                Process.Start(HyperLink);
            }
        }

        /// <summary>
        /// Copied on every close, so HideDialog reflects the check box however the dialog was
        /// closed.
        /// </summary>
        private void OnDlgCommonSystemInfoClosing(object sender, FormClosingEventArgs e)
        {
            HideDialog = chkHideDialog.Checked;
        }

        private void OnDlgCommonSystemInfoLoad(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(InfoText))
            {
                infoText.Text = InfoText;
            }
            // Without a URL the link label is hidden, so its click handler cannot run.
            if (string.IsNullOrEmpty(HyperLink))
            {
                hyperlinkWdb.Visible = false;
            }
        }
    }
}
