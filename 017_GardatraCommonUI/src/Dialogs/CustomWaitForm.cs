/*
 * A borderless wait form with two labels, a caption and a description, which start with default
 * texts. Each setter override calls the base WaitForm first and then copies the text into its own
 * label.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Wait form shown through SplashScreenManager while a long database action runs; caption and
	/// description are set by the caller.
	/// </summary>
	public class CustomWaitForm : WaitForm
	{
		private LabelControl labelCaption;
		private LabelControl labelDescription;

		public CustomWaitForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The label is updated after the base call so the visible text matches what was set.
		/// </summary>
		public override void SetCaption(string caption)
		{
			base.SetCaption(caption);
			labelCaption.Text = caption;
		}

		public override void SetDescription(string description)
		{
			base.SetDescription(description);
			labelDescription.Text = description;
		}

		private void InitializeComponent()
		{
			labelCaption = new LabelControl();
			labelDescription = new LabelControl();
			SuspendLayout();
			labelCaption.Location = new Point(12, 12);
			labelCaption.Text = "Bitte warten";
			labelDescription.Location = new Point(12, 36);
			labelDescription.Text = "Wird geladen...";
			ClientSize = new Size(260, 66);
			Controls.Add(labelCaption);
			Controls.Add(labelDescription);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
	}
}
