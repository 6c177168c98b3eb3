/*
 * Modal list of all links of one address, built around an AdrLinkView that does the actual go-to,
 * edit, delete and query work. Each button and the matching context-menu item share one handler.
 * Go-to and query also close the dialog, because they move the user elsewhere. Edit and delete
 * leave it open.
 */
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;
using Gardatra.Resource;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Gardatra.BririZa.AdressLinks;

public class DlgAdrLinks : XtraForm
{
	private ImageList imageList1;

	private Label labelCurrAdr;

	private SimpleButton OkBtn;

	private SimpleButton GotoBtn;

	private SimpleButton ModifyBtn;

	private SimpleButton RemoveBtn;

	private SimpleButton QueryBtn;

	private ContextMenu contextMenuAdrLinks;

	private MenuItem menuItem1;

	private MenuItem menuItem2;

	private MenuItem menuItem3;

	private MenuItem menuItem4;

	private AdrLinkView apAdrLinkView1;

	/// <summary>
	/// Layout code. Menu items 1 to 4 reuse the go-to, modify, remove and query handlers, and OkBtn
	/// serves as both accept and cancel button, so Enter and Escape both close the dialog.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgAdrLinks));
		this.labelCurrAdr = new Label();
		this.imageList1 = new ImageList();
		this.contextMenuAdrLinks = new ContextMenu();
		this.menuItem1 = new MenuItem();
		this.menuItem2 = new MenuItem();
		this.menuItem3 = new MenuItem();
		this.menuItem4 = new MenuItem();
		this.OkBtn = new SimpleButton();
		this.GotoBtn = new SimpleButton();
		this.ModifyBtn = new SimpleButton();
		this.RemoveBtn = new SimpleButton();
		this.QueryBtn = new SimpleButton();
		this.apAdrLinkView1 = new BririZa.AdressLinks.AdrLinkView();
		SuspendLayout();
		resources.ApplyResources(this.labelCurrAdr, "labelCurrAdr");
		this.labelCurrAdr.Name = "labelCurrAdr";
		this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "");
		this.imageList1.Images.SetKeyName(1, "");
		this.contextMenuAdrLinks.MenuItems.AddRange(new MenuItem[4] { this.menuItem1, this.menuItem2, this.menuItem3, this.menuItem4 });
		this.menuItem1.Index = 0;
		resources.ApplyResources(this.menuItem1, "menuItem1");
		this.menuItem1.Click += new System.EventHandler(GotoBtn_Click);
		this.menuItem2.Index = 1;
		resources.ApplyResources(this.menuItem2, "menuItem2");
		this.menuItem2.Click += new System.EventHandler(ModifyBtn_Click);
		this.menuItem3.Index = 2;
		resources.ApplyResources(this.menuItem3, "menuItem3");
		this.menuItem3.Click += new System.EventHandler(RemoveBtn_Click);
		this.menuItem4.Index = 3;
		resources.ApplyResources(this.menuItem4, "menuItem4");
		this.menuItem4.Click += new System.EventHandler(QueryBtn_Click);
		resources.ApplyResources(this.OkBtn, "OkBtn");
		this.OkBtn.DialogResult = DialogResult.OK;
		this.OkBtn.Name = "OkBtn";
		resources.ApplyResources(this.GotoBtn, "GotoBtn");
		this.GotoBtn.CausesValidation = false;
		this.GotoBtn.Name = "GotoBtn";
		this.GotoBtn.Click += new System.EventHandler(GotoBtn_Click);
		resources.ApplyResources(this.ModifyBtn, "ModifyBtn");
		this.ModifyBtn.Name = "ModifyBtn";
		this.ModifyBtn.Click += new System.EventHandler(ModifyBtn_Click);
		resources.ApplyResources(this.RemoveBtn, "RemoveBtn");
		this.RemoveBtn.Name = "RemoveBtn";
		this.RemoveBtn.Click += new System.EventHandler(RemoveBtn_Click);
		resources.ApplyResources(this.QueryBtn, "QueryBtn");
		this.QueryBtn.Name = "QueryBtn";
		this.QueryBtn.Click += new System.EventHandler(QueryBtn_Click);
		resources.ApplyResources(this.apAdrLinkView1, "apAdrLinkView1");
		this.apAdrLinkView1.Name = "apAdrLinkView1";
		this.apAdrLinkView1.StartFromDlg = true;
		this.AcceptButton = this.OkBtn;
		resources.ApplyResources(this, "$this");
		base.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.OkBtn;
		base.Controls.Add(this.apAdrLinkView1);
		base.Controls.Add(this.QueryBtn);
		base.Controls.Add(this.RemoveBtn);
		base.Controls.Add(this.ModifyBtn);
		base.Controls.Add(this.GotoBtn);
		base.Controls.Add(this.OkBtn);
		base.Controls.Add(this.labelCurrAdr);
		base.HelpButton = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "DlgAdrLinks";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}

	/// <summary>
	/// A null address leaves the view without an address id and the label empty.
	/// </summary>
	public DlgAdrLinks(Address address)
	{
		InitializeComponent();
		if (address != null)
		{
			apAdrLinkView1.AdressID = address.ID;
			// The address is reloaded before its text is read, so the label shows current stored
			// values.
			address.Reload();
			labelCurrAdr.Text = address.ToString();
		}
	}

	private void GotoBtn_Click(object sender, System.EventArgs e)
	{
		apAdrLinkView1.GotoLink();
		// Setting DialogResult closes the modal dialog once the view has moved to the link target.
		base.DialogResult = DialogResult.Cancel;
	}

	private void ModifyBtn_Click(object sender, System.EventArgs e)
	{
		apAdrLinkView1.EditLink();
	}

	private void RemoveBtn_Click(object sender, System.EventArgs e)
	{
		apAdrLinkView1.DeleteLinks();
	}

	private void QueryBtn_Click(object sender, System.EventArgs e)
	{
		apAdrLinkView1.ShowQueryDialog();
		base.DialogResult = DialogResult.Cancel;
	}
}
