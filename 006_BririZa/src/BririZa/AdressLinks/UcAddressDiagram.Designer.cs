namespace BririZa.AdressLinks
{
  partial class UcAddressDiagram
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AlDiagram = new DevExpress.XtraDiagram.DiagramControl();
      this.diagramOrgChartController1 = new DevExpress.XtraDiagram.DiagramOrgChartController(this.components);
      this.diagramShape1 = new DevExpress.XtraDiagram.DiagramShape();
      this.diagramShape2 = new DevExpress.XtraDiagram.DiagramShape();
      this.diagramShape3 = new DevExpress.XtraDiagram.DiagramShape();
      this.addressMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.goToAdrItem = new System.Windows.Forms.ToolStripMenuItem();
      this.linkMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.editLinkItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteLinkItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showQueryItem = new System.Windows.Forms.ToolStripMenuItem();
      this.filterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.showFilterItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.AlDiagram)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.diagramOrgChartController1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.diagramOrgChartController1.TemplateDiagram)).BeginInit();
      this.addressMenu.SuspendLayout();
      this.linkMenu.SuspendLayout();
      this.filterMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // AlDiagram
      // 
      this.AlDiagram.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.AlDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AlDiagram.Location = new System.Drawing.Point(0, 0);
      this.AlDiagram.Name = "AlDiagram";
      this.AlDiagram.OptionsBehavior.PointerToolDragMode = DevExpress.Diagram.Core.PointerToolDragMode.Pan;
      this.AlDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
      this.AlDiagram.OptionsProtection.AllowAddRemoveItems = false;
      this.AlDiagram.OptionsProtection.AllowAttachDetachConnectors = false;
      this.AlDiagram.OptionsProtection.AllowChangeConnectorsRoute = false;
      this.AlDiagram.OptionsProtection.AllowChangeConnectorsType = false;
      this.AlDiagram.OptionsProtection.AllowChangeShapesParameter = false;
      this.AlDiagram.OptionsProtection.AllowCopyItems = false;
      this.AlDiagram.OptionsProtection.AllowEditItems = false;
      this.AlDiagram.OptionsProtection.AllowMoveItems = false;
      this.AlDiagram.OptionsProtection.AllowResizeItems = false;
      this.AlDiagram.OptionsProtection.AllowRotateItems = false;
      this.AlDiagram.OptionsProtection.AllowUndoRedo = false;
      this.AlDiagram.OptionsProtection.IsReadOnly = true;
      this.AlDiagram.OptionsSugiyamaLayout.ConnectorsRouting = DevExpress.Diagram.Core.Layout.SugiyamaConnectorsRouting.Orthogonal;
      this.AlDiagram.OptionsSugiyamaLayout.Direction = DevExpress.Diagram.Core.Layout.LayoutDirection.LeftToRight;
      this.AlDiagram.OptionsSugiyamaLayout.LayersAlignment = DevExpress.Diagram.Core.Alignment.Center;
      this.AlDiagram.OptionsSugiyamaLayout.LayerSpacing = 50F;
      this.AlDiagram.OptionsView.AllowShapeShadows = true;
      this.AlDiagram.OptionsView.BringIntoViewMargin = 100F;
      this.AlDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
      this.AlDiagram.OptionsView.MaxZoomFactor = 1.25F;
      this.AlDiagram.OptionsView.MinZoomFactor = 0.25F;
      this.AlDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Custom;
      this.AlDiagram.OptionsView.ShowGrid = false;
      this.AlDiagram.OptionsView.ShowPageBreaks = false;
      this.AlDiagram.OptionsView.ShowRulers = false;
      this.AlDiagram.Size = new System.Drawing.Size(1020, 498);
      this.AlDiagram.TabIndex = 0;
      this.AlDiagram.Text = "diagramControl1";
      this.AlDiagram.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnDiagram_MouseClick);
      this.AlDiagram.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnDiagram_MouseDoubleClick);
      this.AlDiagram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDiagram_MouseMove);
      // 
      // diagramOrgChartController1
      // 
      this.diagramOrgChartController1.Diagram = this.AlDiagram;
      this.diagramOrgChartController1.ExpandSubordinatesButtonMode = DevExpress.Diagram.Core.ExpandSubordinatesButtonMode.Hidden;
      // 
      // 
      // 
      this.diagramOrgChartController1.TemplateDiagram.Items.AddRange(new DevExpress.XtraDiagram.DiagramItem[] {
            this.diagramShape1,
            this.diagramShape2,
            this.diagramShape3});
      this.diagramOrgChartController1.TemplateDiagram.Location = new System.Drawing.Point(0, 0);
      this.diagramOrgChartController1.TemplateDiagram.Name = "";
      this.diagramOrgChartController1.TemplateDiagram.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "TemplateDesigner"});
      this.diagramOrgChartController1.TemplateDiagram.OptionsView.CanvasSizeMode = DevExpress.Diagram.Core.CanvasSizeMode.Fill;
      this.diagramOrgChartController1.TemplateDiagram.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.Letter;
      this.diagramOrgChartController1.TemplateDiagram.OptionsView.ShowPageBreaks = false;
      this.diagramOrgChartController1.TemplateDiagram.TabIndex = 0;
      // 
      // diagramShape1
      // 
      this.diagramShape1.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
      this.diagramShape1.Appearance.BackColor = System.Drawing.Color.FromArgb(186, 224, 255);
      this.diagramShape1.Appearance.BorderSize = 0;
      this.diagramShape1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.diagramShape1.Appearance.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
      this.diagramShape1.Content = "";
      this.diagramShape1.Position = new DevExpress.Utils.PointFloat(237.9084F, 288F);
      this.diagramShape1.Shape = DevExpress.Diagram.Core.BasicShapes.RoundedRectangle;
      this.diagramShape1.Size = new System.Drawing.SizeF(200F, 100F);
      this.diagramShape1.TemplateName = "adrTemplate";
      // 
      // diagramShape2
      // 
      this.diagramShape2.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
      this.diagramShape2.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
      this.diagramShape2.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 192, 192);
      this.diagramShape2.Appearance.BorderSize = 0;
      this.diagramShape2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.diagramShape2.Appearance.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
      this.diagramShape2.Content = "";
      this.diagramShape2.Position = new DevExpress.Utils.PointFloat(537.9084F, 488F);
      this.diagramShape2.Shape = DevExpress.Diagram.Core.BasicFlowchartShapes.StartEnd;
      this.diagramShape2.Size = new System.Drawing.SizeF(200F, 40F);
      this.diagramShape2.TemplateName = "linkTemplate";
      // 
      // diagramShape3
      // 
      this.diagramShape3.Anchors = DevExpress.Diagram.Core.Sides.Left | DevExpress.Diagram.Core.Sides.Top;
      this.diagramShape3.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 103, 192);
      this.diagramShape3.Appearance.BorderSize = 0;
      this.diagramShape3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.diagramShape3.Content = "";
      this.diagramShape3.ForegroundId = DevExpress.Diagram.Core.DiagramThemeColorId.White;
      this.diagramShape3.Position = new DevExpress.Utils.PointFloat(617.9084F, 288F);
      this.diagramShape3.Shape = DevExpress.Diagram.Core.BasicShapes.RoundedRectangle;
      this.diagramShape3.Size = new System.Drawing.SizeF(200F, 100F);
      this.diagramShape3.TemplateName = "srcAdrTemplate";
      // 
      // addressMenu
      // 
      this.addressMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.addressMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToAdrItem});
      this.addressMenu.Name = "AdrLinkViewmenu";
      this.addressMenu.Size = new System.Drawing.Size(121, 30);
      // 
      // goToAdrItem
      // 
      this.goToAdrItem.Image = global::BririZa.Properties.Resources.user_up_left;
      this.goToAdrItem.Name = "goToAdrItem";
      this.goToAdrItem.Size = new System.Drawing.Size(120, 26);
      this.goToAdrItem.Text = "Gehe zu";
      this.goToAdrItem.Click += new System.EventHandler(this.OnContextMenu_Click);
      // 
      // linkMenu
      // 
      this.linkMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.linkMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLinkItem,
            this.deleteLinkItem,
            this.showQueryItem});
      this.linkMenu.Name = "AdrLinkViewmenu";
      this.linkMenu.Size = new System.Drawing.Size(134, 82);
      // 
      // editLinkItem
      // 
      this.editLinkItem.Image = global::BririZa.Properties.Resources.link_edit;
      this.editLinkItem.Name = "editLinkItem";
      this.editLinkItem.Size = new System.Drawing.Size(133, 26);
      this.editLinkItem.Text = "Ändern...";
      this.editLinkItem.Click += new System.EventHandler(this.OnContextMenu_Click);
      // 
      // deleteLinkItem
      // 
      this.deleteLinkItem.Image = global::BririZa.Properties.Resources.link_delete;
      this.deleteLinkItem.Name = "deleteLinkItem";
      this.deleteLinkItem.Size = new System.Drawing.Size(133, 26);
      this.deleteLinkItem.Text = "Aufheben";
      this.deleteLinkItem.Click += new System.EventHandler(this.OnContextMenu_Click);
      // 
      // showQueryItem
      // 
      this.showQueryItem.Image = global::BririZa.Properties.Resources.link_funnel;
      this.showQueryItem.Name = "showQueryItem";
      this.showQueryItem.Size = new System.Drawing.Size(133, 26);
      this.showQueryItem.Text = "Recherche";
      this.showQueryItem.Click += new System.EventHandler(this.OnContextMenu_Click);
      // 
      // filterMenu
      // 
      this.filterMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.filterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showFilterItem});
      this.filterMenu.Name = "AdrLinkViewmenu";
      this.filterMenu.Size = new System.Drawing.Size(185, 52);
      // 
      // showFilterItem
      // 
      this.showFilterItem.Image = global::BririZa.Properties.Resources.funnel;
      this.showFilterItem.Name = "showFilterItem";
      this.showFilterItem.Size = new System.Drawing.Size(184, 26);
      this.showFilterItem.Text = "Filter";
      this.showFilterItem.Click += new System.EventHandler(this.OnFilterItem_Click);
      // 
      // UcAddressDiagram
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.AlDiagram);
      this.Name = "UcAddressDiagram";
      this.Size = new System.Drawing.Size(1020, 498);
      ((System.ComponentModel.ISupportInitialize)(this.AlDiagram)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.diagramOrgChartController1.TemplateDiagram)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.diagramOrgChartController1)).EndInit();
      this.addressMenu.ResumeLayout(false);
      this.linkMenu.ResumeLayout(false);
      this.filterMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private DevExpress.XtraDiagram.DiagramControl AlDiagram;
    private DevExpress.XtraDiagram.DiagramOrgChartController diagramOrgChartController1;
    private System.Windows.Forms.ContextMenuStrip addressMenu;
    private System.Windows.Forms.ToolStripMenuItem goToAdrItem;
    private System.Windows.Forms.ContextMenuStrip linkMenu;
    private System.Windows.Forms.ToolStripMenuItem editLinkItem;
    private System.Windows.Forms.ToolStripMenuItem deleteLinkItem;
    private System.Windows.Forms.ToolStripMenuItem showQueryItem;
    private DevExpress.XtraDiagram.DiagramShape diagramShape1;
    private DevExpress.XtraDiagram.DiagramShape diagramShape2;
    private DevExpress.XtraDiagram.DiagramShape diagramShape3;
    private System.Windows.Forms.ContextMenuStrip filterMenu;
    private System.Windows.Forms.ToolStripMenuItem showFilterItem;
  }
}
