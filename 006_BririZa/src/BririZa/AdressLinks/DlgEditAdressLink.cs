/*
 * Dialog that creates or edits a link between two addresses, or links one address with all
 * addresses of a query. One of the three Init overloads must run before the form loads. Each one
 * sets the unit of work and either the link being edited or the queried address. OnLoad fills the
 * list of link names and shows both sides. The swap button flips the direction. OnOkClick checks
 * the name, then either hands the query case to the link manager or commits the nested unit of
 * work and then the default one.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Gardatra.BririZa;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Utilities;
using Gardatra.UserControlLib.UserControls;
using SettingsScope = ValnoRo.Settings.SettingsScope;
using DevExpress.XtraEditors;

namespace BririZa.AdressLinks
{
	public class DlgEditAdressLink : XtraHelpForm
	{
		/// <summary>
		/// In query mode this is the address's own session; otherwise it is a nested unit of work,
		/// so nothing edited here is saved until OK commits it.
		/// </summary>
		private DevExpress.Xpo.UnitOfWork _Uow;
		/// <summary>
		/// Only used in query mode: true puts the queried address on the source side and the
		/// query's addresses on the destination side.
		/// </summary>
		private bool _IsAddressSourceFromQuery;
		private Address _QueryAddress;
		private AddressLink _AddressLink;
		private SpellCheckerHelper _spellCheckerHelper;

		private IContainer components;
		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private LabelControl labelControl3;
		private ComboBoxEdit comboBoxEdit1;
		private LabelControl labelControl4;
		private SimpleButton btnOK;
		private SimpleButton btnTauschen;
		private SimpleButton btnCancel;
		private LabelControl labelControl5;
		private MemoEdit memoEdit;

		public DlgEditAdressLink()
		{
			InitializeComponent();
			if(DesignMode) return;
			FormPositionHelper.RestorePostionFromRegistry(this, true, true, FormStartPosition.Manual);
			_spellCheckerHelper = new SpellCheckerHelper(memoEdit);
			_spellCheckerHelper.Enable = true;
			_spellCheckerHelper.AsyncInit();
		}

		#region Initialisieren

		/// <summary>
		/// Query mode: no AddressLink object is built here, and no nested unit of work is opened.
		/// </summary>
		public void Init(Address dest)
		{
			dest.Reload();
			_Uow = (DevExpress.Xpo.UnitOfWork)dest.Session;
			_QueryAddress = dest;
			_IsAddressSourceFromQuery = true;
		}

		/// <summary>
		/// Reloads both addresses and their link collections, so the duplicate check in OnOkClick
		/// sees current data. The new link then gets the nested copies of both addresses.
		/// </summary>
		public void Init(Address source, Address dest)
		{
			source.LinksDestination.Reload();
			source.LinksSource.Reload();
			source.Reload();
			dest.LinksDestination.Reload();
			dest.LinksSource.Reload();
			dest.Reload();
			_Uow = ((DevExpress.Xpo.UnitOfWork)source.Session).BeginNestedUnitOfWork();
			_AddressLink = new AddressLink(_Uow);
			_AddressLink.SourceAddress = ((DevExpress.Xpo.NestedUnitOfWork)_Uow).GetNestedObject<Address>(source);
			_AddressLink.DestinationAddress = ((DevExpress.Xpo.NestedUnitOfWork)_Uow).GetNestedObject<Address>(dest);
		}

		/// <summary>
		/// Works on the nested copy, so closing with Cancel leaves the original link unchanged as
		/// long as nothing is committed.
		/// </summary>
		public void Init(AddressLink adddressLink)
		{
			_Uow = ((DevExpress.Xpo.UnitOfWork)adddressLink.Session).BeginNestedUnitOfWork();
			_AddressLink = ((DevExpress.Xpo.NestedUnitOfWork)_Uow).GetNestedObject<AddressLink>(adddressLink);
		}

		#endregion

		#region Events

		private void OnLoad(object sender, EventArgs e)
		{
			if(DesignMode) return;
			// Without a prior Init call the dialog stays empty.
			if(_AddressLink == null && _QueryAddress == null) return;
			try
			{
				ShowAddresses();

				comboBoxEdit1.Properties.Items.AddRange(new DevExpress.Xpo.XPCollection<AddressLinkName>(_Uow, null,
					new DevExpress.Xpo.SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending)));
				if(_AddressLink != null)
				{
					comboBoxEdit1.SelectedItem = _AddressLink.LinkName;
					memoEdit.Text = _AddressLink.Notes;
				}
				var c = GardatraMain.Container.ResolveType<ISettings>();
				bool AllowAddLinks = true;
				// The flag starts as true, so typing new link names stays allowed unless the
				// setting turns it off; then only listed names can be picked.
				c.ReadValue(SettingsScope.User, "AdressLinks", "AllowAddLinks", ref AllowAddLinks);
				if(!AllowAddLinks)
					comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			}
			catch(Exception ex)
			{
				GardatraMain.Logger.Error("Error in DlgEditAdressLink_Load", ex);
			}
		}

		private void ShowAddresses()
		{
			if(_QueryAddress == null)
			{
				labelControl1.Text = _AddressLink.SourceAddress.ToString();
				// Doubling the ampersand makes the label show it literally instead of taking it as
				// a mnemonic prefix.
				labelControl1.Text = labelControl1.Text.Replace("&", "&&");
				labelControl2.Text = _AddressLink.DestinationAddress.ToString();
				labelControl2.Text = labelControl2.Text.Replace("&", "&&");
			}
			else
			{
				labelControl1.Text = (_IsAddressSourceFromQuery == true ? _QueryAddress.ToString() : Properties.Resources.QueriedAddressen);
				labelControl1.Text = labelControl1.Text.Replace("&", "&&");
				labelControl2.Text = (_IsAddressSourceFromQuery == false ? _QueryAddress.ToString() : Properties.Resources.QueriedAddressen);
				labelControl2.Text = labelControl2.Text.Replace("&", "&&");
			}
		}

		private void OnTauschenClick(object sender, EventArgs e)
		{
			// For a concrete link the two address objects are swapped; in query mode only the
			// direction flag changes.
			if(_QueryAddress == null)
			{
				if(_AddressLink != null)
				{
					var a = _AddressLink.SourceAddress;
					_AddressLink.SourceAddress = _AddressLink.DestinationAddress;
					_AddressLink.DestinationAddress = a;
				}
			}
			else
				_IsAddressSourceFromQuery = !_IsAddressSourceFromQuery;
			ShowAddresses();
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			(GardatraMain.Container.ResolveType<IDatabaseController>() as IDatabaseControllerIntern).ResetDataLayerCache("ADDRESSLINKS");
			// Accepts either a listed AddressLinkName or non-empty typed text; otherwise it warns,
			// focuses the box and keeps the dialog open.
			if(!(comboBoxEdit1.EditValue is AddressLinkName))
				if(String.IsNullOrEmpty(comboBoxEdit1.EditValue as String))
				{
					comboBoxEdit1.Focus();
					DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Resources.NoReasonIsSelected, Properties.Resources.SWarningCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			if(_QueryAddress != null)
			{
				IAddressLinkManager alm = GardatraMain.Container.ResolveType<IAddressLinkManager>();
				alm.AutoCommit = true;
				alm.Bind(_QueryAddress);
				alm.AddLinkToQuery(alm.FindLinkName(comboBoxEdit1.Text, true), _IsAddressSourceFromQuery, memoEdit.Text);
			}
			else
			{
				if(!(comboBoxEdit1.EditValue is AddressLinkName))
				{
					// Typed text is trimmed and looked up by exact Name, so " Partner " matches
					// "Partner". If no match exists, a new AddressLinkName is created in the same
					// unit of work and is committed together with the link.
					string name = comboBoxEdit1.EditValue.ToString();
					name = name.Trim();
					AddressLinkName nn = (AddressLinkName)_Uow.FindObject(typeof(AddressLinkName),
						DevExpress.Data.Filtering.CriteriaOperator.Parse("Name=?", name));
					if(nn == null)
					{
						nn = new AddressLinkName(_Uow);
						nn.Name = name;
					}
					_AddressLink.LinkName = nn;
				}
				else
					_AddressLink.LinkName = (AddressLinkName)comboBoxEdit1.EditValue;
				_AddressLink.Notes = memoEdit.Text;
				// A second link with the same source, destination and name stops the save before
				// any commit, and the dialog stays open.
				foreach(var a in _AddressLink.SourceAddress.LinksSource)
					if(a != _AddressLink)
						if(a.DestinationAddress == _AddressLink.DestinationAddress)
							if(a.LinkName == _AddressLink.LinkName)
							{
								DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Resources.AdrLinkExists, Properties.Resources.MSG_BOX_CAP,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
								return;
							}
				// The nested changes are handed to the parent first; only the following commit of
				// the default unit of work writes them on.
				_Uow.CommitChanges();
				GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
			}
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;
		}
		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			// Null-conditional because the helper is only created outside design mode.
			_spellCheckerHelper?.UnRegister();
		}

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgEditAdressLink));
			this.labelControl1 = new LabelControl();
			this.labelControl2 = new LabelControl();
			this.labelControl3 = new LabelControl();
			this.comboBoxEdit1 = new ComboBoxEdit();
			this.labelControl4 = new LabelControl();
			this.btnOK = new SimpleButton();
			this.btnTauschen = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.labelControl5 = new LabelControl();
			this.memoEdit = new MemoEdit();
			((ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// comboBoxEdit1
			// 
			resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
			this.comboBoxEdit1.Properties.DropDownRows = 20;
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.OnOkClick);
			// 
			// btnTauschen
			// 
			resources.ApplyResources(this.btnTauschen, "btnTauschen");
			this.btnTauschen.Name = "btnTauschen";
			this.btnTauschen.Click += new EventHandler(this.OnTauschenClick);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// memoEdit
			// 
			resources.ApplyResources(this.memoEdit, "memoEdit");
			this.memoEdit.Name = "memoEdit";
			// 
			// DlgEditAdressLink
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.memoEdit);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnTauschen);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.HelpButton = true;
			this.IconOptions.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgEditAdressLink";
			this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
			this.Load += new EventHandler(this.OnLoad);
			((ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((ISupportInitialize)(this.memoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
