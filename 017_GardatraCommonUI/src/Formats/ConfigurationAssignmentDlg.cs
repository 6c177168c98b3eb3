/*
 * Lists every user as a checkable entry. On OK, it passes the short names of the checked users and
 * the configuration's Id to the format configuration settings for this format type and
 * serial-letter flag. Cancel closes the dialog without writing anything.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.FormatManager.BusinessObjects;
using ValnoRo.FormatManager.Types;
using ValnoRo.SystemInfo;
using ValnoRo.UserManagement;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Formats
{
	/// <summary>
	/// Assigns a saved format configuration to the users checked in the list.
	/// </summary>
	public class ConfigurationAssignmentDlg : XtraForm
	{
		private readonly FormatConfiguration _configuration;
		private readonly FormatType _formatType;
		private readonly bool _isSerialLetter;
		private LabelControl labelDescription;
		private CheckedListBox listUsers;
		private SimpleButton buttonOK;
		private SimpleButton buttonCancel;

		public ConfigurationAssignmentDlg(FormatConfiguration configuration, FormatType formatType, bool isSerialLetter)
		{
			_configuration = configuration;
			_formatType = formatType;
			_isSerialLetter = isSerialLetter;
			InitializeComponent();
			labelDescription.Text = string.Format("Konfiguration \"{0}\" zuordnen an:", configuration.Name);
			foreach (IPrincipalUser user in GardatraMain.Container.ResolveType<IUserManagement>().Users)
			{
				listUsers.Items.Add(new UserItem(user));
			}
		}

		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			string[] shortNames = listUsers.CheckedItems.Cast<UserItem>().Select(item => item.User.Shortname).ToArray();
			// Nothing is written when no user is checked or the configuration has no Id. The
			// dialog still closes with OK in both cases.
			if (shortNames.Length > 0 && _configuration.Id.HasValue)
			{
				var settings = GardatraMain.Container.ResolveType<IConfigManager>().GetFormatConfigurationSettings(_formatType, _isSerialLetter);
				settings.SetUserConfiguration(shortNames, _configuration.Id.Value);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private class UserItem
		{
			public UserItem(IPrincipalUser user)
			{
				User = user;
			}

			public IPrincipalUser User { get; }

			public override string ToString()
			{
				// Shows the long name, or the short name when the long name is empty.
				return string.IsNullOrEmpty(User.Longname) ? User.Shortname : User.Longname;
			}
		}

		private void InitializeComponent()
		{
			labelDescription = new LabelControl();
			listUsers = new CheckedListBox();
			buttonOK = new SimpleButton();
			buttonCancel = new SimpleButton();
			SuspendLayout();
			labelDescription.Location = new Point(12, 12);
			listUsers.CheckOnClick = true;
			listUsers.Location = new Point(12, 35);
			listUsers.Size = new Size(300, 250);
			buttonOK.Location = new Point(156, 295);
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonOK.Click += OnButtonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(237, 295);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Abbrechen";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(324, 330);
			Controls.Add(labelDescription);
			Controls.Add(listUsers);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Konfiguration zuordnen";
			ResumeLayout(false);
		}
	}
}
