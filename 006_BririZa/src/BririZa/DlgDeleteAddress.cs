/*
 * Confirmation dialog for deleting an address. It shows the address text and, depending on the
 * constructor arguments and the active document-storage provider, up to three warning labels in a
 * table panel above the buttons. The constructor measures the address label before and after its
 * text is set, pushes the table panel down by the growth, and sizes the form from the panel's
 * current height. The same sizing runs again whenever the table panel resizes, but the _initialise
 * flag blocks it until those measurements exist. Help from the title-bar button or F1 opens the
 * topic for this assembly and form name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.DocumentManagement.Interfaces;
using ValnoRo.Help.Interfaces;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BririZa
{
	public class DlgDeleteAddress : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// These fields record the heights captured in the constructor. _dif is how far the address
		/// label grew once its text was set, and stays zero if it did not grow.
		/// </summary>
		int _tablePanelHeightOriginal;
		int _labelAddressDisplayStringOriginalHeight;
		int _heightOriginal;
		bool _initialise;
		int _labelAddressDisplayStringHeightAfterSetText;
		int _dif;

		private IContainer components;
		private SimpleButton buttonCancel;
		private SimpleButton buttonDeleteAddress;
		private LabelControl labelAddressDisplayString;
		private LabelControl labelContainsSubData;
		private LabelControl labelConainsAppointmentsOrTasks;
		private LabelControl labelDeleteMsg;
		private PictureEdit pictureQuestion;
		private LabelControl labelDmsInfo;
		private TableLayoutPanel tablePanelInfos;
		private Panel panelButtons;

		/// <summary>
		/// The appointment/task label shows for any countTasksOrAppointments above zero.
		/// </summary>
		public DlgDeleteAddress(string addressDisplayString, bool containsSubData, int countTasksOrAppointments)
		{
			_initialise = true;
			InitializeComponent();
			IDmsProviderController docManager = GardatraMain.Container.ResolveType<IDmsProviderController>();
			this._heightOriginal = this.Height;
			this._tablePanelHeightOriginal = this.tablePanelInfos.Height;
			this._labelAddressDisplayStringOriginalHeight = this.labelAddressDisplayString.Size.Height;
			this.labelAddressDisplayString.Text = addressDisplayString;
			this._labelAddressDisplayStringHeightAfterSetText = this.labelAddressDisplayString.Size.Height;
			this.labelContainsSubData.Visible = containsSubData;
			string body = this.labelContainsSubData.Text;
			this.labelContainsSubData.Text = string.Empty;
			this.labelContainsSubData.Text = body;
			// The document-storage hint shows only when the active provider's name is exactly
			// "gardatraDms".
			this.labelDmsInfo.Visible = docManager.IsDmsActive && docManager.ActiveDmsProvider != null && docManager.ActiveDmsProvider.Name == "gardatraDms";
			this.labelConainsAppointmentsOrTasks.Visible = countTasksOrAppointments > 0;
			_initialise = false;
			// Only growth is handled; a label that shrinks or keeps its height leaves _dif at
			// zero. Example: 13 pixels before and 39 after wrapping gives _dif 26, and the panel
			// moves down 26.
			if (_labelAddressDisplayStringOriginalHeight < _labelAddressDisplayStringHeightAfterSetText)
			{
				_dif = _labelAddressDisplayStringHeightAfterSetText - _labelAddressDisplayStringOriginalHeight;
				this.tablePanelInfos.Location = new Point(this.tablePanelInfos.Location.X, this.tablePanelInfos.Location.Y + _dif);
			}
			// Called directly because panel resizes from hiding labels above happened while
			// _initialise was true and were ignored.
			OnTablePanelInfos_SizeChanged(null, null);
		}

		#region Event-Handler

		/// <summary>
		/// Does nothing when no help manager is registered.
		/// </summary>
		private void CallHelp()
		{
			IGardatraHelpManager _helpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
			if (_helpManager != null)
			{
				string assemblyName = Assembly.GetAssembly(GetType()).GetName().Name;
				_helpManager.CallHelp(assemblyName, Name);
			}
		}

		/// <summary>
		/// reset the size of the form
		/// </summary>
		private void OnTablePanelInfos_SizeChanged(object sender, EventArgs e)
		{
			if (_initialise)
			{
				return;
			}
			// The form grows or shrinks by as much as the table panel has, plus the label growth.
			// Example: form 200, panel 120 originally and 90 now, _dif 15: 200 - 30 + 15 = 185.
			this.Size = new Size(this.Size.Width, _heightOriginal - (_tablePanelHeightOriginal - tablePanelInfos.Height) + _dif);
		}

		private void OnDlgDeleteAddress_Shown(object sender, EventArgs e)
		{
			// Starting focus on Cancel means an immediate Enter cancels rather than deletes.
			this.buttonCancel.Focus();
		}

		private void OnHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling skips the default question-mark cursor mode, so the click goes straight
			// to help.
			e.Cancel = true;
			CallHelp();
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CallHelp();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the controls from resources. The table panel stacks the sub-data,
		/// appointments/tasks, storage and delete messages, then the buttons, in rows 0 to 4. Its
		/// SizeChanged drives the form resizing.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgDeleteAddress));
			this.buttonCancel = new SimpleButton();
			this.buttonDeleteAddress = new SimpleButton();
			this.labelAddressDisplayString = new LabelControl();
			this.labelContainsSubData = new LabelControl();
			this.labelConainsAppointmentsOrTasks = new LabelControl();
			this.labelDeleteMsg = new LabelControl();
			this.pictureQuestion = new PictureEdit();
			this.labelDmsInfo = new LabelControl();
			this.tablePanelInfos = new TableLayoutPanel();
			this.panelButtons = new Panel();
			((ISupportInitialize)this.pictureQuestion.Properties).BeginInit();
			this.tablePanelInfos.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonDeleteAddress
			// 
			resources.ApplyResources(this.buttonDeleteAddress, "buttonDeleteAddress");
			this.buttonDeleteAddress.DialogResult = DialogResult.OK;
			this.buttonDeleteAddress.Name = "buttonDeleteAddress";
			// 
			// labelAddressDisplayString
			// 
			resources.ApplyResources(this.labelAddressDisplayString, "labelAddressDisplayString");
			this.labelAddressDisplayString.Appearance.Options.UseTextOptions = true;
			this.labelAddressDisplayString.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			this.labelAddressDisplayString.Name = "labelAddressDisplayString";
			this.labelAddressDisplayString.UseMnemonic = false;
			// 
			// labelContainsSubData
			// 
			this.labelContainsSubData.Appearance.Options.UseTextOptions = true;
			this.labelContainsSubData.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(this.labelContainsSubData, "labelContainsSubData");
			this.labelContainsSubData.Name = "labelContainsSubData";
			// 
			// labelConainsAppointmentsOrTasks
			// 
			this.labelConainsAppointmentsOrTasks.Appearance.Options.UseTextOptions = true;
			this.labelConainsAppointmentsOrTasks.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(this.labelConainsAppointmentsOrTasks, "labelConainsAppointmentsOrTasks");
			this.labelConainsAppointmentsOrTasks.Name = "labelConainsAppointmentsOrTasks";
			// 
			// labelDeleteMsg
			// 
			this.labelDeleteMsg.Appearance.Options.UseTextOptions = true;
			this.labelDeleteMsg.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(this.labelDeleteMsg, "labelDeleteMsg");
			this.labelDeleteMsg.Name = "labelDeleteMsg";
			// 
			// pictureQuestion
			// 
			this.pictureQuestion.Cursor = Cursors.Default;
			resources.ApplyResources(this.pictureQuestion, "pictureQuestion");
			this.pictureQuestion.Name = "pictureQuestion";
			this.pictureQuestion.Properties.AllowFocused = false;
			this.pictureQuestion.Properties.Appearance.BackColor = Color.Transparent;
			this.pictureQuestion.Properties.Appearance.Options.UseBackColor = true;
			this.pictureQuestion.Properties.BorderStyle = BorderStyles.NoBorder;
			this.pictureQuestion.Properties.PictureAlignment = ContentAlignment.TopLeft;
			this.pictureQuestion.Properties.ReadOnly = true;
			this.pictureQuestion.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
			this.pictureQuestion.Properties.ShowMenu = false;
			// 
			// labelDmsInfo
			// 
			this.labelDmsInfo.Appearance.Options.UseTextOptions = true;
			this.labelDmsInfo.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources(this.labelDmsInfo, "labelDmsInfo");
			this.labelDmsInfo.Name = "labelDmsInfo";
			// 
			// tablePanelInfos
			// 
			resources.ApplyResources(this.tablePanelInfos, "tablePanelInfos");
			this.tablePanelInfos.Controls.Add(this.labelContainsSubData, 0, 0);
			this.tablePanelInfos.Controls.Add(this.labelDmsInfo, 0, 2);
			this.tablePanelInfos.Controls.Add(this.labelConainsAppointmentsOrTasks, 0, 1);
			this.tablePanelInfos.Controls.Add(this.labelDeleteMsg, 0, 3);
			this.tablePanelInfos.Controls.Add(this.panelButtons, 0, 4);
			this.tablePanelInfos.Name = "tablePanelInfos";
			this.tablePanelInfos.SizeChanged += new EventHandler(this.OnTablePanelInfos_SizeChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonDeleteAddress);
			this.panelButtons.Controls.Add(this.buttonCancel);
			resources.ApplyResources(this.panelButtons, "panelButtons");
			this.panelButtons.Name = "panelButtons";
			// 
			// DlgDeleteAddress
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tablePanelInfos);
			this.Controls.Add(this.pictureQuestion);
			this.Controls.Add(this.labelAddressDisplayString);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgDeleteAddress";
			this.HelpButtonClicked += new CancelEventHandler(this.OnHelpButtonClicked);
			this.Shown += new EventHandler(this.OnDlgDeleteAddress_Shown);
			this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
			((ISupportInitialize)this.pictureQuestion.Properties).EndInit();
			this.tablePanelInfos.ResumeLayout(false);
			this.tablePanelInfos.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
