/*
 * Sends mail in two ways. The first uses a mail account, applying a format to a record of a
 * described table for a given receiver. The second takes an explicit recipient, subject and body,
 * with isHtml marking an HTML body. Both overloads take an address unit of work and a system unit
 * of work.
 */
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;
using ValnoRo.MailAccounts.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.WebMailer.Interfaces {

   public interface IWebMailerController {

      void SendMail(MailAccount mailAccount, string receiver, IFormat format, ReadOnlyDynamicClass record, TableInfo tableInfo, GardatraUnitOfWork unitOfWorkAdress, GardatraUnitOfWork unitOfWorkSystem);
      void SendMail(string recipient, string subject, string body, bool isHtml, GardatraUnitOfWork unitOfWorkAdress, GardatraUnitOfWork unitOfWorkSystem);
   }
}
