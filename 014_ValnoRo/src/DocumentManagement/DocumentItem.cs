/*
 * Plain data holder describing one document: provider, identifier, caption, suffix, dates and
 * whether it references another document.
 */
using System;

namespace ValnoRo.DocumentManagement
{
    public class DocumentItem
    {
        public string Provider { get; set; }
        public string Identifier { get; set; }
        public string Caption { get; set; }
        public string DocumentSuffix { get; set; }
        public DateTime DateCreate { get; set; }
        public DateTime DateModified { get; set; }
        public bool HasDocumentReference { get; set; }
    }
}
