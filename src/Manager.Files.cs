/*
 * Helpers for the static Manager class that handle files, folders, logging, feedback mail,
 * connectivity checks and enum lookups by reflection, using fixed folder trees on the C: drive and
 * shared state from GlobalVariables. Validate_local_Folders builds the folders that logging, temp
 * zips and downloads use. Add_line_to_log_file buffers messages in a shared list and appends them
 * to a log file named after the application start time. Send_Feedback dumps telemetry through the
 * enum helpers, zips recent logs with Extract_files_to_zip and sends them with Send_mail. The
 * connection checks return false instead of throwing, and the download helpers retry until the
 * local file size matches the server's size.
 */
using static Server.GlobalVariables;
using Server.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Server.API;
using Server;
using Microsoft.Win32;
using System.Net;
using DeviceTypeAPI = Server.DeviceTypeAPI;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// Creates the folder trees for three tools under one root, each with its own Files
        /// subfolder, so later file writes do not fail on a missing directory.
        /// </summary>
        public static void Validate_local_Folders()
        {

            // Directory.CreateDirectory also creates any missing parent folders, so each line
            // works even if an earlier one was skipped.
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Robot Settings\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Robot Settings\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Company Settings\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Company Settings\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Software Versions\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Software Versions\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Test Images\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Test Images\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Buttons Icon\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Buttons Icon\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Buttons Icon\Beta\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Buttons Icon\Beta\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Debug Files\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Debug Files\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Local DB\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Local DB\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Temp\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Temp\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Logs\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Logs\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\User Settings\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\User Settings\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Robotools Ble\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Robotools Ble\");

            // A smaller tree for a second tool, holding only a local DB, logs and temp.
            if (!Directory.Exists(@"C:\RenbeLio\Robotests\Project\Files\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotests\Project\Files\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotests\Project\Files\Local DB\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotests\Project\Files\Local DB\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotests\Project\Files\Logs\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotests\Project\Files\Logs\");
            if (!Directory.Exists(@"C:\RenbeLio\Robotests\Project\Files\Temp\")) Directory.CreateDirectory(@"C:\RenbeLio\Robotests\Project\Files\Temp\");

            // A third tool's tree, holding only temp and logs.
            if (!Directory.Exists(@"C:\RenbeLio\RndTools\Project\Files\")) Directory.CreateDirectory(@"C:\RenbeLio\RndTools\Project\Files\");
            if (!Directory.Exists(@"C:\RenbeLio\RndTools\Project\Files\Temp\")) Directory.CreateDirectory(@"C:\RenbeLio\RndTools\Project\Files\Temp\");
            if (!Directory.Exists(@"C:\RenbeLio\RndTools\Project\Files\Logs\")) Directory.CreateDirectory(@"C:\RenbeLio\RndTools\Project\Files\Logs\");
        }
        /// <summary>
        /// Checks whether local resource folders look complete and clears the matching
        /// GlobalVariables flags when they do not. It only ever sets the flags to false and never
        /// to true.
        /// </summary>
        public static void Check_for_local_files()
        {
            // A missing programmer folder means its files must be fetched again.
            if (!Directory.Exists(@"C:\RenbeLio\STM Software Programmer\"))
            {
                Stm_files_exist = false;
            }
            else
            {
                // if the STM Software Programmer folder directory exist, check the total size of the local files
                if (Directory.GetFiles(@"C:\RenbeLio\STM Software Programmer\", "*", SearchOption.AllDirectories).Sum(t => (new FileInfo(t).Length)) != 7352572)
                {
                    Stm_files_exist = false;
                    // The partial or damaged copy is removed, with read-only attributes cleared,
                    // so a fresh copy can be placed there.
                    ForceDeleteDirectory(@"C:\RenbeLio\STM Software Programmer\");
                }
            }

            if (!Directory.Exists(Application_local_folder_path + @"Local DB\"))
            {
                Local_db_tamplates_exist = false;
            }
            else
            {
                // A total of under 3 bytes across the Local DB tree counts as having no templates.
                // For example, a folder that holds only empty files sums to 0 and clears the flag.
                if (Directory.GetFiles(Application_local_folder_path + @"Local DB\", "*", SearchOption.AllDirectories).Sum(t => (new FileInfo(t).Length)) < 3)
                {
                    Local_db_tamplates_exist = false;
                }

            }
        }
        /// <summary>
        /// Empties a directory recursively but keeps the directory itself. Each subfolder is
        /// emptied first, because DirectoryInfo.Delete without recursion throws on a folder that
        /// still has content.
        /// </summary>
        public static void Delete_all_files(string directory_path)
        {
            System.IO.DirectoryInfo di = new DirectoryInfo(directory_path);

            foreach (FileInfo file in di.GetFiles())
            {
                // FileInfo.Delete throws on a read-only file. Use ForceDeleteDirectory when
                // attributes may be set.
                file.Delete();
            }
            foreach (DirectoryInfo dir in di.GetDirectories())
            {
                Delete_all_files(dir.FullName);
                dir.Delete();
            }
        }
        /// <summary>
        /// Deletes a whole directory tree even if it holds read-only or hidden entries.
        /// </summary>
        public static void ForceDeleteDirectory(string path)
        {
            // The object initializer resets the root folder's own attributes before its children
            // are walked.
            var directory = new DirectoryInfo(path) { Attributes = FileAttributes.Normal };

            foreach (var info in directory.GetFileSystemInfos("*", SearchOption.AllDirectories))
            {
                // Resetting every file and subfolder to Normal removes the read-only flag, which
                // would otherwise make the recursive Delete below throw.
                info.Attributes = FileAttributes.Normal;
            }

            directory.Delete(true);
        }
        /// <summary>
        /// Extracts a zip archive into a folder. It logs only on success, and any failure, such as
        /// an entry whose file already exists in the target, goes to Catch_exception instead of the
        /// caller.
        /// </summary>
        public static void Extract_zip_file(string zip_path, string extract_path)
        {
            try
            {
                ZipFile.ExtractToDirectory(zip_path, extract_path);
                Add_line_to_log_file("Extract Zip file", zip_path + extract_path);
            }
            catch (Exception e) { Catch_exception(e, "Extract_zip_file", 5087, ""); }
        }
        /// <summary>
        /// Returns true only when an ICMP echo gets a Success reply. Non-success statuses and
        /// PingException both give false.
        /// </summary>
        public static bool Send_ping(string adress)
        {
            bool is_active = false;
            Ping pinger = null;
            // Only PingException is caught here, so argument errors such as a null address still
            // reach the caller. The finally block disposes the Ping on every path.
            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(adress);
                is_active = reply.Status == IPStatus.Success;
            }
            catch (PingException p) { Catch_exception(p, "Send_ping", 5104, ""); }
            finally { if (pinger != null) { pinger.Dispose(); } }
            return is_active;
        }
        /// <summary>
        /// Copies the file over any existing destination and then, if asked, deletes the source. If
        /// the copy throws, the source is left untouched.
        /// </summary>
        public static void Move_File(string source_file_path, string destination_file_path, bool delete_source_file)
        {

            System.IO.File.Copy(source_file_path, destination_file_path, true);
            if (delete_source_file)
                System.IO.File.Delete(source_file_path);

        }
        /// <summary>
        /// Appends a timestamped line to the current run's log file and never throws. The timestamp
        /// holds hours, minutes, seconds, fractions of a second and the day of the month.
        /// </summary>
        public static void Add_line_to_log_file(string header, string data)
        {
            try
            {
                // Falls back to the tool's default Files folder so logging still works before the
                // folder path has been set.
                if (Application_local_folder_path == null) Application_local_folder_path = @"C:\RenbeLio\Robotools\Project\Files\";
                Log_file_messages.Add(DateTime.Now.ToString("HH.mm.ss.ffff - dd") + ": " + header + ": " + data + "." + Environment.NewLine);// Add the message and finish with new line
                // The loop never increments i. Each successful append removes element 0, so the
                // loop drains the shared buffer in order.
                for (int i = 0; i < Log_file_messages.Count();)
                {
                    // The message is removed only after its append succeeds. If the write throws,
                    // the message stays in Log_file_messages and is written again on the next
                    // call.
                    System.IO.File.AppendAllText(Application_local_folder_path + @"Logs\" + Start_application_date_time + ".txt", Log_file_messages[i]);
                    Log_file_messages.Remove(Log_file_messages[i]);
                }
            }
            catch (System.Exception) { }
        }
        public static void Open_debug_file()
        {
        }
        /// <summary>
        /// Sends a feedback mail and reports the outcome through a SendFeedbackResponseEvent
        /// instead of a return value. Any exception, including an unknown type string in
        /// Enum.Parse, ends in a failure event that carries the exception message.
        /// </summary>
        public static void Send_Feedback(string subject, string message, bool attach_logs, string type)
        {
            try
            {
                if (!Network_connection)
                {
                    Publish(new SendFeedbackResponseEvent(false, "Please Make Sure Your PC is Connected to the Internet."));
                    return;
                }
                // Picks the mail configuration whose application matches App_name and whose
                // feedback kind matches the type string parsed into MailFeedbackType.
                Selected_mail_configuration = Mails_configuration.Find(mail_conf => mail_conf.Application_type == App_name && mail_conf.Feedback_type == (MailFeedbackType)Enum.Parse(typeof(MailFeedbackType), type));
                // The MailAPI is built only on first use. Later calls keep its source address and
                // server settings even when a different configuration is selected.
                if (Send_feedback_mail_api == null) Send_feedback_mail_api = new MailAPI(Selected_mail_configuration.Source_mail, Selected_mail_configuration.User_name, Selected_mail_configuration.Password, Selected_mail_configuration.Smtp, Selected_mail_configuration.Port);
                Send_feedback_mail_api.Release_mail();
                List<string> attached_files = new List<string>();

                if (attach_logs)
                {
                    // add system view to log  file
                    System.IO.File.AppendAllText(Application_local_folder_path + @"Temp\" + "system_view.txt", DateTime.Now.ToString() + Environment.NewLine);
                    // Passing true lists the telemetry fields even when no robot is connected now,
                    // so the last values the Robot_api holds are written out.
                    foreach (var field in Get_enum_as_list("TelemetryIndex", true))
                    {
                        // Reads one field from the telemetry response: the message index and
                        // parameter index are both looked up by enum name on the Robot_api type.
                        string value = Robot_api.Response_info[Get_index_of_enum_value("ApiMessageId","Telemetry")].api_parameters[Get_index_of_enum_value("TelemetryIndex", field)].parameter.ToString();
                        System.IO.File.AppendAllText(Application_local_folder_path + @"Temp\" + "system_view.txt", field + ": " + value + Environment.NewLine);
                    }
                    long system_view_length = new FileInfo(Application_local_folder_path + @"Temp\" + "system_view.txt").Length;
                    // zip the newest log files
                    DirectoryInfo log_folder = new DirectoryInfo(@"C:\RenbeLio\Robotools\Project\Files\Logs\");
                    // Tries the newest 10 log files first and drops one file per pass until the
                    // zip plus the system view file fit under Max_size. For example, if Max_size
                    // is 5 MB and the 10-file zip is 6 MB, the next pass tries the newest 9 files.
                    for (int x = 10; x >= 1; x--)
                    {
                        List<string> files_to_attach = new List<string>();
                        files_to_attach.AddRange(log_folder.GetFiles().OrderByDescending(fi => fi.LastWriteTime).Take(x).Select(n => n.FullName));
                        // Builds the zip again on each pass, so the size below always belongs to
                        // the current file count.
                        Extract_files_to_zip(files_to_attach);
                        long log_files_length = new FileInfo(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip").Length;

                        // The limit is strict: a total exactly equal to Max_size does not fit.
                        if (log_files_length + system_view_length < Selected_mail_configuration.Max_size)
                        {
                            attached_files.AddRange(new string[]
                            {
                                    @"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip",//Push Log Files
                                    Application_local_folder_path + @"Temp\" + "system_view.txt"
                            });
                            break;
                        }
                        else if (x == 1)
                        {
                            message += "</br>Erorr : The logs files bigger from valid size</br>Zip file size :" + log_files_length + "</br>System view file size :" + system_view_length;

                        }
                    }

                }
                List<string> mails_adress = new List<string>();
                // In debug mode the mail goes only to one fixed debug address instead of the
                // configured recipients.
                if (Get_debug_mode())
                {
                    mails_adress.Add("feedback.debug@mail.example");
                }
                else
                    mails_adress = Selected_mail_configuration.Mail_adresses;
                // Sends with font size 15, not Send_mail's default of 30.
                Send_mail(Send_feedback_mail_api, mails_adress, subject, message, null, attached_files, "Ariel", "15");

                if (attach_logs)
                {
                    // Removes the staging folder, the zip and the system view file that this call
                    // created, so the next feedback starts with a fresh system view file.
                    Directory.Delete(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp", true);
                    File.Delete(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip");
                    File.Delete(@"C:\RenbeLio\Robotools\Project\Files\Temp\system_view.txt");

                }
                Publish(new SendFeedbackResponseEvent(true, "Thank you for your feedback!"));
            }
            catch (Exception e) { Catch_exception(e, "Send_Feedback", 5243, ""); Publish(new SendFeedbackResponseEvent(false, e.Message)); }
        }
        /// <summary>
        /// Checks an address with the shared MailAPI validation rule.
        /// </summary>
        public static bool Validate_Email_address(string email)
        {
            return MailAPI.Is_valid_email(email);
        }
        /// <summary>
        /// Passes every argument through to MailAPI.Send_Mail. cc_address and attached_files may be
        /// null.
        /// </summary>
        public static void Send_mail(MailAPI mail_api, List<string> mail_address, string subject, string message = "", List<string> cc_address = null, List<string> attached_files = null, string font = "Ariel", string font_size = "30")
        {
            mail_api.Send_Mail(mail_address, subject, message, cc_address, attached_files, font, font_size);
        }
        /// <summary>
        /// Copies the given files into a fresh staging folder and zips that folder into "zip
        /// temp.zip" in the same Temp folder. Any error is swallowed, so the caller sees a problem
        /// only through the zip file's state.
        /// </summary>
        public static void Extract_files_to_zip(List<string> files_to_attach)
        {
            try
            {

                // The old staging folder is removed first, so files from an earlier, larger
                // selection are not zipped again.
                if (Directory.Exists(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp"))
                {
                    Directory.Delete(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp", true);
                }

                Directory.CreateDirectory(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp");
                foreach (var file in files_to_attach)
                {
                    // File.Copy without overwrite throws if two source files share a name. The
                    // outer catch then stops the zip from being rebuilt.
                    File.Copy(file, @"C:\RenbeLio\Robotools\Project\Files\Temp\\zip temp\" + Path.GetFileName(file));
                }

                if (File.Exists(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip"))
                {
                    // ZipFile.CreateFromDirectory throws if the target zip already exists, so the
                    // old archive must be deleted first.
                    File.Delete(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip");
                }

                ZipFile.CreateFromDirectory(@"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp", @"C:\RenbeLio\Robotools\Project\Files\Temp\zip temp.zip");


            }
            catch (Exception) { }
        }
        /// <summary>
        /// Deletes the files directly in a folder, without recursion, whose creation time is more
        /// than days_before days before now. For example, with 7, a file created 8 days ago is
        /// deleted and one created 6 days ago is kept.
        /// </summary>
        public static void Delete_old_log_file(string directory_path, int days_before)
        {
            try
            {
                DirectoryInfo log_folder = new DirectoryInfo(directory_path);
                List<string> files_to_delete = new List<string>();
                // The list is built first and deleted afterwards, so the folder is not changed
                // while it is being enumerated. An error stops the remaining deletes and is
                // logged.
                files_to_delete.AddRange(log_folder.GetFiles().Where(n => n.CreationTime < DateTime.Now.AddDays(-days_before)).Select(n => n.FullName));
                foreach (var file_name in files_to_delete)
                {
                    File.Delete(file_name);
                }
            }
            catch (Exception e) { Catch_exception(e, "Delete_old_log_file", 5306, ""); }
        }

        /// <summary>
        /// Changes the table in place, and returns the same instance, so that every non-null cell
        /// from column index 8 onward is in title case with single spaces. For example,
        /// "ROBOT_arm--v.2" becomes "robot arm  v 2" and then "Robot Arm V 2".
        /// </summary>
        public static DataTable Order_datatable(ref DataTable data_table)
        {

            for (int r = 0; r < data_table.Rows.Count; r++)
            {
                // Columns 0 to 7 are left exactly as they are.
                for (int i = 8; i < data_table.Rows[r].ItemArray.Count(); ++i)
                {

                    if (!data_table.Rows[r][i].Equals(DBNull.Value))
                    {
                        data_table.Rows[r][i] = data_table.Rows[r][i].ToString().ToLower();
                        data_table.Rows[r][i] = data_table.Rows[r][i].ToString().Replace("_", " ");
                        data_table.Rows[r][i] = data_table.Rows[r][i].ToString().Replace("-", " ");
                        data_table.Rows[r][i] = data_table.Rows[r][i].ToString().Replace(".", " ");
                        var words = data_table.Rows[r][i].ToString().Split(' ').ToList();
                        // Clears the cell before rebuilding it word by word. The += relies on
                        // string concatenation with the cell's current value.
                        data_table.Rows[r][i] = string.Empty;
                        for (int j = 0; j < words.Count(); j++)
                        {
                            // Empty pieces come from separators next to each other, such as the
                            // double space from "--". Skipping them collapses the runs into one
                            // space.
                            if (words[j] != "")
                                data_table.Rows[r][i] += Char.ToUpper(words[j][0]) + words[j].Substring(1) + " ";
                        }

                        // Removes the space left after the last word. A cell that held only
                        // separators ends up as an empty string.
                        data_table.Rows[r][i] = data_table.Rows[r][i].ToString().TrimEnd(' ');
                    }
                }
            }
            return data_table;
        }
        public static List<string> Get_all_robot_configurations(RobotType robot_type)
        {
            // Matches on the enum's underlying value: for an int-based enum, GetHashCode returns
            // that value. Each matching configuration is returned as a string.
            return GlobalVariables.Software_version_table.FindAll(configurations => configurations.Robot_type == robot_type.GetHashCode()).Select(configuration => configuration.Configuration).ToList().ConvertAll(x => x.ToString());
        }
        /// <summary>
        /// Returns the integer value of the named member of a nested enum in the Robot_api's
        /// runtime type, or -1 if the member is absent.
        /// </summary>
        public static int Get_index_of_enum_value(string type, string value)
        {
            try
            {
                // Builds a nested-type name such as "Server.RsAPI+TelemetryIndex". Type.GetType
                // without an assembly name searches only the calling assembly and the core
                // library.
                Type enum_type = Type.GetType(Robot_api.GetType().ToString() + "+" + type);
                foreach (var temp in Enum.GetValues(enum_type))
                {
                    if (temp.ToString() == value)
                    {
                        // The unboxing cast works only for enums whose underlying type is int.
                        // Other underlying types throw into the catch below.
                        return (int)temp;
                    }
                }
            }
            catch (Exception)
            {
                // An unknown enum type makes Enum.GetValues throw on null. It is logged as one
                // error that names both arguments, and the method returns -1.
                Catch_exception(new Exception("invalid enum index: " + type + "," + value), "Get_index_of_enum_value", 5360, "");
            }
            return -1;// Can't find correct value
        }
        public static List<string> Get_enum_as_list(string enum_type, bool get_last_connected_robot = false)
        {
            // While no robot is connected the list is empty, unless the caller asks for the last
            // connected robot's names.
            if (!Robot_info.Is_connected && !get_last_connected_robot) return new List<string>();
            // Unlike Get_index_of_enum_value, nothing is caught here, so an unknown enum name
            // throws to the caller.
            Type idType = Type.GetType(Robot_api.GetType().ToString() + "+" + enum_type);
            List<string> response = new List<string>();
            foreach (var item in Enum.GetValues(idType))
            {
                response.Add(item.ToString());
            }
            return response;
        }
        /// <summary>
        /// Maps the underlying values of a nested enum to member names for any device API. It
        /// returns an empty dictionary when the device has no API class or the enum does not exist.
        /// </summary>
        public static Dictionary<int, string> Get_enum_as_dictionary(DeviceType device_type, RobotType robot_type, string enum_name)
        {
            Dictionary<int, string> response = new Dictionary<int, string>();

            var api_type = Get_api_name_of_device(device_type, robot_type);
            if (api_type == string.Empty) return response;
            Type idType = Type.GetType(api_type + "+" + enum_name);
            if (idType == null) return response;
            foreach (var item in Enum.GetValues(idType))
            {
                // Enum aliases that share a value would repeat a key, and Dictionary.Add throws on
                // a repeated key.
                response.Add(item.GetHashCode(), item.ToString());
            }
            return response;
        }
        public static int Get_max_value_of_enum(string type)
        {
            Type enum_type = Type.GetType(Robot_api.GetType().ToString() + "+" + type);
            // An enum with no members makes Max throw InvalidOperationException, and a non-int
            // underlying type makes the cast throw.
            return Enum.GetValues(enum_type).Cast<int>().Max();
        }
        /// <summary>
        /// Maps a device and robot type to the full name of its API class. The empty string means
        /// no API, which Get_enum_as_dictionary checks for.
        /// </summary>
        public static string Get_api_name_of_device(DeviceType device_type, RobotType robot_type)
        {
            switch (device_type)
            {
                case DeviceType.Robot:
                    {
                        // Only the robot's own type matters for robots. Other device types ignore
                        // robot_type.
                        switch (robot_type)
                        {
                            case RobotType.RS_robot: return "Server.RsAPI";
                            case RobotType.RC_robot: return "Server.RcAPI";
                            case RobotType.RX_robot: return "Server.RxAPI";
                            case RobotType.RK_robot: return "Server.RkAPI";
                            default:
                                return "";
                        }
                    }
                case DeviceType.Mulitimeter: return "Server.MultimeterAPI";
                case DeviceType.Ate: return "Server.AteAPI";
                case DeviceType.Docking_station: return "Server.DockingStationAPI";
                // GSM devices have no API class, the same result as an unknown device type.
                case DeviceType.Gsm: return "";
                default: return "";
            }
        }
        /// <summary>
        /// Finds every concrete DeviceTypeAPI subclass in that class's assembly, creates one
        /// instance of each, and stores the message list it builds in the shared Api_messages,
        /// keyed by device and robot type.
        /// </summary>
        public static TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>> Get_api_messges()
        {
            // Each subclass must have a constructor that takes a connection type and one nullable
            // second argument, or Activator.CreateInstance throws.
            var api_device_types = typeof(DeviceTypeAPI).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(DeviceTypeAPI)) && !t.IsAbstract).Select(t => (DeviceTypeAPI)Activator.CreateInstance
            (t, new object[] { ConnectionType.Serial_port, null }));
            foreach (var api in api_device_types)
            {
                Api_messages.Add(api.Device_type, api.Robot_type, api.Build_api_messages());
            }
            return Api_messages;
        }
        /// <summary>
        /// Returns the text of the first end reason with this id, or an empty string if there is
        /// none.
        /// </summary>
        public static string Get_Robot_edge_end_reasons(int id)
        {
            var found_reason = GlobalVariables.Robot_edge_end_reasons.Find(reason => reason.Id == id);
            return found_reason != null ? found_reason.Edge_end_reason : string.Empty;
        }
        /// <summary>
        /// Async wrapper that downloads over HTTP with fixed credentials.
        /// </summary>
        async static Task File_download_http(string remote_server_http_path, string local_path)
        {
            await HttpAPI.File_download(remote_server_http_path, local_path, "SERVER_USER", "SERVER_PASSWORD");
        }
        /// <summary>
        /// Async wrapper that reads a remote file's size over HTTP.
        /// </summary>
        async static Task<int> File_size_http(string remote_server_http_path)
        {
            return await HttpAPI.File_size(remote_server_http_path);

        }
        /// <summary>
        /// Downloads the robot's update file into Software Versions, unless a file with that name
        /// is already there. Only the file's existence is checked, not its size.
        /// </summary>
        static void Download_software_verion()
        {
            string file_name = Path.GetFileName(Robot_info.Software_update_version_path);
            // The shared full path is set even when the download is skipped, so later steps still
            // point at the local copy.
            software_version_local_full_path = Application_local_folder_path + @"Software Versions\" + file_name;
            int file_count = 0;
            int server_file_size = 0;
            int local_file_size = 0;
            if (!File.Exists(software_version_local_full_path))
            {
                FtpAPI ftp_api = new FtpAPI("SOFTWARE_FTP_USER", "SOFTWARE_FTP_PASSWORD");
                server_file_size = ftp_api.File_size(Robot_info.Software_update_version_path);
                // A size of 0 is reported as a missing file or connection problem. Either way the
                // progress bar gets a message.
                if (server_file_size == 0) Publish(new UpdateProgressBarEvent(ProcesState.file_download, 0, "Can't Find the file in the server, Please check your FTP connection and the robot serial number"));
                else Publish(new UpdateProgressBarEvent(ProcesState.file_download, 0, "Download Burning File"));
                // Up to three attempts, stopping as soon as the local length equals the size the
                // server reported.
                do
                {
                    ftp_api.File_download(Robot_info.Software_update_version_path, software_version_local_full_path, true, server_file_size);
                    local_file_size = (int)new FileInfo(software_version_local_full_path).Length;
                    file_count++;
                } while (local_file_size != server_file_size && file_count != 3);
            }
        }
        /// <summary>
        /// Tries to open and close a connection to the SW_ROBOTOOLS catalog. Any exception becomes
        /// false.
        /// </summary>
        static bool Check_sql_connection(string db_path, string user_name, string pass, string port)
        {
            try
            {
                SqlAPI sql_api = new SqlAPI()
                {
                    Database_path = db_path + port,
                    Database_username = user_name,
                    Database_password = pass,
                    Database_initial_catalog = "SW_ROBOTOOLS"
                };
                // The FTP check timeout value is also used as the SQL connect timeout.
                bool result = sql_api.Connect(Check_ftp_connection_timeout.ToString());
                sql_api.Disconnect();
                return result;
            }
            catch (Exception)
            { return false; }
        }
        /// <summary>
        /// Same probe as Check_sql_connection, but against the local database through OLE DB, with
        /// a fixed timeout of 3.
        /// </summary>
        static bool Check_local_sql_connection(string db_path, string user_name, string pass)
        {
            try
            {
                AccessOleDbAPI sql_api = new AccessOleDbAPI()
                {
                    Database_path = db_path,
                    Database_username = user_name,
                    Database_password = pass,
                    Database_initial_catalog = "SW_ROBOTOOLS"
                };
                bool result = sql_api.Connect("3"); // its just a local DB , so no need more time to connect
                sql_api.Disconnect();
                return result;
            }
            catch (Exception)
            { return false; }
        }
        /// <summary>
        /// Checks FTP reachability by requesting a name listing of the path. Any failure, including
        /// a timeout or rejected credentials, gives false.
        /// </summary>
        static bool Check_ftp_connection(string ftp_path, string user_name, string pass)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftp_path);
                request.Method = "NLST";
                request.Credentials = new NetworkCredential(user_name, pass);
                request.UsePassive = true;
                request.UseBinary = true;
                // The timeout in milliseconds is the product of two shared constants.
                request.Timeout = Check_ftp_connection_timeout * LONG_TIME_FOR_ROBOT_RESPONSE;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                // GetResponse throws instead of returning null on failure, so reaching this point
                // already means the server answered.
                if (response != null)
                {
                    response.Close();
                    return true; // try to get a response back from the ftp
                }
                return false;
            }
            catch (SocketException)
            {
                return false;
            }
            catch
            {
                return false;

            }
        }
        /// <summary>
        /// Checks an HTTP resource with a HEAD request, so no body is downloaded. Only a 200 status
        /// counts as reachable.
        /// </summary>
        static bool Check_http_connection(string http_path, string user_name, string pass)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(http_path) as HttpWebRequest;
                request.Credentials = new NetworkCredential(user_name, pass);
                request.Method = "HEAD";// Just return the header of the http file
                // GetResponse throws a WebException for error statuses such as 404. The catch
                // below turns that into false.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                response.Close();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch (SocketException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Downloads one FTP file into destination_path, creating the folder if needed, and retries
        /// while the local size differs from the server's size.
        /// </summary>
        static void Download_file_from_ftp(string ftp_file_path, string destination_path)
        {

            int file_count = 0;
            int server_file_size = 0;
            int local_file_size = 0;
            string download_path = destination_path + @"\" + Path.GetFileName(ftp_file_path);
            if (!Directory.Exists(destination_path)) Directory.CreateDirectory(destination_path);
            FtpAPI ftp_api = new FtpAPI("SERVER_USER", "SERVER_PASSWORD");
            // The size is read once and used to check every attempt.
            server_file_size = ftp_api.File_size(ftp_file_path);
            do
            {
                ftp_api.File_download(ftp_file_path, download_path, true, server_file_size);
                local_file_size = (int)new FileInfo(destination_path + @"\" + Path.GetFileName(ftp_file_path)).Length;
                file_count++;
            } while (local_file_size != server_file_size && file_count <= 3);
        }
        /// <summary>
        /// Fixed baud rates offered for serial connections, from lowest to highest, as strings.
        /// </summary>
        public static List<string> Get_Baud_rate_List()
        {
            return new List<string>() { "9600", "19200", "38400", "57600", "115200" };
        }
    }
}
