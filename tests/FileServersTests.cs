/*
 * Checks the file-server side of the manager: choosing between the main and backup HTTP servers,
 * mirroring served files into the local application folder, and the local-folder, log-cleanup and
 * zip helpers. A server is taken down by writing a marker file named after its address under the
 * file-server temp folder. It is brought back by deleting that file, always inside try/finally so
 * later tests find every server up. Network checks mark the event log first, trigger the manager,
 * then wait for the matching event raised after that mark. Eventually polls for work that the
 * manager's background thread finishes on its own schedule.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    /// <summary>
    /// In xUnit, tests that share a collection name never run in parallel with each other, which
    /// matters because these tests change shared server files and manager state.
    /// </summary>
    [Collection("4 File servers")]
    public class FileServersTests
    {
        /// <summary>
        /// Folder the file servers serve from; the mirror test edits a file here and compares the
        /// local copies against it byte for byte.
        /// </summary>
        private const string SERVED = "/tmp/fileservers/root/Files/";

        private static string Local(string name)
        {
            // Plain concatenation, so the name must not start with a separator and uses the
            // application's backslash paths, e.g. "Test Images\\quick_check.png".
            return Manager.Application_local_folder_path + name;
        }

        private static bool Eventually(Func<bool> condition, int timeout = 30000)
        {
            // Polls every 200 ms until the deadline, 30 s by default; an exception thrown by the
            // condition is not caught and ends the wait.
            for (DateTime end = DateTime.Now.AddMilliseconds(timeout); DateTime.Now < end; Thread.Sleep(200))
                if (condition())
                    return true;
            // One last check after the deadline, so a condition that became true during the final
            // sleep still counts.
            return condition();
        }

        private static ServerPropertiesEvent Check_network(params string[] down)
        {
            foreach (string address in down)
                File.WriteAllText("/tmp/fileservers/" + address + ".down", "");
            try
            {
                // Settles the background work first, then marks, so only events raised after this
                // point are considered.
                Events.Background_idle();
                int from = Events.Mark();
                Manager.Check_network_connection();
                // Waits for the first properties event after the mark that carries connection-test
                // messages, which is this check's result.
                return Events.Wait<ServerPropertiesEvent>(from, e => e.Test_connection_messages != null);
            }
            finally
            {
                // The markers are removed in finally, so a failed wait still brings the servers
                // back up.
                foreach (string address in down)
                    File.Delete("/tmp/fileservers/" + address + ".down");
            }
        }

        [Fact]
        public void I1_the_file_servers_are_checked_and_a_backup_serves_when_the_main_is_down()
        {
            ServerPropertiesEvent loaded = DatabaseTests.Loaded();
            Assert.Contains("Remote Server HTTP Connection OK", loaded.Test_connection_messages);
            Assert.Contains("Remote Server FTP Connection OK", loaded.Test_connection_messages);
            Assert.True(loaded.Remote_server_connection);
            try
            {
                // With only the main HTTP server down, the check moves to the first backup line
                // and the HTTP folder path follows it.
                Assert.Contains("Remote Server HTTP Connection Forword to Backup Line 1", Check_network("127.0.0.7").Test_connection_messages);
                Assert.Equal("http://files-backup1.service.example/rt/Files/", Manager.Http_server_folder_path);
                // With the main server and both backups down, no line is left and an error message
                // is reported.
                Assert.Contains("Remote server http connection error", Check_network("127.0.0.7", "127.0.0.8", "127.0.0.9").Test_connection_messages);
            }
            finally
            {
                // A check with no markers runs with every server up, which restores the main path
                // asserted below.
                Check_network();
            }
            Assert.Equal("http://files-main.service.example/rt/Files/", Manager.Http_server_folder_path);
        }

        [Fact]
        public void I3_O7_O9_the_mirror_fetches_new_and_changed_files_and_the_missing_programmer()
        {
            DatabaseTests.Loaded();
            string image = Local("Test Images\\quick_check.png"), changed = Local("Test Images\\wire_calibration.png");
            // The mirror runs in the background after loading, so the local files may appear only
            // after a while.
            Assert.True(Eventually(() => File.Exists(image) && File.Exists(changed)));
            Assert.Equal(File.ReadAllBytes(SERVED + "Test Images/quick_check.png"), File.ReadAllBytes(image));
            Assert.True(Eventually(() => File.Exists(Local("Local DB\\") + "/SW_ROBOTOOLS.mdb")));

            DateTime unchanged = File.GetLastWriteTime(image);
            File.AppendAllText(SERVED + "Test Images/wire_calibration.png", "changed on the server");
            try
            {
                Events.Background_idle();
                // Removing the programmer folder makes it a missing folder that the mirror must
                // fetch again in full.
                Directory.Delete(SOFTWARE_PROGRAMER_FOLDER, true);
                // as the connection thread renews a lost network: the background thread's Renew_network_connection state mirrors the files
                Manager.Network_connection = false;
                // Clearing the network flag and the retry counter, then setting the private pause
                // event through reflection, wakes the background thread into its renew-network
                // state.
                Manager.Renew_communication_retry = 0;
                ((ManualResetEvent)typeof(Manager).GetField("Robot_background_thread_pause_event", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Set();
                // Lengths are compared because the append made the served file longer, so equal
                // lengths mean the changed copy was fetched.
                Assert.True(Eventually(() => new FileInfo(changed).Length == new FileInfo(SERVED + "Test Images/wire_calibration.png").Length));
                Assert.True(Eventually(() => Directory.Exists(SOFTWARE_PROGRAMER_FOLDER) && Directory.GetFiles(SOFTWARE_PROGRAMER_FOLDER).Sum(file => new FileInfo(file).Length) == 7352572));
                // The unchanged file keeps its write time, showing the mirror copies only new or
                // changed files.
                Assert.Equal(unchanged, File.GetLastWriteTime(image));
            }
            finally
            {
                // Restores the served file from the repository copy so a rerun starts with both
                // sides equal.
                File.Copy("../../../files/Test Images/wire_calibration.png", SERVED + "Test Images/wire_calibration.png", true);
            }
        }

        [Fact]
        public void I4_local_folders_are_made_old_logs_deleted_and_zips_extracted()
        {
            Manager.Validate_local_Folders();
            Assert.True(Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Logs\"));

            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(Path.Combine(folder, "old.txt"), "old");
            File.SetLastWriteTime(Path.Combine(folder, "old.txt"), DateTime.Now.AddDays(-40));
            File.WriteAllText(Path.Combine(folder, "new.txt"), "new");
            // With a 30-day threshold, the 40-day-old file is deleted and the fresh one is kept.
            Manager.Delete_old_log_file(folder, 30);
            Assert.Equal(new[] { Path.Combine(folder, "new.txt") }, Directory.GetFiles(folder));

            // The path is relative to the working directory, three levels up to the repository's
            // files folder.
            Manager.Extract_zip_file("../../../files/Robotools Ble.zip", Path.Combine(folder, "Ble"));
            Assert.True(File.Exists(Path.Combine(folder, "Ble", "synodor_ble_service.bat")));
        }
    }
}
