// Stand-in for Aspose.Email, a paid library that can't be had here: only the members that Mbox2Pst calls.
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        public List<MapiAttachment> Attachments { get; private set; }

        /// <summary>
        /// Carries over only the attachments, sharing the same list, whereas Aspose.Email's
        /// conversion also carries subject, body and recipients.
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage message)
        {
            MapiMessage mapiMessage = new MapiMessage();
            mapiMessage.Attachments = message.Attachments;
            return mapiMessage;
        }
    }

    public class MapiAttachment
    {
        private byte[] data;

        internal MapiAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            LongFileName = fileName;
            DisplayName = fileName;
            this.data = data;
        }

        public string FileName { get; private set; }
        public string LongFileName { get; private set; }
        public string DisplayName { get; private set; }

        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, data);
        }
    }
}
