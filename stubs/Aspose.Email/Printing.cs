// Stand-in for Aspose.Email, a paid library that can't be had here: only the members that Mbox2Pst calls.
// MailPrinter stands in for a renderer, which is not rebuilt: it writes the message's HtmlBody,
// the header block that Mbox2Pst puts in it included, to the given path, whatever format is asked for.
using Aspose.Email.Mail;

namespace Aspose.Email.Printing
{
    public enum MessageFormattingFlags
    {
        None
    }

    public enum PrintFormat
    {
        Xps
    }

    public class MailPrinter
    {
        public MessageFormattingFlags FormattingFlags { get; set; }

        public void Print(MailMessage message, string fileName, PrintFormat format)
        {
            message.Save(fileName, SaveOptions.DefaultHtml);
        }
    }
}
