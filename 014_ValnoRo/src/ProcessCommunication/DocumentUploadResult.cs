/*
 * Reports the outcome of a document upload as a file name plus status flags.
 */
namespace ValnoRo.ProcessCommunication
{
    public class DocumentUploadResult
    {
        public bool DocumentExists { get; set; }
        public string FileName { get; set; }
        public bool Unauthorized { get; set; }
        public bool NoGardatraDms { get; set; }
    }
}
