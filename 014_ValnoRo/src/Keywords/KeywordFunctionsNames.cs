
/*
 * String constants that name keyword assignment functions. Each value is the PascalCase form of
 * its constant's name, so callers can use the constant instead of repeating the literal.
 */
namespace ValnoRo.Keywords
{
    public class KeywordFunctionsNames
    {
        // register field (control)
        public const string KEYWORD_ASSIGNED_DIRECTLY = "KeywordAssignedDirectly";
        public const string KEYWORDS_ASSIGNED_DIRECTLY = "KeywordsAssignedDirectly";
        public const string KEYWORDS_ASSIGNED_BYNAME_DIRECTLY = "KeywordsAssignedByNameDirectly";

        // register third-party-module
        public const string KEYWORD_ASSIGNED_INDIRECTLY = "KeywordAssignedIndirectly";

        //HybridCheck
        public const string KEYWORD_ASSIGNED_DIRECTLY_AND_INDIRECTLY = "KeywordAssignedDirectlyAndIndirectly";                
    }
}
