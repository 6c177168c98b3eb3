/*
 * LinkLabel that passes its URL property to Process.Start when clicked and draws links in a fixed
 * blue.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Renbetec.PhonePlus.Controls
{
    public class LinkLabelControl : LinkLabel
    {
        private System.ComponentModel.IContainer components;

        public LinkLabelControl()
        {
            InitializeComponent();
            // Subscribes to Click rather than LinkClicked, so a click anywhere on the control
            // starts the URL.
            Click += OnClick;
            LinkColor = System.Drawing.Color.FromArgb(0, 93, 156);
        }

        public System.Drawing.Color ForeColor => LinkColor;
        
        /// <summary>
        /// Must be set before the first click, because OnClick passes it to Process.Start as it is.
        /// </summary>
        public string URL { get; set; }

        private void OnClick(object sender, EventArgs eventArgs)
        {
            Process.Start(URL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
