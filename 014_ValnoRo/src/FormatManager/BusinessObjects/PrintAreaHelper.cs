/*
 * Translates between PrintArea values and their localized display names, which are kept in one
 * static dictionary keyed by resource text. The dictionary is built on the first access to
 * PrintAreas and again each time a PrintAreaHelper is constructed. GetPrintArea reads it by key,
 * and GetDisplayName searches it by value.
 */
using System.Collections.Generic;
using System.Linq;
using ValnoRo.FormatManager.Types;
using ValnoRo.Properties;

namespace ValnoRo.FormatManager.BusinessObjects
{
    public class PrintAreaHelper
    {
        private static Dictionary<string, PrintArea> _printAreas;
        private static bool isInitialized = false;

        public PrintAreaHelper()
        {
            InitializePrintAreas();
        }

        public static Dictionary<string, PrintArea> PrintAreas
        {
            get
            {
                if (!isInitialized)
                {
                    InitializePrintAreas();
                }
                return _printAreas;
            }
        }

        private static void InitializePrintAreas()
        {
            // Three different names map to PrintArea.Single, one per format type. The initializer
            // calls Add, so two identical resource texts would throw ArgumentException here.
            _printAreas = new Dictionary<string, PrintArea>
                              {
                                  { Resources.Print_Area_Single_Label, PrintArea.Single },
                                  { Resources.Print_Area_Single_List, PrintArea.Single },
                                  { Resources.Print_Area_Single_Card, PrintArea.Single },
                                  { Resources.Print_Area_All , PrintArea.All },
                                  { Resources.Print_Area_All_Rech , PrintArea.AllRech },
                                  { Resources.Print_Area_Test_Print , PrintArea.Testprint }
                              };
            isInitialized = true;
        }

        public static string GetDisplayName(PrintArea printArea, FormatType? formatType = null)
        {
            string result = "";
            // Single with a List, Label or Card type returns that type's single-area name
            // directly; every other case searches the dictionary by value. The search takes the
            // first match in enumeration order, so Single without a type gives whichever single
            // name comes first. A value with no entry gives null, because the default pair's Key
            // is null.
            if (formatType.HasValue)
            {
                switch (formatType.Value)
                {
                    case FormatType.List:
                        result = printArea == PrintArea.Single ? Resources.Print_Area_Single_List : PrintAreas.FirstOrDefault(p => p.Value == printArea).Key;
                        break;
                    case FormatType.Label:
                        result = printArea == PrintArea.Single ? Resources.Print_Area_Single_Label : PrintAreas.FirstOrDefault(p => p.Value == printArea).Key;
                        break;
                    case FormatType.Card:
                        result = printArea == PrintArea.Single ? Resources.Print_Area_Single_Card : PrintAreas.FirstOrDefault(p => p.Value == printArea).Key;
                        break;
                    default:
                        result = PrintAreas.FirstOrDefault(p => p.Value == printArea).Key;
                        break;
                }
            }
            else
            {
                result = PrintAreas.FirstOrDefault(p => p.Value == printArea).Key;
            }

            return result;
        }

        public static PrintArea GetPrintArea(string displayName)
        {
            // Null maps to Single. Any other text must be a dictionary key, or the indexer throws
            // KeyNotFoundException; for example, the list single-area name returns Single.
            if(displayName == null)
            {
                return PrintArea.Single;
            }
            else
            {
                return PrintAreas[displayName];
            }
        }


    }
}
