namespace ValnoRo.Addins.OutlookAddin.Settings
{
  /// <summary>
  /// Shows a folder by its full path, for example in list controls.
  /// </summary>
  public class OutlookFolder
  {
    public string EntryId { get; set; }
    public string FullPath { get; set; }
    public string StoreId { get; set; }
    public bool IsPublicFolder { get; set; }

    public override string ToString()
    {
      return this.FullPath;
    }
  }
}
