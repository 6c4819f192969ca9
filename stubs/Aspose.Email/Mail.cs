// Stand-in for Aspose.Email, a paid library that can't be had here: only the members that Mbox2Pst calls.
// Messages are read from Outlook .msg files by the MsgReader package.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Email.Outlook;
using MsgReader.Outlook;

namespace Aspose.Email.Mail
{
    public enum MailMessageLoadOptions
    {
        DefaultMsg
    }

    public enum SaveOptions
    {
        DefaultHtml
    }

    public class MailAddress
    {
        private string text;

        internal MailAddress(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class MailAddressCollection
    {
        private string text;
        private int count;

        internal MailAddressCollection(Storage.Message message, RecipientType type)
        {
            count = message.Recipients.Count(r => r.Type == type);
            text = message.GetEmailRecipientsRfc822Format(type);
        }

        public int Count
        {
            get { return count; }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class MailMessage
    {
        public string Subject { get; private set; }
        public MailAddress From { get; private set; }
        public MailAddressCollection To { get; private set; }
        public MailAddressCollection CC { get; private set; }
        public MailAddressCollection Bcc { get; private set; }
        public DateTime Date { get; private set; }
        public string HtmlBody { get; set; }
        internal List<MapiAttachment> Attachments = new List<MapiAttachment>();

        /// <summary>
        /// The options are ignored and the file is always read as an Outlook .msg through
        /// MsgReader, whereas Aspose.Email picks the reader from the options.
        /// </summary>
        public static MailMessage Load(string fileName, MailMessageLoadOptions options)
        {
            using (Storage.Message message = new Storage.Message(fileName))
            {
                MailMessage mailMessage = new MailMessage();
                mailMessage.Subject = message.Subject ?? string.Empty;
                mailMessage.From = new MailAddress(message.GetEmailSenderRfc822Format());
                mailMessage.To = new MailAddressCollection(message, RecipientType.To);
                mailMessage.CC = new MailAddressCollection(message, RecipientType.Cc);
                mailMessage.Bcc = new MailAddressCollection(message, RecipientType.Bcc);
                if (message.SentOn.HasValue)
                    mailMessage.Date = message.SentOn.Value.LocalDateTime;
                mailMessage.HtmlBody = message.BodyHtml;
                if (mailMessage.HtmlBody == null)
                    mailMessage.HtmlBody = WebUtility.HtmlEncode(message.BodyText ?? string.Empty).Replace("\r\n", "<br>").Replace("\n", "<br>");
                foreach (Storage.Attachment attachment in message.Attachments.OfType<Storage.Attachment>())
                    mailMessage.Attachments.Add(new MapiAttachment(attachment.FileName, attachment.Data));
                return mailMessage;
            }
        }

        /// <summary>
        /// Ignores the options and writes only HtmlBody as UTF-8 text, whereas Aspose.Email saves
        /// the whole message in the format the options choose.
        /// </summary>
        public void Save(string fileName, SaveOptions options)
        {
            File.WriteAllBytes(fileName, Encoding.UTF8.GetBytes(HtmlBody));
        }
    }
}
