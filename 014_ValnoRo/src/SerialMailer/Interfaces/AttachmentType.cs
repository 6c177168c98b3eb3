/*
 * Attachment source kinds: File, DmsDocument, SingleLetter and Http, numbered 0 to 3.
 */
namespace ValnoRo.SerialMailer.Interfaces
{
	public enum AttachmentType
	{
		File,
		DmsDocument,
		SingleLetter,
		Http
	}
}
