/*
 * Declares a named group with a display caption; IReportsManager.ReportCollection uses these
 * groups as its keys.
 */
namespace ValnoRo.ViewManager.Interfaces {
   
   public interface IGardatraDataViewGroup {

      string Name { get; set; }
      string Caption { get; set; }
   }
}
