/*
 * Builds a read-only diagram of one address and its links, and turns clicks on it into actions on
 * the owning AdrLinkView. InitDiagram or RefreshDiagram stores the address and its LinkDisplayItem
 * list, then CreateDiagram places a source shape, one address shape per distinct linked address
 * and one link shape per item, wired by connectors. The Sugiyama layout sets the columns,
 * AlignDiagram restacks each side vertically around the source, and LineUpDiagram fits and zooms.
 * The mouse handlers record the shape under the cursor in _currentShape, which the context-menu
 * handler reads later. _adrLinkView is set only by InitDiagram, so that call must come before any
 * menu or double-click action.
 */
using Gardatra.BririZa.AdressLinks;
using ValnoRo.Database.Data;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BririZa.AdressLinks
{
  public partial class UcAddressDiagram : XtraUserControl
  {
    #region Members
    /// <summary>
    /// Minimum vertical gap between address shapes on one side; AlignDiagram pushes an address down
    /// when its top lies closer than height plus this value to the previous one.
    /// </summary>
    private const int                           MIN_ADDRESS_SPACING       = 6;
    /// <summary>
    /// Vertical gap placed between link groups that lead to different addresses.
    /// </summary>
    private const int                           MIN_LINKS_SPACING         = 12;
    /// <summary>
    /// Vertical gap between consecutive link shapes that lead to the same address, so they stack as
    /// one group.
    /// </summary>
    private const int                           SAME_ADDRESS_LINKS_SPACING= 2; 
    /// <summary>
    /// TrimLink cuts longer texts to 37 characters plus "...", so a 45-character link shows as 40
    /// characters.
    /// </summary>
    private const int                           MAX_LINK_CHARACTER_LENGTH = 40;
    private AdrLinkView                         _adrLinkView              = null;
    private Address                             _address                  = null;
    /// <summary>
    /// One entry per link; it must be non-null whenever an address is set, because CreateDiagram
    /// calls Any on it and the handlers call First on it.
    /// </summary>
    private List<LinkDisplayItem>               _displayItems             = null;
    private List<DiagramItem>                   _itemTemplates            = null;
    /// <summary>
    /// Shape under the cursor at the last right-click or double-click; OnContextMenu_Click reads it
    /// once the menu item is chosen.
    /// </summary>
    private DiagramShape                        _currentShape             = null;
    /// <summary>
    /// Hover copy of a link shape that shows the untrimmed link text; it is removed as soon as the
    /// mouse leaves every link shape.
    /// </summary>
    private DiagramShape                        _linkShape                = null;
    /// <summary>
    /// When true, right-click menus and double-click navigation are ignored.
    /// </summary>
    private bool                                _isExpandMode             = false;
    #endregion
    #region Construction
    public UcAddressDiagram()
    {
      InitializeComponent();
      this.AlDiagram.CanvasScrollMode = DevExpress.XtraEditors.ScrollUIMode.Desktop;
      this.Dock                       = DockStyle.Fill;
      // Keeps a snapshot of the designer's template shapes, taken once after InitializeComponent
      // has built them.
      this._itemTemplates             = this.diagramOrgChartController1.TemplateDiagram.Items.ToList();
    }
    #endregion
    #region Private
    /// <summary>
    /// Rebuilds every item from _address and _displayItems; it does not clear the diagram, so
    /// callers must start from an empty one or accept duplicates.
    /// </summary>
    private void CreateDiagram()
    {
      // Address source shape
      DiagramShape srcAdrShape =  CreateItemFromTemplate("srcAdrTemplate", this._address, CreateAdrTitle(this._address.Caption));
      this.AlDiagram.Items.Add(srcAdrShape);

      // Balance counter that decides the side of each new address: it starts at 0, so the first
      // new address goes right, and right/left move it by -1/+1. Three items with distinct
      // addresses go Right (-1), Left (0), Right (-1).
      int curPosition = 0;
      if (this._displayItems.Any())
      {
        foreach (LinkDisplayItem item in this._displayItems)
        {
          DiagramShape destAdrShape  = null;
          DiagramShape linkShape     = CreateItemFromTemplate("linkTemplate", item, TrimLink(item.Link));
          DiagramConnector leftConn  = new DiagramConnector() { EndArrowSize = new SizeF(0, 0), EndItemPointIndex = 3};
          DiagramConnector rightConn = new DiagramConnector() { EndArrow  = DevExpress.Diagram.Core.ArrowDescriptions.Arrows.ElementAt(1), EndArrowSize = new SizeF(7, 7), BeginItemPointIndex = 1};
          DiagramSide side = (curPosition < 0) ? DiagramSide.Left : DiagramSide.Right;
          // Reuse adr shapes when it's already exists on diagram
          foreach (DiagramShape exAdrShape in this.AlDiagram.Items.Where(x => x.DataContext is string && (x.DataContext as string) == item.Address))
          {
            destAdrShape = exAdrShape;
            side = (DiagramSide)exAdrShape.Tag;
          }
          // The counter moves for every link, including reused addresses, so it balances links
          // rather than addresses.
          curPosition += side == DiagramSide.Right ? -1 : 1;
          if (destAdrShape == null)
          {
            destAdrShape = CreateItemFromTemplate("adrTemplate", item.Address, CreateAdrTitle(item.Address));
            destAdrShape.Tag = side;
            this.AlDiagram.Items.Add(destAdrShape);
          }
          DiagramShape beginShape = srcAdrShape;
          DiagramShape endShape   = destAdrShape; 
          Color colorLeft         = Color.FromArgb(225, 29, 72);
          Color colorRight        = Color.FromArgb(5, 150, 105);
          // On the left side the chain runs address to link to source, so every connector points
          // left to right in line with the layout direction.
          if (side == DiagramSide.Left) 
          { 
            beginShape = destAdrShape;
            endShape   = srcAdrShape;
          }
          // Connect items
          ConnectItems(leftConn, beginShape, linkShape);
          ConnectItems(rightConn, linkShape, endShape);
          if (side == DiagramSide.Left)
          {
            // On the left, the arrowhead moves from the source end to the far address end, so on
            // both sides the arrow points at the linked address.
            TurnArrows(leftConn, rightConn);
          }
          // ConnectItems has just set gray, so this colouring must come after it; IsSource picks
          // the green shade, every other item the red one, applied to both connectors.
          if (item.IsSource)
          {
            leftConn.Appearance.BorderColor = colorRight;
            rightConn.Appearance.BorderColor = colorRight;
          }
          else
          { 
            leftConn.Appearance.BorderColor = colorLeft;
            rightConn.Appearance.BorderColor = colorLeft;
          }
          this.AlDiagram.Items.Add(linkShape);
          this.AlDiagram.Items.Add(leftConn);
          this.AlDiagram.Items.Add(rightConn);
        }
        // Align items
        this.AlDiagram.ApplySugiyamaLayout(null);
        AlignDiagram(DiagramSide.Left, srcAdrShape);
        AlignDiagram(DiagramSide.Right, srcAdrShape);
      }
      // Runs even when there are no links, so a lone source shape is still fitted and zoomed.
      LineUpDiagram();
      foreach (DiagramItem item in this.AlDiagram.Items)
      {
        item.CanSelect = false;
      }
    }

    /// <summary>
    /// Walks this side's link shapes from top to bottom. Consecutive links to the same address
    /// stack SAME_ADDRESS_LINKS_SPACING apart; each address is centred on its group of links; the
    /// next group starts MIN_LINKS_SPACING lower; and an address that comes too close to the
    /// previous one is pushed down together with its links. Finally the whole column is shifted so
    /// its middle lines up with the middle of the source shape.
    /// </summary>
    private void AlignDiagram(DiagramSide side, DiagramShape srcShape)
    {
      IEnumerable<DiagramShape> adrShapes  = GetAdrShapes(side, srcShape);
      IEnumerable<DiagramShape> linkShapes = GetLinkShapes(side, srcShape);
      float adrHeight  = this.AlDiagram.Items.First(x => x.TemplateName == "adrTemplate").Height;
      float linkHeight = this.AlDiagram.Items.First(x => x.TemplateName == "linkTemplate").Height;
      if (linkShapes.Any())
      {
        linkShapes = linkShapes.OrderBy(x => x.Position.Y);
        DiagramShape curLinkShape  = linkShapes.First();
        DiagramShape prevAdrShape  = null;
        DiagramShape curAdrShape   = null;
        float curLinkTop           = curLinkShape.Position.Y;
        float prevDestBottom       = 0;
        float adrPrevBottom        = 0;
        float adrCurTop            = 0;
        float adrCurBottom         = 0;
        foreach (DiagramShape linkShape in linkShapes.Skip(1))
        {
          // Check if links are connected to same address
          if ((side == DiagramSide.Left && linkShape.IncomingConnectors.First().BeginItem == curLinkShape.IncomingConnectors.First().BeginItem) ||
             (side != DiagramSide.Left && linkShape.OutgoingConnectors.First().EndItem == curLinkShape.OutgoingConnectors.First().EndItem))
          {
            linkShape.Position = new PointFloat(linkShape.Position.X, curLinkShape.Position.Y + linkHeight + SAME_ADDRESS_LINKS_SPACING);
            curLinkShape = linkShape;
            continue;
          }
          prevDestBottom = curLinkShape.Position.Y + linkHeight; 
          curAdrShape    = GetAdrShape(side, curLinkShape);
          adrHeight      = curAdrShape.Height;
          // Center address vertically against link
          curAdrShape.Position = new PointFloat(curAdrShape.Position.X, curLinkTop + ((prevDestBottom - curLinkTop - adrHeight) / 2));
          // Apply spacing between address
          linkShape.Position  = new PointFloat(linkShape.Position.X, curLinkShape.Position.Y + linkHeight + MIN_LINKS_SPACING);
          if (prevAdrShape == null)
          {
            // Remembers the top of the first address in the column; despite its name, this value
            // is the upper bound used for centring the column below.
            adrPrevBottom = curAdrShape.Position.Y;
          }
          else
          {
            // Overlap still to close: with height 100, previous address at -9 and this one at 96,
            // the result is 100 + 6 - 105 = 1, so the address and its links move down by 1.
            float spacing = adrHeight + MIN_ADDRESS_SPACING - (curAdrShape.Position.Y - prevAdrShape.Position.Y);
            if (spacing > 0)
            { 
              AlignAdrShape(curAdrShape, spacing);
            }
          }
          curLinkTop  = linkShape.Position.Y;
          prevAdrShape = curAdrShape;
          curLinkShape = linkShape;
        }
        prevDestBottom = curLinkShape.Position.Y + linkHeight; 
        curAdrShape    = GetAdrShape(side, curLinkShape);
        adrHeight      = curAdrShape.Height;
        // Center address vertically against link
        curAdrShape.Position = new PointFloat(curAdrShape.Position.X, curLinkTop + ((prevDestBottom - curLinkTop - adrHeight) / 2));

        if (prevAdrShape != null)
        {
          float spacing = adrHeight + MIN_ADDRESS_SPACING - (curAdrShape.Position.Y - prevAdrShape.Position.Y);
          if (spacing > 0)
          { 
            AlignAdrShape(curAdrShape, spacing);
          }
        }
        else 
        {
          adrPrevBottom = curAdrShape.Position.Y;
        }
        adrCurTop    = curAdrShape.Position.Y;
        adrCurBottom = adrCurTop + adrHeight;
        //Center column vertically against address
        adrHeight = srcShape.Height;
        // Source centre minus column centre: with the source at Y 200 and height 100 the centre is
        // 250; a column from -9 to 300 has its centre at 145.5, so every shape on this side moves
        // down by 104.5.
        float vSpacing = (srcShape.Position.Y + (adrHeight / 2)) - (adrPrevBottom + ((adrCurBottom - adrPrevBottom) / 2));
        foreach (DiagramShape shape in linkShapes.Concat(adrShapes))
        {
          shape.Position = new PointFloat(shape.Position.X, shape.Position.Y + vSpacing);
        }
        // All address shapes are placed in dynamic space, 
        // therefore need to be aligned at left border
        if (side == DiagramSide.Left)
        {
          // Left-side shapes have different widths, so they are right-aligned to a common edge
          // next to the source.
          ReAlignLeftSide(linkShapes);
          ReAlignLeftSide(adrShapes);
        }
      }
    }

    /// <summary>
    /// Finds the rightmost right edge among the shapes, starting from 0, and moves each shape so
    /// its right edge sits there; a shape at X 10 with width 200 and a largest edge of 250 moves to
    /// X 50.
    /// </summary>
    private void ReAlignLeftSide(IEnumerable<DiagramShape> shapes)
    {
      float maxWidth = 0;
      foreach (DiagramShape shape in shapes)
      {
        if ((shape.Position.X + shape.Width) > maxWidth)
        {
          maxWidth = shape.Position.X + shape.Width;
        }
      }
      foreach (DiagramShape shape in shapes)
      {
        shape.Position = new PointFloat(shape.Position.X + (maxWidth - (shape.Position.X + shape.Width)), shape.Position.Y);
      }
    }

    public DiagramControl GetDiagram()
    {
      return this.AlDiagram;
    }
    #endregion
    #region Public
    /// <summary>
    /// Unlike InitDiagram, clears all items first and keeps the view and expand mode set earlier; a
    /// null address leaves the diagram empty.
    /// </summary>
    public void RefreshDiagram(Address address, List<LinkDisplayItem> displayItems)
    {
      this.AlDiagram.Items.Clear();
      this._address      =  address;
      this._displayItems = displayItems;
      if (this._address != null)
      {
        CreateDiagram();
      }
    }

    public void InitDiagram(Address address, List<LinkDisplayItem> displayItems, AdrLinkView view, bool isExpandMode)
    {
      this._address      = address;
      this._displayItems = displayItems;
      this._adrLinkView  = view;
      this._isExpandMode = isExpandMode;
      if (this._address != null)
      {
        CreateDiagram();
      }
    }
    /// <summary>
    /// Fits all items into view, then zooms out once when there is exactly one linked address and
    /// twice when there is none, so a sparse diagram is not shown at full size.
    /// </summary>
    public void LineUpDiagram()
    {
      this.AlDiagram.FitToItems(this.AlDiagram.Items);
      int adrCount = this.AlDiagram.Items.Count(x => x.TemplateName == "adrTemplate");
      if (adrCount < 1)
      {
        this.AlDiagram.ZoomOut();
      }
      if (adrCount < 2)
      {
        this.AlDiagram.ZoomOut();
      }
    }
    #endregion
    #region Helpers
    /// <summary>
    /// Items are split by X relative to the given shape; the query is deferred, so it re-reads the
    /// positions each time it is enumerated.
    /// </summary>
    private IEnumerable<DiagramShape> GetAdrShapes(DiagramSide side, DiagramShape shape)
    {
      if (side == DiagramSide.Left)
      {
        return this.AlDiagram.Items.Where(x => (x.Position.X < shape.Position.X) && x.TemplateName == "adrTemplate").Select(x => x as DiagramShape);
      }
      return this.AlDiagram.Items.Where(x => (x.Position.X > shape.Position.X) && x.TemplateName == "adrTemplate").Select(x => x as DiagramShape);
    }

    private IEnumerable<DiagramShape> GetLinkShapes(DiagramSide side, DiagramShape shape)
    {
      if (side == DiagramSide.Left)
      {
        return this.AlDiagram.Items.Where(x => (x.Position.X < shape.Position.X) && x.TemplateName == "linkTemplate").Select(x => x as DiagramShape);
      }
      return this.AlDiagram.Items.Where(x => (x.Position.X > shape.Position.X) && x.TemplateName == "linkTemplate").Select(x => x as DiagramShape);
    }

    /// <summary>
    /// Returns the address shape that a link shape connects to on the given side.
    /// </summary>
    private DiagramShape GetAdrShape(DiagramSide side, DiagramShape shape)
    {
      if (side == DiagramSide.Left)
      {
        return shape.IncomingConnectors.First().BeginItem as DiagramShape;
      }
      return shape.OutgoingConnectors.First().EndItem as DiagramShape;
    }

    /// <summary>
    /// Moves an address down and moves each shape at the far end of its connectors, which are its
    /// link shapes, by the same amount, so the group keeps its shape.
    /// </summary>
    private void AlignAdrShape(DiagramShape shape, float spacing)
    {
        shape.Position = new PointFloat(shape.Position.X, shape.Position.Y + spacing);
        foreach (DevExpress.Diagram.Core.IDiagramConnector con in shape.OutgoingConnectors)
        {
          DiagramShape destShape = (con as DiagramConnector).EndItem as DiagramShape;
          destShape.Position = new PointFloat(destShape.Position.X, destShape.Position.Y + spacing);
        }
        foreach (DevExpress.Diagram.Core.IDiagramConnector con in shape.IncomingConnectors)
        {
          DiagramShape sourceShape = (con as DiagramConnector).BeginItem as DiagramShape;
          sourceShape.Position = new PointFloat(sourceShape.Position.X, sourceShape.Position.Y + spacing);
        }
    }

    /// <summary>
    /// Puts an arrowhead on the begin of the left connector and removes the one at the end of the
    /// right connector.
    /// </summary>
    private void TurnArrows(DiagramConnector leftConnector, DiagramConnector rightConnector)
    {
      leftConnector.BeginArrow        = DevExpress.Diagram.Core.ArrowDescriptions.Arrows.ElementAt(1);
      leftConnector.BeginArrowSize    = new SizeF(7, 7);
      rightConnector.EndArrowSize     = new SizeF(0, 0);
    }

    private void ConnectItems(DiagramConnector connector, DiagramItem beginItem, DiagramItem endItem)
    {
      connector.Type = DevExpress.Diagram.Core.ConnectorType.Straight;
      connector.Appearance.BorderColor = Color.Gray;
      connector.BeginItem = beginItem;
      connector.EndItem   = endItem;
    }

    /// <summary>
    /// Width is the measured text width plus 50, but at least twice the height: with height 40,
    /// text 20 wide gives 80 and text 100 wide gives 150.
    /// </summary>
    private void ResizeShape(DiagramShape shape)
    {
      SizeF stringSize = base.CreateGraphics().MeasureString(shape.Content, shape.Appearance.Font);
      if ((stringSize.Width + 50) > (shape.Height * 2))
      {
        shape.Width = stringSize.Width + 50;
      }
      else
      {
        shape.Width = shape.Height * 2;
      }
    }

    private string TrimLink(string link)
    {
      if (link.Length > MAX_LINK_CHARACTER_LENGTH)
      {
        return string.Join("", link.Select(x => x.ToString()).Take(MAX_LINK_CHARACTER_LENGTH - 3).ToArray()) + "...";
      }
      return link;
    }

    /// <summary>
    /// Joins the first two comma-separated parts on two lines and skips blank ones; "A, B, C" gives
    /// "A", a line break, then " B", and later parts are dropped.
    /// </summary>
    private string CreateAdrTitle(string address)
    {
      string title     = string.Empty;
      string[] parts = address.Split(',');
      if ((parts.Any()) && (!string.IsNullOrWhiteSpace(parts.ElementAt(0))))
      {
        title += parts.ElementAt(0);
      }
      if ((parts.Count() > 1) && (!string.IsNullOrWhiteSpace(parts.ElementAt(1))))
      {
        title += Environment.NewLine + parts.ElementAt(1);
      }
      return title.TrimStart('\n');
    }


    #endregion
    #region Callbacks
    private void OnContextMenu_Click(object sender, EventArgs e)
    {
      // Focuses the grid row of the clicked link first, because the edit, delete and query actions
      // act on the focused row; for an address shape the DataContext is a string, so this cast
      // yields null.
      LinkDisplayItem item  = (_currentShape.DataContext as LinkDisplayItem);
      int rowHandle         = _adrLinkView.LinksGridView.FindRow(item);
      this._adrLinkView.LinksGridView.FocusedRowHandle = rowHandle;
      switch ((sender as ToolStripMenuItem).Name)
      {
        case "goToAdrItem":
          // For an address shape, focuses the first display item with that address and then
          // navigates from it.
          item = this._displayItems.First(x => x.Address == _currentShape.DataContext as string);
          rowHandle = this._adrLinkView.LinksGridView.FindRow(item);
          this._adrLinkView.LinksGridView.FocusedRowHandle = rowHandle;
          this._adrLinkView.GotoLink();
          break;
        case "editLinkItem":
          this._adrLinkView.EditLink();
          break;
        case "deleteLinkItem":
          this._adrLinkView.DeleteLinks();
          break;
        case "showQueryItem":
          this._adrLinkView.ShowQueryDialog();
          break;
      }
    }

    /// <summary>
    /// Picks the menu from the template name of the shape under the cursor: link, linked address or
    /// source; a click on a connector or empty space shows nothing.
    /// </summary>
    private void OnDiagram_MouseClick(object sender, MouseEventArgs e)
    {
      if ((e.Button == MouseButtons.Right) && (!this._isExpandMode))
      {
        DiagramItem item = this.AlDiagram.CalcHitItem(this.AlDiagram.PointToClient(Cursor.Position));
        this._currentShape = item as DiagramShape;
        if (this._currentShape != null)
        {
          switch(item.TemplateName)
          {
            case "linkTemplate":
              this.linkMenu.Show(Cursor.Position.X, Cursor.Position.Y);
              break;
            case "adrTemplate":
              this.addressMenu.Show(Cursor.Position.X, Cursor.Position.Y);
              break;
            case "srcAdrTemplate":
              this.filterMenu.Show(Cursor.Position.X, Cursor.Position.Y);
              break;
          }
        }
      }
    }

    /// <summary>
    /// A double-click on a linked address does the same as the address menu's "Gehe zu" entry: it
    /// focuses the first link to that address and navigates there.
    /// </summary>
    private void OnDiagram_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if ((e.Button == MouseButtons.Left) && (!this._isExpandMode))
      {
        DiagramItem item = this.AlDiagram.CalcHitItem(this.AlDiagram.PointToClient(Cursor.Position));
        this._currentShape = item as DiagramShape;
        if ((this._currentShape != null) && (item.TemplateName == "adrTemplate"))
        {
          LinkDisplayItem linkDisplayItem = this._displayItems.First(x => x.Address == _currentShape.DataContext as string);
          int rowHandle = this._adrLinkView.LinksGridView.FindRow(linkDisplayItem);
          this._adrLinkView.LinksGridView.FocusedRowHandle = rowHandle;
          this._adrLinkView.GotoLink();
        }
      }
    }

    /// <summary>
    /// Any move over a link shape replaces the hover copy with a new one showing the full text,
    /// centred horizontally over that shape; the copy is itself a link shape, so the mouse can rest
    /// on it without losing it.
    /// </summary>
    private void OnDiagram_MouseMove(object sender, MouseEventArgs e)
    {
      DiagramItem item = this.AlDiagram.CalcHitItem(this.AlDiagram.PointToClient(Cursor.Position));
      if (item != null && (item.TemplateName == "linkTemplate"))
      {
        this.AlDiagram.Items.Remove(_linkShape);
        LinkDisplayItem linkItem = (item.DataContext as LinkDisplayItem);
        _linkShape = CreateItemFromTemplate("linkTemplate", linkItem, linkItem.Link);
        ResizeShape(_linkShape);
        this.AlDiagram.Items.Add(_linkShape);
        _linkShape.Position = new PointFloat(item.Position.X - ((_linkShape.Width - item.Width) / 2), item.Position.Y);
      }
      else if(((item == null) || (item.TemplateName != "linkTemplate")))
      {
        this.AlDiagram.Items.Remove(_linkShape);
      }
    }

    private void OnFilterItem_Click(object sender, EventArgs e)
    {
      this._adrLinkView.ShowFilterDialog();
    }
    #endregion

    /// <summary>
    /// Stored in each address shape's Tag so that later links to the same address reuse its side.
    /// </summary>
    private enum DiagramSide
    {
      Left  = 0,
      Right = 1,
    }
  }
}
