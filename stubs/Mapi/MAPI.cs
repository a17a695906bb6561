// Stand-in for the MAPI mail client (the program opens a new mail in the user's mail client):
// here the message, with its recipients and attachments, is written as an .eml file into
// %TEMP%/BriroVioMail, where any mail program can open it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class MAPI
    {
        private readonly List<string> recipientsTo = new List<string>();
        private readonly List<string> attachments = new List<string>();

        public void AddRecipientTo(string email)
        {
            recipientsTo.Add(email);
        }

        public void AddAttachment(string fileName)
        {
            attachments.Add(fileName);
        }

        /// <summary>
        /// Writes the message and returns the path of the .eml file.
        /// </summary>
        public string SendMailPopup(string subject, string body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "BriroVioMail");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            StringBuilder sb = new StringBuilder();
            sb.Append("X-Unsent: 1\r\n");
            if (recipientsTo.Count > 0)
                sb.Append("To: ").Append(string.Join(", ", recipientsTo)).Append("\r\n");
            sb.Append("Subject: =?utf-8?B?").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(subject ?? string.Empty))).Append("?=\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(body ?? string.Empty), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            foreach (string attachment in attachments)
            {
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(Path.GetFileName(attachment)).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(Path.GetFileName(attachment)).Append("\"\r\n\r\n");
                sb.Append(Convert.ToBase64String(File.ReadAllBytes(attachment), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            sb.Append("--").Append(boundary).Append("--\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
            return path;
        }
    }
}
