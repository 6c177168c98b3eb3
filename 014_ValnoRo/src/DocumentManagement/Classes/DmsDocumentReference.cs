/*
 * Read-only IDocumentReference: the constructor stores the identifier and file name as given,
 * without checks, and Identifier and Filename return them unchanged.
 */
using ValnoRo.DocumentManagement.Classes;
using ValnoRo.Exceptions;

namespace ValnoRo.DocumentManagement.Classes
{
    public class DmsDocumentReference : IDocumentReference
    {
        private string _documentIdentifier;
        private string _fileName;

        public string Identifier => _documentIdentifier;

        public string Filename => _fileName;

        public DmsDocumentReference(string documentIdentifier, string fileName)
        {
            _documentIdentifier = documentIdentifier;
            _fileName = fileName;
        }
    }
}
