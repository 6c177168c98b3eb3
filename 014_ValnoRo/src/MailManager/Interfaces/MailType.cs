/*
 * Plain enum of channel kinds with explicit values; Mail, the default, is 0.
 */
namespace ValnoRo.MailManager.Interfaces
{
    public enum MailType
    {
        Mail = 0,
        Fax = 1,
        SMS = 2,
        Phone = 4,
        Answerphone = 16,
        Video = 32
    }
}
