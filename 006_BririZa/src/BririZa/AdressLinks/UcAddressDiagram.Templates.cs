using System.Linq;
using DevExpress.XtraDiagram;

namespace BririZa.AdressLinks
{
  public partial class UcAddressDiagram
  {
    /// <summary>
    /// A new shape looking like the named template shape of the org chart controller, showing
    /// the content and carrying the data context.
    /// </summary>
    private DiagramShape CreateItemFromTemplate(string templateName, object dataContext, string content)
    {
      var template = (DiagramShape)this._itemTemplates.First(x => x.TemplateName == templateName);
      var shape = new DiagramShape
      {
        TemplateName = templateName,
        Shape        = template.Shape,
        Size         = template.Size,
        Anchors      = template.Anchors,
        ForegroundId = template.ForegroundId,
        Content      = content,
        DataContext  = dataContext
      };
      shape.Appearance.BackColor   = template.Appearance.BackColor;
      shape.Appearance.BorderColor = template.Appearance.BorderColor;
      shape.Appearance.BorderSize  = template.Appearance.BorderSize;
      shape.Appearance.Font        = template.Appearance.Font;
      shape.Appearance.ForeColor   = template.Appearance.ForeColor;
      return shape;
    }
  }
}
