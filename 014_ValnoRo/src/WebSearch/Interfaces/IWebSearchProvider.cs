/*
 * Declares a web search provider with its name, caption, images and search URL. It lists the field
 * values it requires, and builds a search URI either from typed field values or from plain text
 * values. BeforeSearch returns a string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using ValnoRo.WebSearch.Classes;

namespace ValnoRo.WebSearch.Interfaces {

   public interface IWebSearchProvider {

      string Name { get; }
      bool EnableSearchBox { get; }
      string Caption { get; }
      Image SmallImage { get; }
      Image PinImage { get; }
      string SearchUrl { get; }
      ReadOnlyCollection<WebQueryField> RequieredFiedValues { get; }
      string BuildSearchUri(ReadOnlyCollection<WebFieldValue> values);
      string BeforeSearch();
      string BuildSearchUriFromText(IEnumerable<string> values);
   }
}
