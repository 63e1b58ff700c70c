/*
 * Holds the debug-side operations of Manager. They forward debug switches and filters to
 * Robot_api, and mark which parameters of GlobalVariables.Debug_info_Table are shown for the
 * current robot type. They record incoming debug rows to two temp text files and an ExcelAPI
 * workbook, persist window and debug settings, rebuild a saved log into a DebugFileAnalizeEvent,
 * and wrap single robot commands. The Excel methods share Debug_excel, Sheets_name,
 * Debug_user_selection_table, Excel_file_empty and Debug_selection_data_to_save.
 * Init_debug_excel_param must create these before Add_debug_row_to_excel or Save_debug_file use
 * them, and Save_debug_file ends by releasing the workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public static partial class Manager
    {
        public static void Set_robot_date_time()
        {
            // The date is always sent. Only RC robots get the extra step: after a 200 ms pause, a
            // simulated press is sent for the button whose index is looked up by the name
            // "button_stop_cancel" in RobotButtonsIndex.
            Robot_api.Set_robot_date_time();
            if (Robot_info.Robot_type == GlobalVariables.RobotType.RC_robot)
            {
                System.Threading.Thread.Sleep(200);
                Robot_fake_button_press((byte)Get_index_of_enum_value("RobotButtonsIndex", "button_stop_cancel"));
            }
        }

        #region Debug configurations

        /// <summary>
        /// A null argument keeps the stored robot_debug_bitmap and just sends it again. A value
        /// first replaces the stored bitmap, so Get_debug_bitmap returns it afterwards.
        /// </summary>
        public static void Set_robot_debug_misc_bitmap(uint? param_value = null)
        {
            if (param_value != null)
            {
                robot_debug_bitmap = param_value ?? default(uint);
            }
            Robot_api.Robot_set_debug_misc_bitmap(robot_debug_bitmap);
        }

        /// <summary>
        /// Each nullable argument left null leaves its setting untouched, so callers can change one
        /// switch at a time. start_debug goes straight to Robot_debug_enable. The other three are
        /// written only when Robot_api exists.
        /// </summary>
        public static void Set_debug_parameters(bool? start_debug = null, bool? add_debug_timestamp = null, bool? debug_selection_enable = null, bool? debug_graph_enable = null, bool clear_all = false)
        {
            if (start_debug != null)
            {
                Robot_debug_enable((bool)start_debug);
            }
            if (Robot_api != null && add_debug_timestamp != null)
            {
                Robot_api.Add_timestamp = (bool)add_debug_timestamp;
            }
            if (Robot_api != null && debug_selection_enable != null)
            {
                Robot_api.Debug_selection_enable = (bool)debug_selection_enable;
            }

            if (Robot_api != null && debug_graph_enable != null)
            {
                Robot_api.Debug_graph_enable = (bool)debug_graph_enable;
            }

            if (clear_all)
            {
                // clear_all hides every parameter of every debug type of the current robot type.
                // Types with no shown parameter are skipped by this filter, and the result is the
                // same as a blanket reset.
                var current_debug_type = GlobalVariables.Debug_info_Table.FindAll(debug_type => debug_type.Robot_type == Robot_info.Robot_type && debug_type.Debug_data.Where(x => x.Show_param == true).Count() > 0);
                foreach (var debug_type in current_debug_type)
                {
                    foreach (var param in debug_type.Debug_data.FindAll(current_param => current_param.Show_param == true))
                    {
                        param.Show_param = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each argument acts on its own. index also needs is_enable: a null is_enable makes the
        /// cast throw, and index must already exist in Debug_Raw_data_index_filter. clear_all runs
        /// last whenever it is non-null, whether true or false. It then empties both filters and
        /// overrides anything set earlier in the same call.
        /// </summary>
        public static void Add_debug_raw_data_filter(string start_with = null, int? index = null, bool? is_enable = null, bool? clear_all = null)
        {
            if (start_with != null)
            {
                Robot_api.Debug_Raw_data_filter = start_with;
            }
            if (index != null)
            {
                Robot_api.Debug_Raw_data_index_filter[(int)index] = (bool)is_enable;
            }
            if (clear_all != null)
            {
                Robot_api.Debug_Raw_data_filter = string.Empty;
                Robot_api.Debug_Raw_data_index_filter = new List<bool>();
            }
        }

        /// <summary>
        /// Takes the first debug type row of the current robot type with this Debug_id that owns a
        /// parameter named param_name, and sets that parameter's Show_param. If no row matches,
        /// indexing the empty list throws, and the error is handed to Catch_exception with code
        /// 1054. No other row changes.
        /// </summary>
        public static void Set_robot_gebug_parameter_visibility(int debug_type, string param_name, bool is_enable)
        {
            try
            {
                var matching_debug_types = GlobalVariables.Debug_info_Table.FindAll(current_debug_type => (current_debug_type.Robot_type == Robot_info.Robot_type) && (current_debug_type.Debug_id == debug_type));
                var debug = matching_debug_types.Where(current_row => current_row.Debug_data.Find(current_param => current_param.Name == param_name) != null).ToList()[0];
                debug.Debug_data.Find(current_param => current_param.Name == param_name).Show_param = is_enable;
            }
            catch (Exception ex) { Catch_exception(ex, "Set_robot_gebug_parameter_visibility", 1054); }
        }

        public static uint Get_debug_bitmap()
        {
            return Manager.robot_debug_bitmap;
        }
        #endregion

        #region Excel

        /// <summary>
        /// A null debug_info, or a list not yet created by Init_debug_excel_param, adds nothing.
        /// Robot_background_thread_pause_event is signalled only while Excel output is enabled.
        /// Save_debug_file waits for Debug_selection_data_to_save to empty.
        /// </summary>
        public static void Add_new_debug_line_to_excel_file(GlobalVariables.DebugInfoType debug_info)
        {
            if (debug_info != null && Debug_selection_data_to_save != null)
                Debug_selection_data_to_save.Add(debug_info);

            if (Enable_excel_file)
                Robot_background_thread_pause_event.Set();
        }

        /// <summary>
        /// Releasing any previous workbook first avoids leaving an Excel instance open when
        /// re-initialising. The new workbook starts with one sheet, "User Selection", and its index
        /// is stored in Sheets_name. The selection table starts with a single "Time Stamp" column,
        /// and other columns are added as parameters appear.
        /// </summary>
        public static void Init_debug_excel_param()
        {       
            try
            {
                if (Enable_excel_file)
                {
                    Release_excel_file();
                    Manager.Debug_excel = new ExcelAPI();
                    Sheets_name = new Dictionary<string, int>();
                    Debug_selection_data_to_save = new List<GlobalVariables.DebugInfoType>();
                    var temp_sheet_number = Manager.Debug_excel.Create_excel_application("User Selection");
                    Sheets_name.Add("User Selection", temp_sheet_number);
                    Debug_user_selection_table = new System.Data.DataTable();
                    Debug_user_selection_table.Columns.Add("Time Stamp");
                    Excel_file_empty = true;
                }
                // The temp files are cleared whether or not Excel is enabled. File.Delete does not
                // throw for a missing file, but it does throw if the Temp folder is missing. In
                // that case the second delete is skipped and the error goes to Catch_exception
                // with code 1097.
                System.IO.File.Delete(Manager.Application_local_folder_path + "Temp\\" + Start_application_date_time + ".txt");
                System.IO.File.Delete(Manager.Application_local_folder_path + "Temp\\unfiltered_" + Start_application_date_time + ".txt");
            }
            catch (Exception ex) { Catch_exception(ex, "Init_debug_excel_param", 1097); }
        }

        /// <summary>
        /// A short-lived ExcelAPI is opened with a placeholder sheet, the named sheet of file_path
        /// is read into a DataTable, and the instance is released. The table is then published as a
        /// LanguageTableEvent. Any exception is reported with code 1115, and nothing is published.
        /// </summary>
        public static void Import_from_excel(string file_path, string sheet_name)
        {
            try
            {
                System.Data.DataTable data_table = new System.Data.DataTable();
                var excel_api = new ExcelAPI();
                var temp_sheet_index = excel_api.Create_excel_application("sheet1");
                data_table = excel_api.Get_sheet_data_to_data_table(file_path, sheet_name);
                excel_api.Release_excel();
                Server.Events.LanguageTableEvent evnt = new Server.Events.LanguageTableEvent(data_table);
                Publish(evnt);
            }
            catch (Exception ex) { Catch_exception(ex, "Import_from_excel", 1115); }
        }

        /// <summary>
        /// Writes data_table into a fresh workbook on a sheet named sheet_name, with overwrite
        /// allowed, then releases it. Returns false after reporting any exception with code 1133,
        /// and true otherwise.
        /// </summary>
        public static bool Export_to_excel(System.Data.DataTable data_table, string sheet_name, string file_path, string file_name)
        {
            try
            {
                var excel_api = new ExcelAPI();
                var sheet_object = excel_api.Create_excel_application(sheet_name);
                excel_api.Add_table(data_table, 1, sheet_name, true);
                excel_api.Save_excel(file_path, file_name, true);
                excel_api.Release_excel();
            }
            catch (Exception ex) { Catch_exception(ex, "Export_to_excel", 1133); return false; }
            return true;
        }

        public static void Save_debug_file(string file_path, string file_name, bool override_file)
        {
            // Debugging is stopped first so no further rows are appended while the files are moved
            // and saved.
            Set_debug_parameters(start_debug: false);
            string txt_file_status = string.Empty;
            try
            {
                // The filtered temp text file is moved to file_path\file_name.txt, with overwrite
                // passed as true. The unfiltered file stays in Temp. A failed move only changes
                // the status text.
                if (System.IO.File.Exists(Manager.Application_local_folder_path + "Temp\\" + Start_application_date_time + ".txt") == true)
                {
                    Move_File(Manager.Application_local_folder_path + "Temp\\" + Start_application_date_time + ".txt", file_path + "\\" + file_name + ".txt", true);
                    txt_file_status = "Text File Saved";
                }
                else
                {
                    txt_file_status += "There is no text file to save.";
                }
            }
            catch (Exception)
            {
                txt_file_status = "Error, Text File Not Saved";
            }
            // The workbook is saved only when at least one row reached it since the last init or
            // release.
            if (Enable_excel_file && !Excel_file_empty)
            {
                // Blocks the calling thread until Debug_selection_data_to_save is empty, and
                // publishes a progress event with the remaining count on every pass.
                while (Debug_selection_data_to_save.Count() != 0)
                {
                    Publish(new Server.Events.UpdateProgressBarEvent(GlobalVariables.ProcesState.in_process, double.NaN, "Left Rows: " + Debug_selection_data_to_save.Count().ToString()));
                }
                Manager.Debug_excel.Add_table(Debug_user_selection_table, Sheets_name["User Selection"], "User Selection");
                // Combining and then splitting the path lets file_name carry subfolders. For
                // example, file_path "C:\Logs" with file_name "run1" gives directory "C:\Logs" and
                // name "run1".
                Manager.Debug_excel.Save_excel(System.IO.Path.GetDirectoryName(file_path + "\\" + file_name), System.IO.Path.GetFileName(file_path + "\\" + file_name), override_file);
                Manager.Debug_excel.Release_excel();
                txt_file_status += Environment.NewLine + "Excel File Saved";
            }
            // The final event always carries the combined status text, for example "Text File
            // Saved" followed by a newline and "Excel File Saved".
            Publish(new Server.Events.UpdateProgressBarEvent(GlobalVariables.ProcesState.finish, double.NaN, txt_file_status));
        }

        /// <summary>
        /// Excel_file_empty is reset so Save_debug_file skips the workbook until new rows arrive
        /// after a fresh init.
        /// </summary>
        public static void Release_excel_file()
        {
            if (Manager.Debug_excel != null)
            {
                Manager.Debug_excel.Release_excel();
                Excel_file_empty = true;
            }
        }

        /// <summary>
        /// Returns the names of all parameters in every table row of the current robot type with
        /// this Debug_id, flattened in table order. A name that appears in several rows appears
        /// several times. A null table gives an empty list.
        /// </summary>
        public static List<string> Get_robot_all_debug_parameters(int debug_type)
        {
            if (GlobalVariables.Debug_info_Table != null)
                return GlobalVariables.Debug_info_Table.FindAll(selected_debug => selected_debug.Robot_type == Robot_info.Robot_type && selected_debug.Debug_id == debug_type).SelectMany(debug_data => debug_data.Debug_data.Select(names => names.Name)).ToList();
            else
                return new List<string>();
        }

        /// <summary>
        /// Appends to the two temp files named after Start_application_date_time. AppendAllText
        /// creates each file when it does not exist. Init_debug_excel_param deletes these same
        /// files, and Save_debug_file moves the filtered one. Errors are reported with code 1206.
        /// </summary>
        public static void Add_debug_row_to_text_file(string row_data, string unfiltered_raw_data)
        {
            try
            {
                System.IO.File.AppendAllText(Manager.Application_local_folder_path + "Temp\\" + Start_application_date_time + ".txt", row_data);
                System.IO.File.AppendAllText(Manager.Application_local_folder_path + "Temp\\unfiltered_" + Start_application_date_time + ".txt", unfiltered_raw_data);
            }
            catch (Exception ex) { Catch_exception(ex, "Add_debug_row_to_text_file", 1206); }
        }

        /// <summary>
        /// Each debug name and row number gets its own sheet, for example Debug_name "Motor" with
        /// row 2 goes to sheet "Motor_2". The first row seen creates the sheet and writes a header
        /// of "Time Stamp" plus the parameter names. Every row then adds the timestamp and the
        /// values in parameter order. Any exception is swallowed without a report.
        /// </summary>
        public static void Add_debug_row_to_excel(GlobalVariables.DebugInfoType debug_info_type)
        {
            try
            {
                if (debug_info_type != null)
                {
                    // Set before any sheet work, so Save_debug_file will try to save the workbook
                    // even if this row later fails.
                    Excel_file_empty = false;
                    List<string> data_for_excel = new List<string>() { };
                    string sheet_name = debug_info_type.Debug_name + "_" + debug_info_type.Debug_row_number;
                    if (!Sheets_name.ContainsKey(sheet_name))
                    {
                        Sheets_name.Add(sheet_name, Debug_excel.Create_new_sheet(sheet_name));
                        data_for_excel.Add("Time Stamp");
                        data_for_excel.AddRange(debug_info_type.Debug_data.Select(param => param.Name));
                        Debug_excel.Add_row(Sheets_name[sheet_name], data_for_excel);
                        data_for_excel = new List<string>();
                    }
                    data_for_excel.Add(debug_info_type.Time_stamp);
                    foreach (var param in debug_info_type.Debug_data)
                    {
                        data_for_excel.Add(param.Value);
                        if (param.Show_param)
                        {
                            // Shown parameters are also copied into the user-selection table. A
                            // new row is started when the table is empty or when the last row's
                            // Time Stamp cell differs from this timestamp. Otherwise the value
                            // goes into the last row. Columns are created on first use of a
                            // parameter name.
                            if (Debug_user_selection_table.Rows.Count == 0 || Debug_user_selection_table.Rows[Debug_user_selection_table.Rows.Count - 1]["Time Stamp"] != debug_info_type.Time_stamp)
                            {
                                Debug_user_selection_table.Rows.Add();
                                Debug_user_selection_table.Rows[Debug_user_selection_table.Rows.Count - 1]["Time Stamp"] = debug_info_type.Time_stamp;
                            }

                            if (!Debug_user_selection_table.Columns.Contains(param.Name))
                                Debug_user_selection_table.Columns.Add(param.Name);
                            Debug_user_selection_table.Rows[Debug_user_selection_table.Rows.Count - 1][param.Name] = param.Value;

                        }
                    }
                    Debug_excel.Add_row(Sheets_name[sheet_name], data_for_excel);
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region Debug window settings

        /// <summary>
        /// Updates the runtime window flags and writes the same three values to the user settings,
        /// which are saved immediately.
        /// </summary>
        public static void Set_debug_window_view_configuration(bool debug_show_raw_data_window, bool debug_show_selection_window, bool debug_show_graph_window)
        {
            Debug_show_raw_data_window = debug_show_raw_data_window;
            Debug_show_selection_window = debug_show_selection_window;
            Debug_show_graph_window = debug_show_graph_window;
            Server.Properties.Settings.Default.Debug_window_show_raw_data = debug_show_raw_data_window;
            Server.Properties.Settings.Default.Debug_window_show_selection = debug_show_selection_window;
            Server.Properties.Settings.Default.Debug_window_show_graph = debug_show_graph_window;
            Server.Properties.Settings.Default.Save();
            Server.Properties.Settings.Default.Upgrade();
        }

        /// <summary>
        /// Returns early when nothing changes, so the workbook is not re-created or released
        /// needlessly. Enabling re-runs Init_debug_excel_param, which discards any earlier workbook
        /// and the temp text files. Disabling releases the workbook.
        /// </summary>
        public static void Enable_debug_excel_file(bool enable)
        {
            if (Enable_excel_file == enable)
                return;
            Enable_excel_file = enable;
            Server.Properties.Settings.Default.Enable_excel_file = enable;
            Server.Properties.Settings.Default.Save();
            Server.Properties.Settings.Default.Upgrade();
            if (enable)
                Init_debug_excel_param();
            else
                Release_excel_file();
        }

        public static void Enable_debug_auto_start(bool enable)
        {
            if (Debug_auto_start_enable == enable)
                return;
            Debug_auto_start_enable = enable;
            Server.Properties.Settings.Default.debug_auto_start_enable = enable;
            Server.Properties.Settings.Default.Save();
            Server.Properties.Settings.Default.Upgrade();
            // The event carries all six current configuration flags, not only the changed one, so
            // a listener can redraw the whole configuration from it.
            Publish(new Server.Events.DebugWindowConfigurationEvent(Debug_show_raw_data_window, Debug_show_selection_window, Debug_show_graph_window, Enable_excel_file, Debug_auto_start_enable, Robot_sleep_mode_enable));
        }

        /// <summary>
        /// Same pattern as Enable_debug_auto_start, but no configuration event is published.
        /// </summary>
        public static void Enable_robot_sleep_mode(bool enable)
        {
            if (Robot_sleep_mode_enable == enable)
                return;
            Robot_sleep_mode_enable = enable;
            Server.Properties.Settings.Default.Robot_sleep_mode_enable = enable;
            Server.Properties.Settings.Default.Save();
            Server.Properties.Settings.Default.Upgrade();
        }
        #endregion

        #region Load debug

        /// <summary>
        /// With no file_path, a file dialog opens on the desktop. A cancelled dialog leaves
        /// FileName empty, and the method then does nothing. Otherwise the log is repaired, split
        /// into standard and freestyle rows, and published as a DebugFileAnalizeEvent.
        /// </summary>
        public static void Load_debug_file(GlobalVariables.RobotType robot_type ,string file_path = null)
        {
            if (file_path == null)
            {
                var file_select_window = new System.Windows.Forms.OpenFileDialog();
                var path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                var di = new System.IO.DirectoryInfo(path);
                if (di.Exists) { file_select_window.InitialDirectory = path; }
                file_select_window.Filter = "Log files (*.txt)|*.txt|SD files (*.sd)|*.sd|All files (*.*)|*.*";
                file_select_window.ShowDialog();
                if (file_select_window.FileName != null && file_select_window.FileName != string.Empty)
                    file_path = file_select_window.FileName;
            }

            if (file_path != null)
            {
                Server.Events.DebugFileAnalizeEvent file_analized_event = new Server.Events.DebugFileAnalizeEvent();
                List<GlobalVariables.DebugFileDataType> all_debug_file_data = new List<GlobalVariables.DebugFileDataType>();
                List<GlobalVariables.DebugFileParamType> debug_params = new List<GlobalVariables.DebugFileParamType>();
                // The distinct header strings of the given robot type. A line whose text before "
                // T*" equals one of them is left out of the freestyle rows.
                var all_debud_headers = GlobalVariables.Debug_info_Table.Where(robot => robot.Robot_type == robot_type).Select(debug => debug.Debug_string).Distinct().ToList();
                GlobalVariables.DebugFileDataType new_debug;
                GlobalVariables.DebugFileParamType new_param;
                GlobalVariables.DebugFileParamvaluesType new_value;
                // Whitespace-only lines are removed by the multiline regex, doubled carriage
                // returns are collapsed, and the text is split on Environment.NewLine into an
                // editable list.
                var all_debug_text_lines = System.Text.RegularExpressions.Regex.Replace(System.IO.File.ReadAllText(file_path), @"^\s+$[\r\n]*", string.Empty, System.Text.RegularExpressions.RegexOptions.Multiline).Replace("\r\r\n", "\r\n").Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                // Lines with no " T*" timestamp separator are the ones to repair. The "Fixed Rows"
                // and "Unfixed Rows" captions sit at index 0 of the two report lists, so the loop
                // starts at 1.
                var entered_debuges = all_debug_text_lines.FindAll(f => f.Split(new string[] { " T*" }, StringSplitOptions.None).Count() < 2).ToList();
                List<string> not_analized_debug = new List<string> { };
                entered_debuges.Insert(0, "Fixed Rows");
                not_analized_debug.Add("Unfixed Rows");
                for (var i = 1; i < entered_debuges.Count; i++)
                {
                    var delete_debug = false;
                    var current_debug = entered_debuges[i];
                    // IndexOf finds the first line with this text, so repeated identical lines all
                    // resolve to their first occurrence.
                    var j = all_debug_text_lines.IndexOf(current_debug);
                    if (all_debug_text_lines.IndexOf(current_debug) == 0 && current_debug.StartsWith("Robot S/N "))
                    {
                        all_debug_text_lines[0] = all_debug_text_lines[0] + " T*" + DateTime.ParseExact(all_debug_text_lines[2].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null).AddMilliseconds(-20).ToString("HH:mm:ss:ff");
                    }
                    else if (all_debug_text_lines.IndexOf(current_debug) == 1 && current_debug.StartsWith("Date "))
                    {
                        all_debug_text_lines[1] = all_debug_text_lines[1] + " T*" + DateTime.ParseExact(all_debug_text_lines[2].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null).AddMilliseconds(-10).ToString("HH:mm:ss:ff");
                    }
                    else if ((current_debug.StartsWith(" T*")) || (current_debug.StartsWith(" T*".Replace(" ", "")) && current_debug.Length < 14) || (current_debug == string.Empty) || (current_debug == " "))
                    {
                        all_debug_text_lines.Remove(current_debug);
                        delete_debug = true;
                    }
                    else if (current_debug.Split(new string[] { " T*".Replace(" ", "") }, StringSplitOptions.None).Count() == 2)
                    {
                        all_debug_text_lines[j] = current_debug.Replace(" T*".Replace(" ", ""), " T*");
                    }
                    else if (!current_debug.Contains(" T*"))
                    {
                        try
                        {
                            if ((j + 1) == all_debug_text_lines.Count)
                            {
                                DateTime previous = DateTime.ParseExact(all_debug_text_lines[j - 2].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null);
                                DateTime last = DateTime.ParseExact(all_debug_text_lines[j - 1].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null);
                                all_debug_text_lines[j] = all_debug_text_lines[j] + " T*" + (previous + new TimeSpan((last - previous).Ticks / 2)).ToString("HH:mm:ss:ff");
                            }
                            else
                            {

                                DateTime previous = DateTime.ParseExact(all_debug_text_lines[j - 1].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null);
                                DateTime next = DateTime.ParseExact(all_debug_text_lines[j + 1].Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null);
                                all_debug_text_lines[j] = all_debug_text_lines[j] + " T*" + (previous + new TimeSpan((next - previous).Ticks / 2)).ToString("HH:mm:ss:ff");
                            }
                        }
                        catch { all_debug_text_lines[j] = all_debug_text_lines[j] + " T*00:00:00:" + (i % 100).ToString("00"); }
                    }
                    else
                    {
                        not_analized_debug.Add(current_debug);
                    }
                    // Each report entry records the original line and what it became, or that it
                    // was removed.
                    if (delete_debug)
                        entered_debuges[i] = entered_debuges[i] + " => Removed.";
                    else
                        entered_debuges[i] = entered_debuges[i] + " => " + all_debug_text_lines[j];
                }
                // Lines starting with "100 " are standard rows. Token 1 is the debug type id,
                // token 2 is the row id, and tokens from 3 on are values.
                List<string> debug_begining = all_debug_text_lines.Where(debug => debug.StartsWith("100 ")).ToList(); //New debug
                // Every other non-empty line that is not a known header becomes a freestyle row.
                // Each must hold " T*" and a valid HH:mm:ss:ff time, or ParseExact throws, and
                // this is not caught here.
                List<string> freestyle_debug = all_debug_text_lines.Except(debug_begining).Where(debug => debug != string.Empty && !all_debud_headers.Any(header => debug != string.Empty && header == (debug.Contains(" T*") ? debug.Remove(debug.IndexOf(" T*")) : debug))).ToList();
                var freestyle_debug_timestamps = freestyle_debug.Select(freestyle => DateTime.ParseExact(freestyle.Split(new string[] { " T*" }, StringSplitOptions.None)[1], "HH:mm:ss:ff", null)).ToList();
                var freestyle_debug_values = freestyle_debug.Select(p => p.Split(new string[] { " T*" }, StringSplitOptions.None)[0]).ToList();
                // Pairs each freestyle timestamp with its text in file order.
                List<GlobalVariables.DateTimeStringPair> new_undefined_debug = EnumerableEx.ZipAll(freestyle_debug_timestamps, freestyle_debug_values, (a, b) => new GlobalVariables.DateTimeStringPair(a, b)).ToList();

                if (debug_begining.Count > 0)
                {
                    // Rows are grouped by type id. An id that is not an integer skips the whole
                    // group.
                    List<string> different_types = debug_begining.Select(types => types.Split(' ')[1]).Distinct().ToList();
                    foreach (var debug_type_id in different_types)
                    {
                        int debug_id;
                        if (!int.TryParse(debug_type_id, out debug_id))
                        {
                            continue;
                        }
                        debug_params = new List<GlobalVariables.DebugFileParamType>();
                        new_debug = new GlobalVariables.DebugFileDataType();
                        var debug_name = GlobalVariables.Debug_info_Table.FindAll(debug => debug.Robot_type == robot_type && debug.Debug_id == debug_id);
                        // The name comes from the first table row of this robot type with the same
                        // id, or "New debug" when none exists.
                        new_debug.Debug_name = debug_name.Count > 0 ? debug_name[0].Debug_name : "New debug";
                        var debug_start_with_id = debug_begining.FindAll(type => type.Split(' ')[1] == debug_type_id);
                        DateTime last_timestamp = new DateTime();
                        // Counts how many times the clock went backwards, or repeated, within this
                        // type. That many days are added to later timestamps so values keep
                        // rising. For example, 23:59:59:90 followed by 00:00:00:10 puts the second
                        // value one day later. An unparsable time becomes DateTime.MinValue and
                        // also counts.
                        int number_of_redynamic_debug = 0;
                        foreach (var debug_row in debug_start_with_id)
                        {
                            var debug_row_element = debug_row.Split(new string[] { " T*" }, StringSplitOptions.None).ToList();
                            // Rows without a timestamp part are ignored.
                            if (debug_row_element.Count < 2)
                                continue;
                            // Removes one trailing space so splitting does not yield an empty
                            // final value.
                            if (debug_row_element[0].EndsWith(" "))
                                debug_row_element[0] = debug_row_element[0].Remove(debug_row_element[0].Length - 1);
                            var debug_parameters = debug_row_element[0].Split(' ').ToList();
                            DateTime row_timestam;
                            DateTime.TryParseExact(debug_row_element[1], "HH:mm:ss:ff", null, System.Globalization.DateTimeStyles.None, out row_timestam);
                            if (row_timestam <= last_timestamp)
                            {
                                number_of_redynamic_debug++;
                            }
                            last_timestamp = row_timestam;
                            new_param = new GlobalVariables.DebugFileParamType();
                            // Values are grouped into series by row id and token position. The
                            // first value seen for a series creates it. Later rows with the same
                            // row id append to it.
                            for (var i = 3; i < debug_parameters.Count; i++)
                            {
                                new_value = new GlobalVariables.DebugFileParamvaluesType();
                                new_value.Timestamp = row_timestam.AddDays(number_of_redynamic_debug);
                                new_value.Value_string = debug_parameters[i];
                                // Value_string keeps the raw token. Value is the parsed number, or
                                // 0 when the token is not numeric.
                                double.TryParse(debug_parameters[i], out new_value.Value);
                                new_param = debug_params.Find(parameter => parameter.Row_id == debug_parameters[2] && parameter.Param_id == i);
                                if (new_param == null)
                                {
                                    new_param = new GlobalVariables.DebugFileParamType();
                                    // The name is the table parameter at position i - 3 of the row
                                    // with this Debug_row_number. Without one it is "Param " plus
                                    // i - 2, so the first value column is "Param 1".
                                    var param_name = debug_name.Find(name => name.Debug_row_number.ToString() == debug_parameters[2]);
                                    if (param_name != null && param_name.Debug_data.Count() > (i - 3))
                                        new_param.Name = param_name.Debug_data[i - 3].Name;
                                    else
                                        new_param.Name = "Param " + (i - 2).ToString();
                                    new_param.Row_id = debug_parameters[2];
                                    new_param.Param_id = i;
                                    new_param.Values.Add(new_value);
                                    debug_params.Add(new_param);
                                }
                                else
                                {
                                    new_param.Values.Add(new_value);
                                }
                            }
                            // Assigned after each row, always to the same list. If every row of a
                            // type is skipped, Debug_parameters is never set for that entry.
                            new_debug.Debug_parameters = debug_params;
                        }
                        all_debug_file_data.Add(new_debug);
                    }
                }
                // One event carries the freestyle rows, the standard series, and both repair
                // reports.
                file_analized_event.Undefined_debug_file_data = new_undefined_debug;
                file_analized_event.Standard_debug_file_data = all_debug_file_data;
                file_analized_event.Fixed_debugs = entered_debuges;
                file_analized_event.Unfixed_debugs = not_analized_debug;
                Publish(file_analized_event);
            }            
        }
        #endregion

        #region BLE

        /// <summary>
        /// Only acts over a BLE connection and only for RX or RK robot types, and otherwise
        /// silently does nothing. Convert.ToByte turns the flag into the single parameter byte 1 or
        /// 0 sent with miscellaneous code 66.
        /// </summary>
        public static void Enable_ble_debug(bool enable)
        {
            if (Get_connection_type(GlobalVariables.DeviceType.Robot) == GlobalVariables.ConnectionType.Ble)
                if (Manager.Robot_info.Robot_type == GlobalVariables.RobotType.RX_robot || Manager.Robot_info.Robot_type == GlobalVariables.RobotType.RK_robot)
                    Manager.Robot_api.Robot_send_miscellaneous(66, new List<byte> { System.Convert.ToByte(enable) }); //Enable ble debug

        }
        #endregion 

        #region Robot commands

        public static bool Robot_miscellaneous(string miscellaneous_type, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            // The command code is found by looking up miscellaneous_type by name in
            // MiscellaneousType.
            bool ack_received = Robot_api.Robot_send_miscellaneous(Get_index_of_enum_value("MiscellaneousType", miscellaneous_type), parameters, wait_for_ack, max_waiting_time);
            // Without waiting, the result is always true, whatever the send returned.
            if (wait_for_ack)
                return ack_received;
            else
                return true;
        }

        /// <summary>
        /// The outcome is always logged. A FactoryDefaultEvent is published only when
        /// show_message_to_user is set. Its message is the readable enum name followed by "
        /// Success." or " Failed."
        /// </summary>
        public static void Robot_factory_default(RobotAPI.FactoryDefaultType factory_default_type, bool wait_for_ack = false, int max_waiting_time = 1000, bool show_message_to_user = false)
        {
            bool success = Robot_api.Factory_default_performe(factory_default_type, wait_for_ack, max_waiting_time);
            if (show_message_to_user)
            {
                string message = string.Empty;
                if (success)
                    message = GlobalFunctions.Convert_enum_item_to_string(factory_default_type.ToString()) + " Success.";
                else
                    message = GlobalFunctions.Convert_enum_item_to_string(factory_default_type.ToString()) + " Failed.";
                Publish(new Server.Events.FactoryDefaultEvent(success, message, factory_default_type));
            }
            Add_line_to_log_file("Factory default " + GlobalFunctions.Convert_enum_item_to_string(factory_default_type.ToString()), success.ToString());
        }

        public static bool Robot_reset(bool wait_for_wake_up, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            bool ack_received = Robot_api.Reset(wait_for_ack, max_waiting_time);
            // Waiting for wake-up blocks for SHORT_TIME_FOR_ROBOT_RESPONSE and then up to 3000 ms
            // of dummy exchange. The dummy result is ignored, and only the reset acknowledgement
            // is returned.
            if (wait_for_wake_up)
            {
                System.Threading.Thread.Sleep(SHORT_TIME_FOR_ROBOT_RESPONSE);
                Robot_dummy(3000);
            }
            return ack_received;
        }

        public static bool Robot_dummy(int max_waiting_time = 500)
        {
            return Robot_api.Dummy(max_waiting_time);
        }

        public static void Final_test_enable()
        {
            Robot_api.Final_test_enable();
        }

        public static GlobalVariables.RobotType Robot_get_type(bool wait_for_ack = false, int max_waiting_time = 500)
        {
            return Robot_api.Robot_get_type(wait_for_ack, max_waiting_time);
        }

        public static void Robot_fake_button_press(byte button_index)
        {
            Robot_api.Robot_fake_button_press(button_index);
        }
        #endregion
    }
}
