/*
 * Sets up an auto-increment counter field by rewriting the field definition's DefaultValue as
 * "$AutoIncrement$start,steps,next". On load it reads the table's current identity value with
 * IDENT_CURRENT into MaxID and parses any existing counter definition. It then shows the next
 * value and step size rebased to that identity. OK checks that both boxes hold integers and writes
 * the definition back with MaxID as the new start. The caller's FieldInfo is changed in place, so
 * the caller sees the result only through that object.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;

using log4net;

using ValnoRo;
using ValnoRo.Utilities;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Database;
using ValnoRo.Permissions.Interfaces;
using Gardatra.APUtil;

using DevExpress.XtraEditors;


namespace Gardatra.BririZa
{
	/// <summary>
	/// Zusammenfassung für DlgCountConfigure.
	/// </summary>
	public class DlgCountConfigure : DevExpress.XtraEditors.XtraForm
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.TextEdit tbNextValue;
		private DevExpress.XtraEditors.TextEdit tbSteps;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.SimpleButton BtnOK;
		private DevExpress.XtraEditors.SimpleButton BtnCancel;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Field definition supplied by the caller and edited in place; its DefaultValue is read on
		/// load and rewritten on OK.
		/// </summary>
		private ValnoRo.Database.Schema.FieldInfo CounterFieldDef;
		/// <summary>
		/// Identity value of the field's table, read during Load and 0 when that query fails;
		/// BtnOK_Click stores it as the counter's start.
		/// </summary>
		private int MaxID;
		protected override void WndProc(ref Message m)
		{
			if (HelpManager.WndProc(ref m, this) == false)
				base.WndProc(ref m);
		}
		private DevExpress.XtraEditors.LabelControl LblHeadLine;
		private DevExpress.XtraEditors.LabelControl label1;

		public DlgCountConfigure(ValnoRo.Database.Schema.FieldInfo feldDefCnt)
		{
			this.CounterFieldDef = feldDefCnt;
			//
			// Erforderlich für die Unterstützung des Windows Forms-Designers
			//
			InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCountConfigure));
            this.LblHeadLine = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.tbNextValue = new DevExpress.XtraEditors.TextEdit();
            this.tbSteps = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSteps.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblHeadLine
            // 
            resources.ApplyResources(this.LblHeadLine, "LblHeadLine");
            this.LblHeadLine.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LblHeadLine.Appearance.Font")));
            this.LblHeadLine.Name = "LblHeadLine";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbNextValue
            // 
            resources.ApplyResources(this.tbNextValue, "tbNextValue");
            this.tbNextValue.Name = "tbNextValue";
            this.tbNextValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // tbSteps
            // 
            resources.ApplyResources(this.tbSteps, "tbSteps");
            this.tbSteps.Name = "tbSteps";
            this.tbSteps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Name = "BtnCancel";
            // 
            // label1
            // 
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DlgCountConfigure
            // 
            this.AcceptButton = this.BtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.tbSteps);
            this.Controls.Add(this.tbNextValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LblHeadLine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCountConfigure";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DlgCountConfigure_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbNextValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSteps.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void BtnOK_Click(object sender, System.EventArgs e)
		{
			// An empty box counts as 1; text that is not an int keeps the dialog open.
			int next = 1;
			int steps = 1;
			if ((this.tbNextValue.Text.Length != 0 && !int.TryParse(this.tbNextValue.Text, out next)) ||
				(this.tbSteps.Text.Length != 0 && !int.TryParse(this.tbSteps.Text, out steps)))
			{
				return;
			}
			// Writes the same layout the Load handler parses, e.g. MaxID 110, steps 2 and next 25
			// give "$AutoIncrement$110,2,25".
			this.CounterFieldDef.DefaultValue = string.Format("$AutoIncrement${0},{1},{2}", 
				MaxID, steps, next);
			this.CounterFieldDef.FormatMask = "$[EXT_FORMAT]$|3|d";

			// BtnOK has no DialogResult of its own, so setting it here is what closes the modal
			// dialog with OK.
			this.DialogResult = DialogResult.OK;
		}

		private void DlgCountConfigure_Load(object sender, System.EventArgs e)
		{
			IDatabaseController dbController = GardatraMain.Container.ResolveType<IDatabaseController>();

			bool isDebug   = log.IsDebugEnabled;
			long startTick = 0;

			if(isDebug)
			{
				startTick = System.DateTime.Now.Ticks;
				log.Debug(string.Format("DlgCountConfigure Start at {0}", startTick));
			}

			MaxID = 0;
			// The designer text serves as a format string whose {0} receives the field's display
			// name.
			this.LblHeadLine.Text = string.Format(this.LblHeadLine.Text, 
				this.CounterFieldDef.DisplayName);
			try
			{
				decimal dMax;
				string strSQL = "select IDENT_CURRENT(@tableName)";
				// Parameterized with the table's logical name; any failure, including a result
				// that cannot be unboxed as decimal, is logged and leaves MaxID at 0.
				dMax = (decimal)dbController.ExecuteScalar(GardatraDatabaseType.Addresses, strSQL, 
					new SqlParameter[] { new SqlParameter("@tableName", this.CounterFieldDef.Table.LogicalName) });
				MaxID = (int)dMax;
			}
			catch(Exception exp)
			{
				log.Error("Fehler beim auslesen IDENT_CURRENT ", exp);
			}
			try
			{
				// These values stay when the definition is not an auto-increment or cannot be
				// parsed.
				this.tbNextValue.Text = "1";
				this.tbSteps.Text     = "1";

				string defVal         = this.CounterFieldDef.DefaultValue;
				if (defVal.IndexOf("$AutoIncrement$",System.StringComparison.Ordinal) == 0)
				{
					// autoincrement aus default value parsen
					try
					{
						// Skips the 15-character "$AutoIncrement$" prefix; the rest holds up to
						// three comma-separated fields (start, steps, next), and an empty field
						// leaves it and the fields after it at their defaults (MaxID, 1, 1).
						string strTemp   = defVal.Substring(15);
						int    steps     = 1;
						int    next      = 1;
						int    startID   = MaxID;
						int    ind       = strTemp.IndexOf(",") == -1 ? strTemp.Length : strTemp.IndexOf(",");
						if (ind != 0) 
						{  
							startID = int.Parse(strTemp.Substring(0, ind));
							strTemp = strTemp.Remove(0, ind + 1);
							ind   = strTemp.IndexOf(",") == -1 ? strTemp.Length : strTemp.IndexOf(",");
							if (ind != 0) 
							{
								steps   = int.Parse(strTemp.Substring(0, ind));
								strTemp = strTemp.Remove(0, ind + 1);
								ind     = strTemp.IndexOf(",") == -1 ? strTemp.Length : strTemp.IndexOf(",");
								if (ind != 0)
								{
									next = int.Parse(strTemp.Substring(0, ind));
								}
							}
						}

						// Rebases the stored next value to the current identity: for
						// "$AutoIncrement$100,2,5" with MaxID 110, next becomes (110 - 100) * 2 +
						// 5 = 25, and steps shows 2.
						next = (MaxID - startID) * steps + next;
						this.tbNextValue.Text = next.ToString();
						this.tbSteps.Text     = steps.ToString();
					}
					catch (Exception ex)
					{
						log.Error("Error Parsing Autoincrement Value: " + defVal, ex);
					}
				}
				else if (defVal.Equals(string.Empty)) 
				{
					// An empty definition is filled in right away with start MaxID and step and
					// next 1, so the field definition changes even if the dialog is then
					// cancelled.
					this.CounterFieldDef.DefaultValue = 
						string.Format("$AutoIncrement${0},1,1", MaxID);
				}
			}
			catch (Exception ex)
			{
				log.Error("Error reading fielddef ", ex);
			}

			if(isDebug)
			{
				// Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds.
				log.Debug(string.Format("DlgCountConfigure komplett {0}s", (System.DateTime.Now.Ticks - startTick) / 10000000F, System.DateTime.Now.Ticks));
			}
		}

		private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks printable characters below '0' and every character above '9'; control
			// characters below space, such as backspace, still pass so the boxes stay editable.
			if ((e.KeyChar < '0' && e.KeyChar >= ' ') || e.KeyChar > '9')
			{
				e.Handled = true;
			}
		}
	}
}
