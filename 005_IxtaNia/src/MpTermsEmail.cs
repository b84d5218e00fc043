using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;

namespace IxtaNia
{
    /// <summary>
    /// E-mails credit-application terms to the applicant through the merchant's terms mail account
    /// (DalvoNo.Settings.MerchantTermsEmailInfo). The send runs in the background: the call returns
    /// at once, and a failure to send is logged and faults the returned task.
    /// </summary>
    internal static class MpTermsEmail
    {
        /// <param name="to">The applicant's address.</param>
        /// <param name="from">The sender shown to the applicant; the account's own address when empty.</param>
        /// <param name="attachments">Local files to attach (terms documents), or null.</param>
        /// <param name="isHtml">Whether the body is HTML.</param>
        public static Task EmailTermsAsync(string to, string subject, string body, string from = null, List<string> attachments = null, bool isHtml = false)
        {
            EmailInfo account = DalvoNo.Settings.MerchantTermsEmailInfo;
            return Task.Run(() => Send(account, to, subject, body, from, attachments, isHtml));
        }

        private static void Send(EmailInfo account, string to, string subject, string body, string from, List<string> attachments, bool isHtml)
        {
            try
            {
                using (SmtpClient client = new SmtpClient(account.Server, account.Port))
                {
                    Logger.Debug("EmailTerms: Server({0}), Port({1})", client.Host, client.Port);
                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    client.EnableSsl = true;
                    client.Credentials = new NetworkCredential(account.Sender, SimpleAES.DecryptString(account.Password));

                    using (MailMessage message = new MailMessage(string.IsNullOrEmpty(from) ? account.Sender : from, to))
                    {
                        message.Subject = subject;
                        message.Body = body;
                        message.IsBodyHtml = isHtml;
                        if (attachments != null)
                        {
                            foreach (string filename in attachments)
                            {
                                if (!string.IsNullOrEmpty(filename))
                                    message.Attachments.Add(new Attachment(filename));
                            }
                        }
                        client.Send(message);
                        Logger.Debug("EmailTerms: sent to {0}", to);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("MpTermsEmail:EmailTermsAsync:Exception: {0}", ex.ToString());
                throw;
            }
        }
    }
}
