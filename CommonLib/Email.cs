using System;
using System.Net;
using System.Net.Mail;

namespace CommonLib
{
    public class Email
    {
        /// <summary>
        /// 用发件人的账号发送一封邮件，任何失败都返回false
        /// </summary>
        public bool SendMessage(string from, string password, string fromName, string subject, string to, string body, string smtpHost, int port)
        {
            try
            {
                using (MailMessage message = new MailMessage(new MailAddress(from, fromName), new MailAddress(to)))
                using (SmtpClient client = new SmtpClient(smtpHost, port))
                {
                    message.Subject = subject;
                    message.Body = body;
                    client.Credentials = new NetworkCredential(from, password);
                    client.Send(message);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
