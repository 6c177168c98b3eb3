/*
 * Modal prompt for a configuration name. OK runs OnButtonOK_Click, which checks the trimmed text
 * for emptiness and against the names passed in, and closes the form with DialogResult.OK only
 * when both checks pass. Cancel closes through the button's own DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Formats
{
	/// <summary>
	/// Asks for the name of a format configuration. The name must not be empty and must not be one
	/// of the names already in use.
	/// </summary>
	public class ConfigurationNameDialog : XtraForm
	{
		private readonly List<string> _existingNames;
		private LabelControl labelName;
		private TextEdit textName;
		private SimpleButton buttonOK;
		private SimpleButton buttonCancel;

		public ConfigurationNameDialog(IEnumerable<string> existingNames)
		{
			// A null sequence counts as no existing names. ToList takes a snapshot, so names added
			// to the caller's collection later are not checked.
			_existingNames = existingNames?.ToList() ?? new List<string>();
			InitializeComponent();
		}

		/// <summary>
		/// The name entered, without leading and trailing blanks.
		/// </summary>
		public string ConfigurationName
		{
			get { return textName.Text.Trim(); }
			set { textName.Text = value; }
		}

		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			string name = ConfigurationName;
			if (string.IsNullOrEmpty(name))
			{
				XtraMessageBox.Show(this, "Bitte geben Sie einen Namen ein.", GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The comparison ignores case, so "Standard" is refused when "STANDARD" exists.
			if (_existingNames.Any(existing => string.Equals(existing, name, StringComparison.OrdinalIgnoreCase)))
			{
				XtraMessageBox.Show(this, "Dieser Name ist bereits vergeben.", GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			labelName = new LabelControl();
			textName = new TextEdit();
			buttonOK = new SimpleButton();
			buttonCancel = new SimpleButton();
			SuspendLayout();
			labelName.Location = new Point(12, 15);
			labelName.Text = "Name:";
			textName.Location = new Point(60, 12);
			textName.Size = new Size(250, 20);
			buttonOK.Location = new Point(154, 45);
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonOK.Click += OnButtonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(235, 45);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Abbrechen";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(322, 80);
			Controls.Add(labelName);
			Controls.Add(textName);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Konfiguration";
			ResumeLayout(false);
		}
	}
}
