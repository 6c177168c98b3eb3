/*
 * Declares a named item with a category and a caption; IReportsManager lists these per group and
 * finds them by name.
 */
namespace ValnoRo.ViewManager.Interfaces {
   
   public interface IGardatraDataViewItem {

      string Name { get; set; }
      string CategoryName { get; set; }
      string Caption { get; set; }
   }
}
