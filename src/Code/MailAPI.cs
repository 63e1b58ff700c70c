using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    /// <summary>
    /// The message and addresses are static, so every instance shares the last message. The SMTP
    /// client is static too, and each constructor replaces it.
    /// </summary>
    public class MailAPI
    {
        private static MailMessage Mail_message;
        private static SmtpClient Smtp_client;
        private static MailAddress Mail_adress_from;
        private static MailAddress Mail_adress_to;
        private string Source_mail;

        /// <summary>
        /// MailAPI Constructor
        /// </summary>
        /// <param name="source_mail">Source mail address</param>
        /// <param name="user_name">source mail user name</param>
        /// <param name="password">source mail password</param>
        /// <param name="smtp">SMTP server</param>
        /// <param name="smtp_port">SMTP port</param>
        public MailAPI(string source_mail, string user_name, string password, string smtp, int smtp_port)
        {
            Source_mail = source_mail;
            Smtp_client = new SmtpClient(smtp);
            Smtp_client.Credentials = new System.Net.NetworkCredential(user_name, password);
            Smtp_client.Port = smtp_port;
            // SSL is always on, so the server and port must accept a secure connection.
            Smtp_client.EnableSsl = true;
        }

        /// <summary>
        /// Function for sending mail
        /// Optional to add attache files
        /// Optional to add CC 
        /// </summary>
        /// <param name="mail_address">Destination address</param>
        /// <param name="subject">Mail subject</param>
        /// <param name="message">Mail message</param>
        /// <param name="cc_address">Carbon copy mail address</param>
        /// <param name="attached_files">File paths to attach</param>
        /// <param name="font">Font</param>
        /// <param name="font_size">Font size</param>
        public void Send_Mail(List<string> mail_address, string subject, string message = "", List<string> cc_address = null,
            List<string> attached_files = null, string font = "Ariel", string font_size = "30")
        {
            if (mail_address != null)
            {
                Mail_adress_from = new MailAddress(Source_mail);
                // The first address becomes the To header and the rest are added after it. An
                // empty list throws here; a null list sends nothing.
                Mail_adress_to = new MailAddress(mail_address.ElementAt(0));
                Mail_message = new MailMessage(Mail_adress_from, Mail_adress_to);

                for (int i = 1; i < mail_address.Count; i++)
                {
                    Mail_message.To.Add(mail_address.ElementAt(i));
                }

                Mail_message.Subject = subject;
                Mail_message.IsBodyHtml = true;
                // CreateBody sets mail.Body itself and returns it, so this assignment stores the
                // same text again. The message text is inserted as HTML without encoding.
                Mail_message.Body = CreateBody(Mail_message, message, font, font_size);
                if (cc_address != null)
                {
                    foreach (string mail in cc_address)
                    {
                        Mail_message.CC.Add(mail);
                    }
                }
                if (attached_files != null)
                {
                    foreach (string file in attached_files)
                    {
                        Mail_message.Attachments.Add(new Attachment(file));
                    }
                }
                Smtp_client.Send(Mail_message);
                // Disposing the attachments releases their file handles after sending. If Send
                // throws, they stay open until Release_mail is called.
                Mail_message.Attachments.Dispose();
            }
        }

        /// <summary>
        /// Checks if string is in format of mail address
        /// </summary>
        /// <param name="email">Mail address string</param>
        /// <returns>True if adress is valid</returns>
        public static bool Is_valid_email(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                // MailAddress accepts addresses without a dot, so this check also requires a dot
                // somewhere in the string. Example: "user@host" is rejected.
                if (email.IndexOf('.') != -1)
                {
                    return true;
                }
                else
                    return false;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clean mail resources
        /// </summary>
        public void Release_mail()
        {
            // Does nothing before the first send.
            if (Mail_message!= null)
                Mail_message.Attachments.Dispose();
        }

        /// <summary>
        /// Creates body in a mail format
        /// </summary>
        /// <param name="mail">Mail to add</param>
        /// <param name="body">Mail body</param>
        /// <param name="font">Font</param>
        /// <param name="font_size">Font size</param>
        /// <returns></returns>
        public static string CreateBody(MailMessage mail, string body,string font, string font_size)
        {
            // {0} is the font, {1} the size in points and {2} the body. Any literal brace added to
            // this template must be doubled.
            mail.Body = string.Format(@"<html lang=""en"" xmlns=""http://www.w3.org/1999/xhtml"">
<head>
       <meta charset=""utf-8"" />
    <title></title>
</head>
<body>
       <span style='font-family:""{0}"";font-size:{1}pt ;font-style:italic;'>{2}</span>
</body>
</html>", font,font_size,body);

            return mail.Body;
        }
    }
}
