using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.TableTemplates;
using ValnoRo.UserManagement;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Lets the user pick a user attribute. Content is the text given to the dialog followed by
	/// the chosen attribute in its logical form $LOGICALNAME$.
	/// </summary>
	public class DlgUserAttribute : XtraForm
	{
		private readonly string _content;
		private readonly List<UserAttributeReturn> _attributes;
		private ListBoxControl listAttributes;
		private SimpleButton buttonOK;
		private SimpleButton buttonCancel;

		public DlgUserAttribute(string content)
		{
			_content = content ?? string.Empty;
			_attributes = GetUserAttributes();
			InitializeComponent();
			foreach (UserAttributeReturn attribute in _attributes)
			{
				listAttributes.Items.Add(attribute);
			}
		}

		/// <summary>
		/// The text with the chosen attribute appended; the given text alone before OK.
		/// </summary>
		public string Content { get; private set; }

		/// <summary>
		/// Every user attribute definition, shown by its caption and written as $LOGICALNAME$.
		/// </summary>
		public static List<UserAttributeReturn> GetUserAttributes()
		{
			return GardatraMain.Container.ResolveType<IUserManagement>().GetUserAttributeDefinitions()
				.Select(attribute => new UserAttributeReturn(attribute.Caption, "$" + attribute.LogicalName + "$", GeneralAPFieldType.Text))
				.ToList();
		}

		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			var attribute = listAttributes.SelectedItem as UserAttributeReturn;
			if (attribute == null)
			{
				return;
			}
			Content = _content + attribute.Attribute;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			Content = _content;
			listAttributes = new ListBoxControl();
			buttonOK = new SimpleButton();
			buttonCancel = new SimpleButton();
			SuspendLayout();
			listAttributes.Location = new Point(12, 12);
			listAttributes.Size = new Size(300, 250);
			listAttributes.DoubleClick += OnButtonOK_Click;
			buttonOK.Location = new Point(156, 272);
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonOK.Click += OnButtonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(237, 272);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Abbrechen";
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(324, 307);
			Controls.Add(listAttributes);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Benutzerattribut";
			ResumeLayout(false);
		}
	}
}
