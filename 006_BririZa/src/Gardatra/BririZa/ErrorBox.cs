/*
 * Modal error dialog showing a caption, a header line, a description and a read-only details box
 * that the user reveals by growing the window. The static ShowError overloads fill in defaults and
 * funnel into the six-argument version, which builds and shows the box. When an exception is
 * given, its message, source, stack and full text are added to the details. The detail button
 * toggles between the designer size and a taller size computed once in the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.BririZa
{
    /// <summary>
    /// Summary description for ErrorBox.
    /// </summary>
    public class ErrorBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblErrorHeader;
        private System.Windows.Forms.Label lblErrorInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Window size after InitializeComponent applied the resources; restored when the details
        /// are collapsed.
        /// </summary>
        private System.Drawing.Size _OrgSize;
        private System.Drawing.Size _Expanded;
        /// <summary>
        /// Starts false, so the first detail click expands the window.
        /// </summary>
        private bool IsExpanded = false;

        public static void ShowError(string header, Exception ex, IWin32Window ownerWindow)
        {
            // Uses the exception's message as the description, so ex must not be null for this
            // overload.
            ShowError(header, ex.Message, "", ex, ownerWindow);
        }

        public static void ShowError(string header, string description, Exception ex, IWin32Window ownerWindow)
        {
            ShowError(header, description, "", ex, ownerWindow);
        }

        public static void ShowError(string header, string description, string details, Exception ex, IWin32Window ownerWindow)
        {
            // Application.ProductName becomes the window caption.
            ShowError(Application.ProductName, header, description, details, ex, ownerWindow);
        }

        public static void ShowError(string caption, string header, string description, string details, Exception ex, IWin32Window ownerWindow)
        {
            // Exceptions from building or showing the box are swallowed, so showing an error never
            // raises a new one to the caller.
            try
            {
                ErrorBox err = new ErrorBox(caption, header, description, details, ex);

                err.ShowDialog(ownerWindow);
            }
            catch (System.Exception)
            {
            }
        }

        private static string CreateDetails(string details, Exception ex)
        {
            // Sections are separated by blank lines; ex.ToString() repeats the type, message and
            // stack trace in one block.
            return string.Format("{0}\r\n\r\nMessage: {1}\r\n\r\nSource: {2}\r\n\r\nStack: {3}\r\n\r\nDetail: {4}", details, ex.Message, ex.Source, ex.StackTrace, ex.ToString());
        }

        public ErrorBox(string caption, string header, string description, string details, Exception ex)
        {
            // Without an exception the caller's details text is shown unchanged.
            if (ex != null)
            {
                details = ErrorBox.CreateDetails(details, ex);
            }

            System.Media.SystemSounds.Exclamation.Play();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Text = caption;
            this.lblErrorHeader.Text = header;
            this.lblErrorInfo.Text = description;
            this.textBox1.Text = details;
            // Captured after InitializeComponent so it reflects the resource-defined size; the
            // expanded size keeps the width and adds 228 pixels, e.g. 400x200 becomes 400x428.
            this._OrgSize = this.Size;
            this._Expanded = new Size(_OrgSize.Width, _OrgSize.Height + 228);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorBox));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblErrorHeader = new System.Windows.Forms.Label();
            this.lblErrorInfo = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnDetail
            // 
            resources.ApplyResources(this.btnDetail, "btnDetail");
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblErrorHeader
            // 
            resources.ApplyResources(this.lblErrorHeader, "lblErrorHeader");
            this.lblErrorHeader.Name = "lblErrorHeader";
            // 
            // lblErrorInfo
            // 
            resources.ApplyResources(this.lblErrorInfo, "lblErrorInfo");
            this.lblErrorInfo.Name = "lblErrorInfo";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // ErrorBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblErrorInfo);
            this.Controls.Add(this.lblErrorHeader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnDetail_Click(object sender, System.EventArgs e)
        {
            // expand detail
            if (IsExpanded)
            {
                // The arrow swap changes the caption only if it contains the matching arrow; the
                // size switch and flag update happen regardless.
                this.btnDetail.Text = this.btnDetail.Text.Replace("<<", ">>");
                this.Size = _OrgSize;
                IsExpanded = false;
            }
            else
            {
                this.btnDetail.Text = this.btnDetail.Text.Replace(">>", "<<");
                this.Size = _Expanded;
                IsExpanded = true;
            }

        }
    }
}
