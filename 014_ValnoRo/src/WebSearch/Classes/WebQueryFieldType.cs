/*
 * Lists the kinds of query fields a web search can fill, from name and address parts to phone,
 * email and a custom field.
 */
namespace ValnoRo.WebSearch.Classes {
   
   public enum WebQueryFieldType { 
      Firstname, 
      Lastname,
      Company,
      City,
      Zip,
      Country,
      Phone,
      EMail,
      Custom
   };
}
