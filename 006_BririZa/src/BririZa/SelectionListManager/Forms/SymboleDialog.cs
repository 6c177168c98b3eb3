/*
 * Hosts a symbol-manager user control and returns the chosen symbol's caption. Callers set
 * SelectedSymbolAwlId and SelectedSymbolCaption before showing the dialog. On Load the control is
 * created with that id, given the caption and this dialog as parent, switched to symbol-manager
 * mode with the edit flag, and docked into the panel. OK or a double-click in the control closes
 * with OK and copies the control's SymbolCaption, while Cancel empties the caption. Every close
 * tells the control to remove its temporary no-symbol object.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Help.Interfaces;
using DevExpress.XtraEditors;

namespace BririZa.SelectionListManager.Forms
{
    public class SymboleDialog : XtraForm, ICallBack
    {
        #region variable declaration

        private SymboleManagerUC_DEV _symboleUc;

        /// <summary>
        /// Assigned only here, so the control always receives false from SetCanEdit.
        /// </summary>
        private bool _CanEditSelLists = false;
        private PanelControl symboleUCPanelControl;
        private PanelControl panelControl1;
        private SimpleButton AbbrechenButton;
        private SimpleButton OKButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Read only in Load, so it must be set before the dialog is shown.
        /// </summary>
        public int SelectedSymbolAwlId { get; set; }

        /// <summary>
        /// Input caption for the control, then the result: the control's SymbolCaption after OK,
        /// empty after Cancel.
        /// </summary>
        public string SelectedSymbolCaption { get; set; } = "";

        #endregion Properties

        #region Help functions

        public SymboleDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Help is looked up by this assembly's name and the dialog's current title; nothing
        /// happens if no help manager resolves.
        /// </summary>
        private void HelpManager()
        {
            var hlpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            if (hlpManager != null)
                hlpManager.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Text);
        }

        private void OnDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpManager();
        }

        private void OnDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Setting Cancel suppresses the WinForms help-cursor mode, so the title-bar button
            // opens help directly.
            e.Cancel = true;
            HelpManager();
        }

        #endregion

        /// <summary>
        /// ICallBack member that closes the form.
        /// </summary>
        public void Closed()
        {
            Close();
        }

        private void SymboleDialog_Load(object sender, EventArgs e)
        {
            try
            {
                _symboleUc = new SymboleManagerUC_DEV(SelectedSymbolAwlId);
                _symboleUc.SelectedSymbolCaption = SelectedSymbolCaption;
                _symboleUc.SetParent(this);
                _symboleUc.SetIsSymbolManager(true);
                _symboleUc.SetCanEdit(_CanEditSelLists);
                _symboleUc.Name = "SymboleManagerUC";
                _symboleUc.Dock = DockStyle.Fill;
                _symboleUc.OnSendSelectedSymbolNameOnDoubleClick += _SymbolsUC_OnSendSelectedSymbolNameOnDoubleClick;
                symboleUCPanelControl.Controls.Add(_symboleUc);
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the panel may stay empty.
                GardatraMain.Logger.Error("SymboleDialog: SymboleDialog_Load", ex);
            }
        }

        private void _SymbolsUC_OnSendSelectedSymbolNameOnDoubleClick(string selectedSymbolName)
        {
            // Setting DialogResult on a modal form closes it; the caption comes from the control,
            // not from the passed name.
            DialogResult = DialogResult.OK;
            SelectedSymbolCaption = _symboleUc.SymbolCaption;
        }

        private void RemoveTmpNoSymbolObject()
        {
            // Guards the case where Load never created the control.
            if (_symboleUc != null) _symboleUc.RemoveTMPNoSymbolObject();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // OKButton already carries DialogResult.OK; this handler also copies the caption.
            SelectedSymbolCaption = _symboleUc.SymbolCaption;
        }

        private void AbbrechenButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            // An empty caption tells the caller that nothing was chosen.
            SelectedSymbolCaption = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SymboleDialog));
            symboleUCPanelControl = new DevExpress.XtraEditors.PanelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            AbbrechenButton = new DevExpress.XtraEditors.SimpleButton();
            OKButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)symboleUCPanelControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // symboleUCPanelControl
            // 
            resources.ApplyResources(symboleUCPanelControl, "symboleUCPanelControl");
            symboleUCPanelControl.Name = "symboleUCPanelControl";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(AbbrechenButton);
            panelControl1.Controls.Add(OKButton);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // AbbrechenButton
            // 
            resources.ApplyResources(AbbrechenButton, "AbbrechenButton");
            AbbrechenButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            AbbrechenButton.Name = "AbbrechenButton";
            AbbrechenButton.Click += AbbrechenButton_Click;
            // 
            // OKButton
            // 
            resources.ApplyResources(OKButton, "OKButton");
            OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            OKButton.Name = "OKButton";
            OKButton.Click += OKButton_Click;
            // 
            // SymboleDialog
            // 
            AcceptButton = OKButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = AbbrechenButton;
            Controls.Add(panelControl1);
            Controls.Add(symboleUCPanelControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SymboleDialog";
            ShowIcon = false;
            HelpButtonClicked += OnDialog_HelpButtonClicked;
            FormClosing += SymboleDialog_FormClosing;
            Load += SymboleDialog_Load;
            HelpRequested += OnDialog_HelpRequested;
            ((System.ComponentModel.ISupportInitialize)symboleUCPanelControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion

        private void SymboleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path: OK, Cancel, double-click or Closed.
            RemoveTmpNoSymbolObject();
        }
    }
}
