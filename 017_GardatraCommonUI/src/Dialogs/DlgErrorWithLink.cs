/*
 * Shows an error message together with a link in a fixed tool window. The constructor builds the
 * controls and then fills the memo with the message, the hyperlink editor with the link, one label
 * with the link header and the caption with the dialog title. Layout, fonts and colours are loaded
 * from the form's resources in InitializeComponent. The single button ends the dialog with OK.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Dialog <see cref="DlgErrorWithLink"/>
	/// </summary>
	/// <remarks>Documented by Dev03, 2009-02-05</remarks>
	public class DlgErrorWithLink : XtraForm
	{
		private IContainer components;
		private PictureEdit pictureEdit1;
		private SimpleButton simpleButton1;
		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private MemoEdit memoErrorText;
		private LabelControl labelControl3;
		private HyperLinkEdit hyperLinkEdit1;

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		/// <param name="message">Meldungstext</param>
		/// <param name="link">Link</param>
		/// <param name="dialogTitel">Titel des Dialogs</param>
		/// <param name="linkHeader">Überschrift des Links</param>
		/// <remarks>Documented by Dev03, 2009-02-23</remarks>
		public DlgErrorWithLink(string message, string link, string dialogTitel, string linkHeader)
		{
			// Must run first: the controls are only created here, so the assignments below would
			// hit null fields if they came before it.
			InitializeComponent();      
			memoErrorText.Text = message;
			hyperLinkEdit1.Text = link;
			labelControl1.Text = linkHeader;
			this.Text = dialogTitel;
		}

		#region Events

		/// <summary>Closes the dialog with OK</summary>
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			// A caller using ShowDialog reads OK from this value once the form closes.
			DialogResult = DialogResult.OK;
			Dispose();
			Close();
		}

		#endregion

		#region Designer

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei
		/// </summary>
		/// <param name="disposing">true, um verwaltete Ressourcen freizugeben</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit Dispose, not on the
			// finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erzeugt die Steuerelemente des Dialogs
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DlgErrorWithLink));
			pictureEdit1 = new PictureEdit();
			simpleButton1 = new SimpleButton();
			labelControl1 = new LabelControl();
			labelControl2 = new LabelControl();
			memoErrorText = new MemoEdit();
			labelControl3 = new LabelControl();
			hyperLinkEdit1 = new HyperLinkEdit();
			((ISupportInitialize)pictureEdit1.Properties).BeginInit();
			((ISupportInitialize)memoErrorText.Properties).BeginInit();
			((ISupportInitialize)hyperLinkEdit1.Properties).BeginInit();
			SuspendLayout();
			// 
			// pictureEdit1
			// 
			pictureEdit1.EditValue = Resources.Error_Round_Red_48_n_p;
			resources.ApplyResources(pictureEdit1, "pictureEdit1");
			pictureEdit1.Name = "pictureEdit1";
			pictureEdit1.Properties.Appearance.BackColor = (Color)resources.GetObject("pictureEdit1.Properties.Appearance.BackColor");
			pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			pictureEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
			// 
			// simpleButton1
			// 
			resources.ApplyResources(simpleButton1, "simpleButton1");
			simpleButton1.Name = "simpleButton1";
			simpleButton1.Click += simpleButton1_Click;
			// 
			// labelControl1
			// 
			resources.ApplyResources(labelControl1, "labelControl1");
			labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			labelControl2.Appearance.Font = (Font)resources.GetObject("labelControl2.Appearance.Font");
			resources.ApplyResources(labelControl2, "labelControl2");
			labelControl2.Name = "labelControl2";
			// 
			// memoErrorText
			// 
			resources.ApplyResources(memoErrorText, "memoErrorText");
			memoErrorText.Name = "memoErrorText";
			memoErrorText.Properties.Appearance.BackColor = (Color)resources.GetObject("memoErrorText.Properties.Appearance.BackColor");
			memoErrorText.Properties.Appearance.Font = (Font)resources.GetObject("memoErrorText.Properties.Appearance.Font");
			memoErrorText.Properties.Appearance.Options.UseBackColor = true;
			memoErrorText.Properties.Appearance.Options.UseFont = true;
			memoErrorText.Properties.BorderStyle = BorderStyles.NoBorder;
			memoErrorText.Properties.ScrollBars = ScrollBars.None;
			// 
			// labelControl3
			// 
			resources.ApplyResources(labelControl3, "labelControl3");
			labelControl3.Name = "labelControl3";
			// 
			// hyperLinkEdit1
			// 
			resources.ApplyResources(hyperLinkEdit1, "hyperLinkEdit1");
			hyperLinkEdit1.Name = "hyperLinkEdit1";
			hyperLinkEdit1.Properties.Appearance.BackColor = (Color)resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor");
			hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
			hyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
			// 
			// DlgErrorWithLink
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(hyperLinkEdit1);
			Controls.Add(labelControl3);
			Controls.Add(memoErrorText);
			Controls.Add(labelControl2);
			Controls.Add(labelControl1);
			Controls.Add(simpleButton1);
			Controls.Add(pictureEdit1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "DlgErrorWithLink";
			((ISupportInitialize)pictureEdit1.Properties).EndInit();
			((ISupportInitialize)memoErrorText.Properties).EndInit();
			((ISupportInitialize)hyperLinkEdit1.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
