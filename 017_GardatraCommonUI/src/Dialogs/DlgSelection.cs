using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Help;
using ValnoRo.Help.Interfaces;
using DevExpress.XtraEditors;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>
	/// Class DlgSelection
	/// </summary>
	/// <remarks>Documented by Dev05, 2008-08-27</remarks>
	public class DlgSelection : XtraForm
	{
		/// <summary>
		/// Testfeld der Instanz
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private readonly List<object> _dataSource;

		/// <summary>
		/// Dialogtyp
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private readonly string _dialogTyp;

		/// <summary>
		/// Dialogueüberschrift
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private readonly string _dlgCaption;

		/// <summary>
		/// Dialogtext
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private readonly string _dlgText;

		/// <summary>
		/// Selektiertes Item
		/// </summary>
		/// <remarks>Documented by Dev05, 2009-05-25</remarks>
		private object _selectedItem;

		private IContainer components;
		private SimpleButton buttonCancel;
		private SimpleButton buttonOK;
		private ListBoxControl listBoxDataItems;
		private LabelControl lbText;

		/// <summary>
		/// Ausgewähltes Item
		/// </summary>
		/// <remarks>Documented by Dev05, 2009-05-25</remarks>
		public object SelectedItem { get { return _selectedItem; } }

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="dialogTyp">Dialogtyp</param>
		/// <param name="dlgCaption">Dialogueüberschrift</param>
		/// <param name="dlgText">Dialogtext</param>
		/// <param name="dataSource">List TestItems</param>
		/// <remarks>Documented by Dev04, 2008-11-05</remarks>
		public DlgSelection(string dialogTyp, string dlgCaption, string dlgText, List<object> dataSource)
		{
			InitializeComponent();

			// Only stored here. Caption, text and items are applied in the Load handler, after the
			// resource values set by InitializeComponent.
			_dialogTyp = dialogTyp;
			_dataSource = dataSource;
			_dlgCaption = dlgCaption;
			_dlgText = dlgText;
		}

		#region Hilfe

		/// <summary>
		/// Hilfe aufrufen
		/// </summary>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private void CallHelp()
		{
			var gardatraHelpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
			// The help topic is the form name plus the dialog type, so each caller's dialogTyp
			// selects its own topic.
			gardatraHelpManager?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Name + _dialogTyp);
		}

		/// <summary>
		/// Hilfe anzeigen über Klick auf Hilfebutton rechts oben des Dialogs
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e"> CancelEventArgs</param>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the default "?" help mode, so the click opens the help topic
			// instead.
			e.Cancel = true;
			CallHelp();
		}

		/// <summary>
		/// Hilfe anzeigen über F1
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="hlpevent">HelpEventArgs</param>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CallHelp();
		}

		/// <summary>
		/// Button Cancel geklickt
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private void OnButtonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		} // OnButtonCancel_Click

		/// <summary>
		/// Button OK geklickt
		/// </summary>
		/// <param name="sender">Object sender</param>
		/// <param name="e">EventArgs e</param>
		/// <remarks>Documented by Dev05, 2008-08-27</remarks>
		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			// Captured before closing, because the list is gone afterwards. A double-click on the
			// list also runs this handler. buttonOK has no designer DialogResult, so OK is set
			// here.
			_selectedItem = listBoxDataItems.SelectedValue;
			DialogResult = DialogResult.OK;
			Close();
		} // OnButtonOK_Click

		/// <summary>
		/// Beim Laden des Dialogs
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		/// <remarks>Documented by Dev04, 2008-11-05</remarks>
		private void OnDlgUserAttribute_Load(object sender, EventArgs e)
		{
			Text = _dlgCaption;
			lbText.Text = _dlgText;

			// A null data source leaves the list empty instead of failing.
			if (_dataSource != null)
			{
				// add the columns to the list box
				foreach (var o in _dataSource)
				{
					listBoxDataItems.Items.Add(o);
				}
			}
		}

		#endregion

		#region Designer

		/// <summary>
		/// Gibt die verwendeten Ressourcen frei
		/// </summary>
		/// <param name="disposing">true, um verwaltete Ressourcen freizugeben</param>
		protected override void Dispose(bool disposing)
		{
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
			var resources = new ComponentResourceManager(typeof(DlgSelection));
			buttonCancel = new SimpleButton();
			buttonOK = new SimpleButton();
			listBoxDataItems = new ListBoxControl();
			lbText = new LabelControl();
			((ISupportInitialize)listBoxDataItems).BeginInit();
			SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Click += OnButtonCancel_Click;
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Name = "buttonOK";
			buttonOK.Click += OnButtonOK_Click;
			// 
			// listBoxDataItems
			// 
			resources.ApplyResources(listBoxDataItems, "listBoxDataItems");
			listBoxDataItems.Cursor = Cursors.Default;
			listBoxDataItems.Name = "listBoxDataItems";
			listBoxDataItems.DoubleClick += OnButtonOK_Click;
			// 
			// lbText
			// 
			resources.ApplyResources(lbText, "lbText");
			lbText.Name = "lbText";
			// 
			// DlgSelection
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(lbText);
			Controls.Add(listBoxDataItems);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgSelection";
			ShowInTaskbar = false;
			HelpButtonClicked += OnHelpButtonClicked;
			Load += OnDlgUserAttribute_Load;
			HelpRequested += OnHelpRequested;
			((ISupportInitialize)listBoxDataItems).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
