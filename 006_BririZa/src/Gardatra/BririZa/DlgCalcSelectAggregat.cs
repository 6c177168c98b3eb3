/*
 * Modal picker that lists aggregate function names passed in by the caller, each beside a
 * localized description, and reports the chosen name through SelectedFunction. The Load handler
 * fills the list and preselects the first row. Either the OK button or a double-click copies the
 * selected row's first column into SelectedFunction, and the double-click also closes the dialog
 * with OK. Window messages go to HelpManager first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo;
using Gardatra.APUtil;
using Properties = BririZa.Properties;

namespace Gardatra.BririZa
{
	/// <summary>
	/// Zusammenfassung für DlgCalcSelectAggregat.
	/// </summary>
	public class DlgCalcSelectAggregat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button BtOk;
		private System.Windows.Forms.Button BTCancel;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colFunction;
		private System.Windows.Forms.ColumnHeader colDescription;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Names shown in the first column; set by the constructor and read only in the Load
		/// handler, so they must be supplied before the form is shown.
		/// </summary>
		private string[] ValueList = null;
		/// <summary>
		/// Stays null unless a row was selected when OK was clicked or a row was double-clicked.
		/// </summary>
		public string SelectedFunction = null;
		protected override void WndProc(ref Message m)
		{
			if (HelpManager.WndProc(ref m, this) == false)
				base.WndProc(ref m);
		}

		public DlgCalcSelectAggregat(string[] valueList)
		{
			//
			// Erforderlich für die Unterstützung des Windows Forms-Designers
			//
			InitializeComponent();

			ValueList = valueList;
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCalcSelectAggregat));
            this.BtOk = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colFunction = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // BtOk
            // 
            this.BtOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.BtOk, "BtOk");
            this.BtOk.Name = "BtOk";
            this.BtOk.Click += new System.EventHandler(this.BtOk_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.BTCancel, "BTCancel");
            this.BTCancel.Name = "BTCancel";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFunction,
            this.colDescription});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // colFunction
            // 
            resources.ApplyResources(this.colFunction, "colFunction");
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // DlgCalcSelectAggregat
            // 
            this.AcceptButton = this.BtOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BtOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCalcSelectAggregat";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DlgCalcSelectAggregat_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void DlgCalcSelectAggregat_Load(object sender, System.EventArgs e)
		{
			// Only the five case-sensitive keys below get a description; any other value is listed
			// with an empty description column, while "description_Sum" for example gets
			// Resources.description_Sum.
			foreach (string val in ValueList)
			{
				string desc = string.Empty;
				if (string.Compare(val, "description_Avg") == 0) 
				{
					desc = Properties.Resources.description_Avg;
				} 
				else if (string.Compare(val, "description_Count") == 0) 
				{
					desc = Properties.Resources.description_Count;
				}
				else if (string.Compare(val, "description_Max") == 0) 
				{
					desc = Properties.Resources.description_Max;
				}
				else if (string.Compare(val, "description_Min") == 0) 
				{
					desc = Properties.Resources.description_Min;
				}
				else if (string.Compare(val, "description_Sum") == 0) 
				{
					desc = Properties.Resources.description_Sum;
				}

				ListViewItem lvi = new ListViewItem
					(new string[] { val, desc});
				listView1.Items.Add(lvi);
			}
			// Item 0 is selected unconditionally, so ValueList must hold at least one entry;
			// focusing the list lets the keyboard move the selection at once.
			listView1.Items[0].Selected = true;
			listView1.Focus();
			listView1.Select();
		}

		/// <summary>
		/// BtOk already carries DialogResult.OK, so this handler only records the selection before
		/// the form closes.
		/// </summary>
		private void BtOk_Click(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0) 
			{
				SelectedFunction = listView1.SelectedItems[0].Text;
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0) 
			{
				SelectedFunction = listView1.SelectedItems[0].Text;
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}
	}
}
