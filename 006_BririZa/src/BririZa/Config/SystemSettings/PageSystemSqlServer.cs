/*
 * Configuration page with the database caption, placed at position 300.
 */
using ValnoRo.ConfigurationDialog.Classes;

namespace BririZa.Config.SystemSettings
{
  public class PageSystemSqlServer : PageControlBase
  {
    public override string Caption
    {
      get { return Properties.Resources.Datenbank; }
    }

    public override int Position
    {
        get { return 300; }
    }
  }
}
