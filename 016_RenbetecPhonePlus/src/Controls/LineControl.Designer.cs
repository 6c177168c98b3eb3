using System.Windows.Forms;

namespace Renbetec.PhonePlus.Controls
{
    public class LineControl : Control
    {
        private System.ComponentModel.IContainer components;

        public System.Drawing.Color LineColor { get; set; } = System.Drawing.Color.DarkGray;

        public LineControl()
        {
            InitializeComponent();
            Paint += OnLineSeparatorPaint;
            Width = 350;
        }

        public override System.Drawing.Size MaximumSize
        {
            get => new System.Drawing.Size(10000, 2);
        }

        public override System.Drawing.Size MinimumSize
        {
            get => new System.Drawing.Size(0, 2);
        }

        private void OnLineSeparatorPaint(object sender, PaintEventArgs e)
        {
            var graphics = e.Graphics;
            graphics.DrawLine(new System.Drawing.Pen(LineColor), new System.Drawing.Point(0, 0), new System.Drawing.Point(Width, 0));
            graphics.DrawLine(System.Drawing.Pens.White, new System.Drawing.Point(0, 1), new System.Drawing.Point(Width, 1));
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
