/*
 * Shows a value in a memo editor for editing. Above it, a text-less ButtonEdit carries copies of
 * the caller's editor buttons. Clicking one of those buttons asks the caller's callback for a
 * string and puts it at the caret. The caller reads MemoValue after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Edits a long field value. The editor buttons of the calling cell (all but the one that
	/// opened this dialog) stand above the text and insert what the caller's callback returns at
	/// the caret.
	/// </summary>
	public class DlgEditMemo : XtraForm
	{
		private const string ACTION_EDITMEMO = "ACTION_EDITMEMO";

		private readonly MappingFieldDefinition _mappingFieldDefinition;
		private readonly Func<ButtonEdit, ButtonPressedEventArgs, MappingFieldDefinition, string> _getContextValue;
		private ButtonEdit buttonEditActions;
		private MemoEdit memoValue;
		private SimpleButton buttonOK;
		private SimpleButton buttonCancel;

		public DlgEditMemo(string value, EditorButtonCollection buttons, MappingFieldDefinition mappingFieldDefinition,
			Func<ButtonEdit, ButtonPressedEventArgs, MappingFieldDefinition, string> getContextValue)
		{
			_mappingFieldDefinition = mappingFieldDefinition;
			_getContextValue = getContextValue;
			InitializeComponent();
			memoValue.Text = value;
			if (buttons != null)
			{
				foreach (EditorButton button in buttons)
				{
					// Skips the button tagged ACTION_EDITMEMO. Each copy keeps only Kind, Tag,
					// ToolTip and Image, so the callback must tell buttons apart by Tag.
					if (!ACTION_EDITMEMO.Equals(button.Tag))
					{
						buttonEditActions.Properties.Buttons.Add(new EditorButton(button.Kind) { Tag = button.Tag, ToolTip = button.ToolTip, Image = button.Image });
					}
				}
			}
		}

		/// <summary>
		/// The edited text.
		/// </summary>
		public string MemoValue => memoValue.Text;

		private void OnButtonEditActions_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Nothing is inserted when there is no callback or when it returns null or an empty
			// string.
			string insert = _getContextValue?.Invoke(buttonEditActions, e, _mappingFieldDefinition);
			if (!string.IsNullOrEmpty(insert))
			{
				// Assigning SelectedText inserts at the caret and replaces any selected text.
				memoValue.SelectedText = insert;
			}
		}

		private void InitializeComponent()
		{
			buttonEditActions = new ButtonEdit();
			memoValue = new MemoEdit();
			buttonOK = new SimpleButton();
			buttonCancel = new SimpleButton();
			SuspendLayout();
			buttonEditActions.Location = new Point(12, 12);
			buttonEditActions.Size = new Size(460, 20);
			buttonEditActions.Properties.Buttons.Clear();
			buttonEditActions.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			buttonEditActions.ButtonClick += OnButtonEditActions_ButtonClick;
			memoValue.Location = new Point(12, 40);
			memoValue.Size = new Size(460, 250);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(316, 300);
			buttonOK.Size = new Size(75, 23);
			buttonOK.Text = "OK";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(397, 300);
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.Text = "Abbrechen";
			CancelButton = buttonCancel;
			ClientSize = new Size(484, 335);
			Controls.Add(buttonEditActions);
			Controls.Add(memoValue);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
