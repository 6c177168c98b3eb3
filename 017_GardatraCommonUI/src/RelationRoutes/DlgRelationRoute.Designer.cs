namespace Gardatra.CommonUI.RelationRoutes
{
    partial class DlgRelationRoute
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.panelRoutes = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.DlgRelationRoutelayoutControl2ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupRelationitem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btCancelitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.btOkitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblDescriptionitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelRoutesitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutes)).BeginInit();
            this.panelRoutes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DlgRelationRoutelayoutControl2ConvertedLayout)).BeginInit();
            this.DlgRelationRoutelayoutControl2ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRelationitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancelitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOkitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescriptionitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutesitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(5, 5);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(537, 13);
            this.lblDescription.StyleController = this.DlgRelationRoutelayoutControl2ConvertedLayout;
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Bitte wählen Sie die passende Route aus.";
            // 
            // panelRoutes
            // 
            this.panelRoutes.Controls.Add(this.layoutControl1);
            this.panelRoutes.Location = new System.Drawing.Point(6, 50);
            this.panelRoutes.Margin = new System.Windows.Forms.Padding(0);
            this.panelRoutes.Name = "panelRoutes";
            this.panelRoutes.Size = new System.Drawing.Size(535, 304);
            this.panelRoutes.TabIndex = 11;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.BackColor = System.Drawing.Color.White;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(531, 300);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(531, 300);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(334, 365);
            this.btOk.MaximumSize = new System.Drawing.Size(100, 0);
            this.btOk.MinimumSize = new System.Drawing.Size(100, 0);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 22);
            this.btOk.StyleController = this.DlgRelationRoutelayoutControl2ConvertedLayout;
            this.btOk.TabIndex = 12;
            this.btOk.Text = "&OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(442, 365);
            this.btCancel.MaximumSize = new System.Drawing.Size(100, 0);
            this.btCancel.MinimumSize = new System.Drawing.Size(100, 0);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 22);
            this.btCancel.StyleController = this.DlgRelationRoutelayoutControl2ConvertedLayout;
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "A&bbrechen";
            // 
            // DlgRelationRoutelayoutControl2ConvertedLayout
            // 
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Controls.Add(this.panelRoutes);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Controls.Add(this.btCancel);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Controls.Add(this.btOk);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Controls.Add(this.lblDescription);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Name = "DlgRelationRoutelayoutControl2ConvertedLayout";
            this.DlgRelationRoutelayoutControl2ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(831, 131, 650, 400);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Root = this.layoutControlGroup2;
            this.DlgRelationRoutelayoutControl2ConvertedLayout.Size = new System.Drawing.Size(552, 392);
            this.DlgRelationRoutelayoutControl2ConvertedLayout.TabIndex = 15;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupRelationitem,
            this.btCancelitem,
            this.btOkitem,
            this.lblDescriptionitem,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(552, 392);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // groupRelationitem
            // 
            this.groupRelationitem.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.panelRoutesitem});
            this.groupRelationitem.Location = new System.Drawing.Point(0, 23);
            this.groupRelationitem.Name = "groupRelationitem";
            this.groupRelationitem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.groupRelationitem.Size = new System.Drawing.Size(552, 337);
            this.groupRelationitem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 10, 5, 5);
            this.groupRelationitem.Text = "Beziehung";
            // 
            // btCancelitem
            // 
            this.btCancelitem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btCancelitem.Control = this.btCancel;
            this.btCancelitem.Location = new System.Drawing.Point(437, 360);
            this.btCancelitem.MaxSize = new System.Drawing.Size(115, 32);
            this.btCancelitem.MinSize = new System.Drawing.Size(115, 32);
            this.btCancelitem.Name = "btCancelitem";
            this.btCancelitem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.btCancelitem.Size = new System.Drawing.Size(115, 32);
            this.btCancelitem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.btCancelitem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 10, 5, 5);
            this.btCancelitem.TextSize = new System.Drawing.Size(0, 0);
            this.btCancelitem.TextVisible = false;
            // 
            // btOkitem
            // 
            this.btOkitem.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btOkitem.Control = this.btOk;
            this.btOkitem.Location = new System.Drawing.Point(329, 360);
            this.btOkitem.MaxSize = new System.Drawing.Size(108, 32);
            this.btOkitem.MinSize = new System.Drawing.Size(108, 32);
            this.btOkitem.Name = "btOkitem";
            this.btOkitem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.btOkitem.Size = new System.Drawing.Size(108, 32);
            this.btOkitem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.btOkitem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.btOkitem.TextSize = new System.Drawing.Size(0, 0);
            this.btOkitem.TextVisible = false;
            // 
            // lblDescriptionitem
            // 
            this.lblDescriptionitem.Control = this.lblDescription;
            this.lblDescriptionitem.Location = new System.Drawing.Point(0, 0);
            this.lblDescriptionitem.Name = "lblDescriptionitem";
            this.lblDescriptionitem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lblDescriptionitem.Size = new System.Drawing.Size(552, 23);
            this.lblDescriptionitem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 10, 5, 5);
            this.lblDescriptionitem.TextSize = new System.Drawing.Size(0, 0);
            this.lblDescriptionitem.TextVisible = false;
            // 
            // panelRoutesitem
            // 
            this.panelRoutesitem.Control = this.panelRoutes;
            this.panelRoutesitem.Location = new System.Drawing.Point(0, 0);
            this.panelRoutesitem.Name = "panelRoutesitem";
            this.panelRoutesitem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.panelRoutesitem.Size = new System.Drawing.Size(535, 304);
            this.panelRoutesitem.TextSize = new System.Drawing.Size(0, 0);
            this.panelRoutesitem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 360);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(329, 32);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DlgRelationRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(552, 392);
            this.Controls.Add(this.DlgRelationRoutelayoutControl2ConvertedLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRelationRoute";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Beziehung wählen";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DlgRelationRoute_HelpButtonClicked);
            this.Load += new System.EventHandler(this.DlgRelationRoute_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DlgRelationRoute_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutes)).EndInit();
            this.panelRoutes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DlgRelationRoutelayoutControl2ConvertedLayout)).EndInit();
            this.DlgRelationRoutelayoutControl2ConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRelationitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btCancelitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOkitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescriptionitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRoutesitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.PanelControl panelRoutes;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraLayout.LayoutControl DlgRelationRoutelayoutControl2ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup groupRelationitem;
        private DevExpress.XtraLayout.LayoutControlItem panelRoutesitem;
        private DevExpress.XtraLayout.LayoutControlItem btCancelitem;
        private DevExpress.XtraLayout.LayoutControlItem btOkitem;
        private DevExpress.XtraLayout.LayoutControlItem lblDescriptionitem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
