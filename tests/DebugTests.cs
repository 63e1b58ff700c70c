/*
 * Tests of robot debug output received through the relay robot: naming and filtering frames, the
 * temporary text files, saving a capture as text and workbook and loading it back, the debug
 * window settings, and exporting a table to Excel and importing it back. Capture prepares each run
 * in order: it loads the reference tables, connects the robot, enables debug output and waits for
 * a matching frame, returning the mark that frame was found after. Temporary text files are
 * located by reading Manager's private start time by reflection, and the tests reset filters and
 * debug state in finally blocks so later tests start clean.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class DebugTests
    {
        /// <summary>
        /// Expected texts are joined with this newline so they match the platform the tests run on.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        private static string Text_file(string prefix = "")
        {
            // Reads the private Start_application_date_time by reflection; with prefix
            // "unfiltered_" the path is the Temp folder, then unfiltered_, the start text and
            // .txt.
            string start = (string)typeof(Manager).GetField("Start_application_date_time", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return Manager.Application_local_folder_path + "Temp\\" + prefix + start + ".txt";
        }

        /// <summary>Turns the robot's debug output on, as the debug window does, and waits for a frame of each kind.</summary>
        private static int Capture(Func<DebugEvent, bool> until)
        {
            DatabaseTests.Loaded();
            RelayRobot.Connected();
            Manager.Set_robot_debug_misc_bitmap(5);
            Manager.Set_debug_parameters(debug_selection_enable: true, add_debug_timestamp: false);
            // Marked before debug starts so only frames of this capture are matched.
            int from = Events.Mark();
            Manager.Set_debug_parameters(start_debug: true);
            Assert.NotNull(Events.Wait<DebugEvent>(from, until));
            return from;
        }

        [Fact]
        public void F1_F2_debug_frames_are_named_filtered_and_written_to_the_text_files()
        {
            // Clearing all first leaves only the two parameters made visible below, so the
            // selection text lists just those.
            Manager.Set_debug_parameters(clear_all: true);
            Manager.Set_robot_gebug_parameter_visibility(1, "Left Amplitude", true);
            Manager.Set_robot_gebug_parameter_visibility(1, "Right Gain", true);
            try
            {
                int from = Capture(e => e.Debug_selection_data != null);
                Assert.Equal("Wire Debug" + NL + "Left Amplitude: 250" + NL + "Right Gain: 13" + NL + NL,
                             Events.Wait<DebugEvent>(from, e => e.Debug_selection_data != null).Debug_selection_data);
                Assert.NotNull(Events.Wait<DebugEvent>(from, e => e.Is_title && e.Debug_raw_data == NL + "Wire follow start" + NL));
                Assert.NotNull(Events.Wait<DebugEvent>(from, e => e.Debug_raw_data == "100 2 1 40 42 1200 1180 90" + NL));
                // Lists all five parameters of debug type 1, not only the visible ones.
                Assert.Equal(new[] { "Left Amplitude", "Right Amplitude", "Left Gain", "Right Gain", "Signal Detect" }, Manager.Get_robot_all_debug_parameters(1));

                Manager.Add_debug_raw_data_filter(start_with: "100 2");
                // Index 3 counts from 0, so "100 2 1 40 42 1200 1180 90" loses its fourth field,
                // 40, and becomes "100 2 1 42 1200 1180 90".
                Manager.Add_debug_raw_data_filter(index: 3, is_enable: false);
                from = Events.Mark();
                Assert.NotNull(Events.Wait<DebugEvent>(from, e => e.Debug_raw_data == "100 2 1 42 1200 1180 90" + NL));
                // A frame that fails the start filter still raises an event, with empty raw data
                // but its selection text.
                Assert.NotNull(Events.Wait<DebugEvent>(from, e => !e.Is_title && e.Debug_raw_data == string.Empty && e.Debug_selection_data != null));
            }
            finally
            {
                // Stopped before the files are read, and reset even on failure so later tests
                // begin without filters.
                Manager.Set_debug_parameters(start_debug: false, clear_all: true);
                Manager.Add_debug_raw_data_filter(clear_all: true);
            }
            string text = File.ReadAllText(Text_file());
            Assert.Matches(@"100 1 1 250 240 12 13 1  T\*\d\d:\d\d:\d\d:\d\d" + NL, text);
            Assert.Matches(@"Wire follow start T\*\d\d:", text);
            Assert.Contains("100 2 1 40 42 1200 1180 90 ", File.ReadAllText(Text_file("unfiltered_")));
        }

        /// <summary>The background thread's Save_debug_param state has written debug rows into the workbook.</summary>
        private static void Rows_in_workbook()
        {
            for (DateTime end = DateTime.Now.AddSeconds(20); Manager.Excel_file_empty && DateTime.Now < end; System.Threading.Thread.Sleep(100)) { }
            Assert.False(Manager.Excel_file_empty);
        }

        [Fact]
        public void F3_F4_F5_a_capture_is_saved_as_text_and_workbook_and_loads_back_by_debug_type()
        {
            // A fresh folder makes the first save take the name Debug Log 1, which the second save
            // at the end then finds taken.
            string folder = Directory.CreateDirectory(Path.Combine("Debug Files", Guid.NewGuid().ToString())).FullName;
            Manager.Enable_debug_excel_file(false);
            Assert.Contains("Excel File Saved", Capture_and_save(folder).Message);
            string saved = folder + "\\Debug Log 1";
            string workbook = Path.GetDirectoryName(saved) + "\\" + Path.GetFileName(saved); // as Save_debug_file joins it; under Mono '\' is no separator
            using (XLWorkbook book = new XLWorkbook(workbook + ".xlsx"))
            {
                Assert.Equal(new[] { "User Selection", "Wire_1", "Drive_1" }, book.Worksheets.Select(sheet => sheet.Name));
                IXLWorksheet wire = book.Worksheet("Wire_1");
                Assert.Equal("Left Amplitude", wire.Cell(1, 2).GetString());
                Assert.Equal("250", wire.Cell(2, 2).GetString());
            }
            // After the save, the temporary text file for this start no longer exists.
            Assert.False(File.Exists(Text_file()));

            int loaded = Events.Mark();
            Manager.Load_debug_file(RobotType.RX_robot, saved + ".txt");
            DebugFileAnalizeEvent analysis = Events.Wait<DebugFileAnalizeEvent>(loaded);
            Assert.Equal(new[] { "Wire", "Drive" }, analysis.Standard_debug_file_data.Select(debug => debug.Debug_name));
            GlobalVariables.DebugFileParamType heading = analysis.Standard_debug_file_data[1].Debug_parameters.Single(param => param.Name == "Heading");
            Assert.All(heading.Values, value => Assert.Equal(90, value.Value));
            // The title line comes back as undefined data, without its surrounding newlines.
            Assert.Contains(analysis.Undefined_debug_file_data, line => line.String == "Wire follow start");

            Capture_and_save(folder);
            // Saving again under the same name into the same folder gives Debug Log 2.
            Assert.True(File.Exists(workbook.Replace("Log 1", "Log 2") + ".xlsx"));
        }

        /// <summary>Captures the drive rows into the workbook and saves them as "Debug Log 1" in the folder.</summary>
        private static UpdateProgressBarEvent Capture_and_save(string folder)
        {
            Manager.Enable_debug_excel_file(true);
            try
            {
                // Waits for a drive frame, so the workbook gets drive rows as well as wire rows.
                Capture(e => e.Debug_raw_data.StartsWith("100 2"));
                Rows_in_workbook();
                int from = Events.Mark();
                Manager.Save_debug_file(folder, "Debug Log 1", false);
                return Events.Wait<UpdateProgressBarEvent>(from, e => e.Proces_state == ProcesState.finish);
            }
            finally
            {
                Manager.Enable_debug_excel_file(false);
            }
        }

        [Fact]
        public void F6_debug_window_preferences_persist_in_the_settings()
        {
            Manager.Set_debug_window_view_configuration(true, false, true);
            // Set to false first and marked after, so the event awaited comes from turning it on.
            Manager.Enable_debug_auto_start(false);
            int from = Events.Mark();
            Manager.Enable_debug_auto_start(true);
            DebugWindowConfigurationEvent configuration = Events.Wait<DebugWindowConfigurationEvent>(from);
            Assert.Equal(new[] { true, false, true, true }, new[] { configuration.Debug_window_show_raw_data, configuration.Debug_window_show_selection,
                                                                   configuration.Debug_window_show_graph, configuration.Debug_auto_start_enable });
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Manager).Assembly.GetType("Server.Properties.Settings").GetProperty("Default").GetValue(null);
            // Reload rereads the saved values and drops those in memory, so the asserts pass only
            // if Manager saved them.
            settings.Reload();
            Assert.True((bool)settings["debug_auto_start_enable"]);
            Assert.False((bool)settings["Debug_window_show_selection"]);
        }

        [Fact]
        public void J4_a_table_exported_to_excel_imports_back()
        {
            DataTable table = new DataTable();
            table.Columns.Add("English");
            table.Columns.Add("German");
            table.Rows.Add("Connect", "Verbinden");
            table.Rows.Add("Settings", "Einstellungen");
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Assert.True(Manager.Export_to_excel(table, "Translations", folder, "translations"));

            int from = Events.Mark();
            Manager.Import_from_excel(folder + "\\translations.xlsx", "Translations");
            DataTable imported = Events.Wait<LanguageTableEvent>(from).Language_table;
            Assert.Equal(new[] { "English", "German" }, imported.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            // Rows must come back in the same order, with equal values in each column.
            Assert.Equal(table.Rows.Cast<DataRow>().Select(row => row.ItemArray), imported.Rows.Cast<DataRow>().Select(row => row.ItemArray));
        }
    }
}
