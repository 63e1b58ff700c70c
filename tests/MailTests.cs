/*
 * Checks outgoing mail, the log file and zipping. The SMTP server keeps each message as a JSON
 * file in its messages folder, so a send is confirmed by polling that folder for the subject,
 * which must therefore differ between sends. Feedback goes through the manager and answers with an
 * event, while Send_mail is called directly and throws on an SMTP failure. The server is taken
 * down with a marker file and the network by clearing the manager's flag, and each is undone in
 * finally so later tests find them up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class MailTests
    {
        private const string MAIL = "/tmp/mailserver/";

        /// <summary>The message the SMTP server kept for a subject.</summary>
        private static JObject Received(string subject)
        {
            // Polls every 100 ms for up to 10 s and reads every kept message on each round; null
            // means no message with that subject arrived.
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; System.Threading.Thread.Sleep(100))
                foreach (string kept in Directory.GetFiles(MAIL + "messages"))
                {
                    JObject message = JObject.Parse(File.ReadAllText(kept));
                    if ((string)message["subject"] == subject)
                        return message;
                }
            return null;
        }

        private static SendFeedbackResponseEvent Feedback(string subject, bool attach_logs = false)
        {
            int from = Events.Mark();
            // The body and category are fixed; only the subject and whether logs are attached
            // vary.
            Manager.Send_Feedback(subject, "The lawn map is clear.", attach_logs, "Comments");
            return Events.Wait<SendFeedbackResponseEvent>(from);
        }

        [Fact]
        public void L1_feedback_reaches_the_configured_addresses_with_the_logs_and_fails_without_network_or_server()
        {
            DatabaseTests.Loaded();
            // The second mail's system view lists robot telemetry, so the robot is connected
            // first.
            RelayRobot.Connected();
            Assert.True(Feedback("Feedback without logs").Success);
            JObject mail = Received("Feedback without logs");
            // The recipients come from configuration, in this order.
            Assert.Equal(new[] { "support@mail.example", "dev@mail.example" }, mail["to"].Select(to => (string)to));
            Assert.Equal("robotools@mail.example", (string)mail["from"]);
            Assert.Contains("The lawn map is clear.", (string)mail["body"]);

            Assert.True(Feedback("Feedback with logs", attach_logs: true).Success);
            JArray attachments = (JArray)Received("Feedback with logs")["attachments"];
            // The first attachment is the zip of the logs; the second is a text system view sent
            // base64-encoded.
            Assert.EndsWith("zip temp.zip", (string)attachments[0]["name"]);
            string system_view = Encoding.UTF8.GetString(Convert.FromBase64String((string)attachments[1]["data"]));
            // The system view must carry the same battery voltage the manager currently holds,
            // looked up by its enum index.
            Assert.Contains("battery_voltage: " + Manager.Get_robot_telemetry_by_index(Manager.Get_index_of_enum_value("TelemetryIndex", "battery_voltage")), system_view);

            File.WriteAllText(MAIL + "127.0.0.12.down", "");
            try
            {
                // With the server marked down, the send fails but still answers with an event.
                Assert.False(Feedback("Feedback while the server is down").Success);
            }
            finally
            {
                File.Delete(MAIL + "127.0.0.12.down");
            }
            // Clearing the flag makes the manager treat the PC as offline until the finally block
            // sets it back.
            Manager.Network_connection = false;
            try
            {
                Assert.Equal("Please Make Sure Your PC is Connected to the Internet.", Feedback("Feedback offline").Message);
            }
            finally
            {
                Manager.Network_connection = true;
            }
        }

        [Fact]
        public void L2_a_mail_goes_to_every_address_of_the_list_and_addresses_are_checked()
        {
            MailAPI mail_api = new MailAPI("robotools@mail.example", "robotools", "mailpass", "smtp.mail.example", 587);
            // Both lists become recipients: the received message lists the main list first, then
            // the extra one.
            Manager.Send_mail(mail_api, new List<string> { "a@mail.example", "b@mail.example" }, "Two readers", "Hello", new List<string> { "c@mail.example" });
            Assert.Equal(new[] { "a@mail.example", "b@mail.example", "c@mail.example" }, Received("Two readers")["to"].Select(to => (string)to));
            // With a wrong password the server refuses, and Send_mail lets the SmtpException
            // through.
            Assert.Throws<System.Net.Mail.SmtpException>(() => Manager.Send_mail(new MailAPI("robotools@mail.example", "robotools", "wrong", "smtp.mail.example", 587),
                                                                                  new List<string> { "a@mail.example" }, "Refused"));

            Assert.True(Manager.Validate_Email_address("support@mail.example"));
            // A domain without a dot is rejected, as is an address with no at sign.
            Assert.False(Manager.Validate_Email_address("support@localhost"));
            Assert.False(Manager.Validate_Email_address("support mail.example"));
        }

        [Fact]
        public void L3_lines_and_exceptions_go_to_the_log_file_and_files_to_a_zip()
        {
            // The log file is named after the start time the manager stores privately, which is
            // read through reflection.
            string start = (string)typeof(Manager).GetField("Start_application_date_time", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string log = Manager.Application_local_folder_path + @"Logs\" + start + ".txt";
            using (new FileStream(log, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) // another writer holds the file: the line waits for the next one
                Manager.Add_line_to_log_file("Mail test", "held");
            Manager.Add_line_to_log_file("Mail test", "a line");
            // Written with the line number and context text, in the format asserted below.
            Manager.Catch_exception(new InvalidOperationException("boom"), "Mail_test", 42, "while testing");
            // Exceptions from Get_all_files are not written, as the absent "quiet" below shows.
            Manager.Catch_exception(new InvalidOperationException("quiet"), "Get_all_files");
            string written = File.ReadAllText(log);
            // Both lines end with a period and a newline. The held line is present, so it was kept
            // and written later rather than lost.
            Assert.Contains(": Mail test: held." + Environment.NewLine, written);
            Assert.Contains(": Mail test: a line." + Environment.NewLine, written);
            Assert.Contains("EXCEPTION!!!: Error - while testing, Line - 42, method name - Mail_test, Exception - boom.", written);
            Assert.DoesNotContain("quiet", written);

            // Going one second back allows for file times that are coarser than DateTime.Now.
            DateTime zipped = DateTime.Now.AddSeconds(-1);
            Manager.Extract_files_to_zip(new List<string> { log });
            Assert.True(File.GetLastWriteTime(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip") >= zipped); // a new zip; under Mono the copies beside its folder leave it empty (README)
        }
    }
}
