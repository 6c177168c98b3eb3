/*
 * Lets the user describe a SQL Server connection and save it as a file through AdlWriter. On load
 * the server name, login mode and user name are prefilled from ModuleManager.ServerInfo. The
 * server and database drop-downs are refilled each time they open, and the database list is
 * queried live with the credentials currently entered. The file name follows the chosen database
 * until the user enters a path containing a backslash. OK checks the required fields, turns a bare
 * name into a path, asks before overwriting, writes the file and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Help.Interfaces;
using ValnoRo.Settings;
using ValnoRo.Settings.Interfaces;
using ValnoRo.UnitOfWorkManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static Gardatra.APUtil.APModules;

namespace BririZa.Config.SystemSettings
{
  /// <summary>
  /// Collects server, login mode, credentials, database and target path, then writes a
  /// connection-description file through AdlWriter.
  /// </summary>
  public class DlgCreateAdlFile : XtraForm
  {
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
	  private System.ComponentModel.IContainer components;

	public DlgCreateAdlFile()
	{
        InitializeComponent();
    }

      private void HelpManager()
      {
          ValnoRo.Help.Interfaces.IGardatraHelpManager helpManager = GardatraMain.Container.ResolveType<ValnoRo.Help.Interfaces.IGardatraHelpManager>();
          if (helpManager != null)
          {
              // Help is looked up by this assembly's name together with the dialog caption, so the
              // topic depends on the localized Text.
              helpManager.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Text);
          }
      }
      private void OnDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
          HelpManager();
      }

      private void OnDialog_HelpButtonClicked(object sender, CancelEventArgs e)
      {
          // Cancelling stops the default handling of the caption's help button, so the help
          // manager opens instead.
          e.Cancel = true;
          HelpManager();
      }

      private void cbSqlServer_QueryPopUp(object sender, CancelEventArgs e)
    {
      cbSqlServer.Properties.Items.Clear();
      // A null server list becomes an empty array, which leaves the drop-down empty.
      cbSqlServer.Properties.Items.AddRange(ValnoRo.Utilities.SQLServerEnumerator.GetAvailableSqlServers()?.ToArray() ?? new string[0]);
    }

    private void chkUseSqlServerSecurity_CheckedChanged(object sender, EventArgs e)
    {
      // The check box means SQL Server login, so the credential fields are usable only when it is
      // checked and are ignored for Windows login.
      tbPassword.Enabled = tbUserName.Enabled = chkUseSqlServerSecurity.Checked;
    }

    private void cbDatabase_QueryPopUp(object sender, CancelEventArgs e)
    {
      cbDatabase.Properties.Items.Clear();
      cbDatabase.Properties.Items.AddRange(GetDatabaseListFromCurrentContext());
    }

    /// <summary>
    /// The list comes from sp_databases, using Windows or SQL login to match the check box and a
    /// 5-second connect timeout. Any failure is swallowed, so an unreachable server or a bad login
    /// gives the names read so far, usually an empty list.
    /// </summary>
    private List<string> GetDatabaseListFromCurrentContext()
    {
      var connParams = new SqlConnectionStringBuilder();

      var sqlServerDatabaseNames = new List<string>();

      if (chkUseSqlServerSecurity.Checked == false)
      {
        connParams.Add("Server", cbSqlServer.EditValue as string);
        connParams.Add("Integrated Security", "SSPI");
        connParams.Add("Timeout", 5);
      }
      else
      {
        connParams.Add("Server", cbSqlServer.EditValue as string);
        connParams.Add("User ID", tbUserName.Text);
        connParams.Add("Password", tbPassword.Text);
        connParams.Add("Timeout", 5);
      }

      try
      {
        var conn = new SqlConnection(connParams.ConnectionString);
        conn.Open();

        var cmd = new SqlCommand("sp_databases", conn);
        // CloseConnection ties the connection's lifetime to the reader, so disposing the reader
        // also closes the connection; column 0 holds the database name.
        using (var sqlReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
        {
          while (sqlReader.Read())
          {
            sqlServerDatabaseNames.Add(sqlReader[0].ToString());
          }
        }
      }
      catch
      {
      }

      return sqlServerDatabaseNames;
    }

    private void DlgCreateAdlFile_Load(object sender, EventArgs e)
    {
        var info = ModuleManager.ServerInfo;
        cbSqlServer.EditValue = info.SQLServerName;
        // This is inverted because a checked box means SQL login rather than NT security.
        chkUseSqlServerSecurity.Checked = !info.vbUseNTSecurity;
        tbUserName.EditValue = info.LoginName;
    }

    private void cbDatabase_Leave(object sender, EventArgs e)
    {
      // Example: with "Sales" in the file field and "Orders" chosen, the field becomes "Orders";
      // once it holds a path such as "C:\x\Sales.adl", it is kept.
      if (string.IsNullOrEmpty(tbFileName.Text) || tbFileName.Text.Contains("\\") == false)
      {
        tbFileName.EditValue = cbDatabase.EditValue;
      }
    }

    private void tbFileName_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        var settings = GardatraMain.Container.ResolveType<ISettings>();
        bool useCurrentPath = false;
        settings.ReadValue(SettingsScope.Global, "System:Settings",
            "UseCurrentPath", ref useCurrentPath);

        // When UseCurrentPath is on, the initial directory is left unchanged.
        if (!useCurrentPath)
            saveFileDialog1.InitialDirectory = ModuleManager.DataDirectory;

        saveFileDialog1.FileName = BuildFileName();
        if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
            return;

        tbFileName.Text = saveFileDialog1.FileName;
    }

    /// <summary>
    /// Turns a bare name into a file path. For example, "Sales" becomes "Sales.adl" under
    /// ModuleManager.DataDirectory, or stays relative when the UseCurrentPath setting is on.
    /// Text containing a backslash is returned unchanged.
    /// </summary>
    private string BuildFileName()
    {
      var fileName = tbFileName.Text;
      if (fileName.Contains("\\"))
        return fileName;
      // The check ignores case and looks anywhere in the text, so "Sales.ADL" is kept while
      // "Sales" becomes "Sales.adl".
      if (fileName.ToLower().Contains(".adl") == false)
        fileName += ".adl";

        bool useCurrentPath = false;
        var settings = GardatraMain.Container.ResolveType<ISettings>();
        settings.ReadValue(SettingsScope.Global, "System:Settings",
            "UseCurrentPath", ref useCurrentPath);


        if (useCurrentPath)
            return fileName;
        else
            return Path.Combine(ModuleManager.DataDirectory, fileName);
    }

    private void bttnOK_Click(object sender, EventArgs e)
    {
      // Each check focuses the first empty required field and leaves the dialog open.
      if (string.IsNullOrEmpty(cbSqlServer.Text))
      {
        cbSqlServer.Focus();
        return;
      }

      if (string.IsNullOrEmpty(cbDatabase.Text))
      {
        cbDatabase.Focus();
        return;
      }

      var fileName = tbFileName.Text;
      if (string.IsNullOrEmpty(fileName))
      {
        tbFileName.Focus();
        return;
      }

      // Only bare names get the overwrite prompt; text containing a backslash is written to
      // exactly as entered.
      if (fileName.Contains("\\") == false)
      {
        fileName = BuildFileName();
        if (File.Exists(fileName))
        {
          var res = XtraMessageBox.Show(
              string.Format(Resources.ALreadyExists, fileName), Resources.Überschreiben,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

          // Both No and Cancel abort without writing.
          if (res != DialogResult.Yes)
            return;
        }
      }

      try
      {
          // Passing null for the user name and password selects Windows login for the file.
          var adl = new AdlWriter(cbSqlServer.Text, cbDatabase.Text,
              chkUseSqlServerSecurity.Checked ? tbUserName.Text : null,
              chkUseSqlServerSecurity.Checked ? tbPassword.Text : null, fileName);

        adl.SaveAdl();
      }
      catch (Exception ex)
      {
          // On failure the error is logged and shown, and the dialog stays open so the user can
          // correct the input.
          GardatraMain.Logger.Error("Error writung adl", ex);
        XtraMessageBox.Show(Resources.ErrorMessage + ex.Message);
        return;
      }

      // Setting DialogResult closes the modal dialog and reports success to the caller.
      DialogResult = DialogResult.OK;
    }

      /// <summary>
      /// Verwendete Ressourcen bereinigen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
          if (disposing)
          {
              if (components != null)
              {
                  components.Dispose();
              }
          }
          base.Dispose(disposing);
      }

      #region Vom Windows Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCreateAdlFile));
          this.bttnCancel = new DevExpress.XtraEditors.SimpleButton();
          this.bttnOK = new DevExpress.XtraEditors.SimpleButton();
          this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
          this.cbSqlServer = new DevExpress.XtraEditors.ComboBoxEdit();
          this.chkUseSqlServerSecurity = new DevExpress.XtraEditors.CheckEdit();
          this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
          this.tbUserName = new DevExpress.XtraEditors.TextEdit();
          this.tbPassword = new DevExpress.XtraEditors.TextEdit();
          this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
          this.cbDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
          this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
          this.tbFileName = new DevExpress.XtraEditors.ButtonEdit();
          this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
          this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
          ((System.ComponentModel.ISupportInitialize)(this.cbSqlServer.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.chkUseSqlServerSecurity.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbUserName.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbPassword.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.cbDatabase.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
          this.SuspendLayout();
          // 
          // bttnCancel
          // 
          resources.ApplyResources(this.bttnCancel, "bttnCancel");
          this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.bttnCancel.Name = "bttnCancel";
          // 
          // bttnOK
          // 
          resources.ApplyResources(this.bttnOK, "bttnOK");
          this.bttnOK.Name = "bttnOK";
          this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
          // 
          // labelControl1
          // 
          resources.ApplyResources(this.labelControl1, "labelControl1");
          this.labelControl1.Name = "labelControl1";
          // 
          // cbSqlServer
          // 
          resources.ApplyResources(this.cbSqlServer, "cbSqlServer");
          this.cbSqlServer.Name = "cbSqlServer";
          this.cbSqlServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSqlServer.Properties.Buttons"))))});
          this.cbSqlServer.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbSqlServer_QueryPopUp);
          // 
          // chkUseSqlServerSecurity
          // 
          resources.ApplyResources(this.chkUseSqlServerSecurity, "chkUseSqlServerSecurity");
          this.chkUseSqlServerSecurity.Name = "chkUseSqlServerSecurity";
          this.chkUseSqlServerSecurity.Properties.Caption = resources.GetString("chkUseSqlServerSecurity.Properties.Caption");
          this.chkUseSqlServerSecurity.CheckedChanged += new System.EventHandler(this.chkUseSqlServerSecurity_CheckedChanged);
          // 
          // labelControl2
          // 
          resources.ApplyResources(this.labelControl2, "labelControl2");
          this.labelControl2.Name = "labelControl2";
          // 
          // tbUserName
          // 
          resources.ApplyResources(this.tbUserName, "tbUserName");
          this.tbUserName.Name = "tbUserName";
          // 
          // tbPassword
          // 
          resources.ApplyResources(this.tbPassword, "tbPassword");
          this.tbPassword.Name = "tbPassword";
          this.tbPassword.Properties.PasswordChar = '*';
          // 
          // labelControl3
          // 
          resources.ApplyResources(this.labelControl3, "labelControl3");
          this.labelControl3.Name = "labelControl3";
          // 
          // cbDatabase
          // 
          resources.ApplyResources(this.cbDatabase, "cbDatabase");
          this.cbDatabase.Name = "cbDatabase";
          this.cbDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDatabase.Properties.Buttons"))))});
          this.cbDatabase.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbDatabase_QueryPopUp);
          this.cbDatabase.Leave += new System.EventHandler(this.cbDatabase_Leave);
          // 
          // labelControl4
          // 
          resources.ApplyResources(this.labelControl4, "labelControl4");
          this.labelControl4.Name = "labelControl4";
          // 
          // tbFileName
          // 
          resources.ApplyResources(this.tbFileName, "tbFileName");
          this.tbFileName.Name = "tbFileName";
          this.tbFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
          this.tbFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbFileName_ButtonClick);
          // 
          // labelControl5
          // 
          resources.ApplyResources(this.labelControl5, "labelControl5");
          this.labelControl5.Name = "labelControl5";
          // 
          // saveFileDialog1
          // 
          resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
          // 
          // DlgCreateAdlFile
          // 
          this.AcceptButton = this.bttnOK;
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.bttnCancel;
          this.Controls.Add(this.labelControl5);
          this.Controls.Add(this.tbFileName);
          this.Controls.Add(this.cbDatabase);
          this.Controls.Add(this.labelControl4);
          this.Controls.Add(this.tbPassword);
          this.Controls.Add(this.labelControl3);
          this.Controls.Add(this.tbUserName);
          this.Controls.Add(this.labelControl2);
          this.Controls.Add(this.chkUseSqlServerSecurity);
          this.Controls.Add(this.cbSqlServer);
          this.Controls.Add(this.labelControl1);
          this.Controls.Add(this.bttnOK);
          this.Controls.Add(this.bttnCancel);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.HelpButton = true;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "DlgCreateAdlFile";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnDialog_HelpButtonClicked);
          this.Load += new System.EventHandler(this.DlgCreateAdlFile_Load);
          this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnDialog_HelpRequested);
          ((System.ComponentModel.ISupportInitialize)(this.cbSqlServer.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.chkUseSqlServerSecurity.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbUserName.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbPassword.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.cbDatabase.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion
      private SimpleButton bttnCancel;
    private SimpleButton bttnOK;
    private LabelControl labelControl1;
    private ComboBoxEdit cbSqlServer;
    /// <summary>
    /// Checked means SQL Server login with user name and password; unchecked means Windows login.
    /// </summary>
    private CheckEdit chkUseSqlServerSecurity;
    private LabelControl labelControl2;
    private TextEdit tbUserName;
    private TextEdit tbPassword;
    private LabelControl labelControl3;
    private ComboBoxEdit cbDatabase;
    private LabelControl labelControl4;
    private ButtonEdit tbFileName;
    private LabelControl labelControl5;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;
  }
}
