using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Threading.Tasks;
using Google.Cloud.Firestore;

namespace BelnoTor
{
    /// <summary>
    /// A program of the product line (the Product collection), by module name.
    /// </summary>
    [FirestoreData]
    public class Product
    {
        public string ModuleName { get; set; }
        public string FilePath { get; set; }
        public string OriginalName { get; set; }
    }

    public static class AnalyticsSystem
    {
        /// <summary>
        /// Records an event in the Analytics collection.
        /// </summary>
        public static async Task LogAnalytics(string message, DateTime time)
        {
            await FirestoreDb.Create("YOUR_FIRESTORE_PROJECT_ID").Collection("Analytics").Document().SetAsync(new System.Collections.Generic.Dictionary<string, object> { { "Message", message }, { "Time", time } });
        }
    }

    public static class PayGateway
    {
        /// <summary>
        /// Reads a mail template that ships beside the program.
        /// </summary>
        public static string ReadFromHtml(string relativePath)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath));
        }
    }

    public static class MailHelper
    {
        /// <summary>
        /// Sends a mail through the SMTP settings in the program's config (system.net/mailSettings).
        /// A pickup folder is taken from the program's folder and made when missing (Mono does
        /// not read the delivery method from the config, and .NET wants the folder absolute).
        /// </summary>
        public static void Send(string to, string cc, string bcc, string subject, string body, string from)
        {
            using (var message = new MailMessage(from, to, subject, body))
            using (var client = new SmtpClient())
            {
                var settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                if (settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    client.DeliveryMethod = settings.DeliveryMethod;
                    client.PickupDirectoryLocation = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.SpecifiedPickupDirectory.PickupDirectoryLocation)).FullName;
                }
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(cc);
                }
                if (!string.IsNullOrEmpty(bcc))
                {
                    message.Bcc.Add(bcc);
                }
                client.Send(message);
            }
        }
    }
}
