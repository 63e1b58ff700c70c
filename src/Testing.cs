/*
 * Runs table-driven diagnostic tests on a device one command at a time. Each command is performed
 * (a dialog, a nested sub-test, a device API message, or reading a configuration parameter), then
 * its results are sampled and judged, and its pass or fail target picks the next command until an
 * end marker finishes the test. Start_test(int) resets the shared state and runs the command loop
 * on a thread-pool task; the loop stops once Finish_diagnostic_test moves Test_state off
 * InProgress. Outside code feeds the waits through the public handlers: User_response_ready for
 * dialog answers and Diagnostic_bit_result_handler for BIT results. All state is static, so one
 * run is tracked at a time, and sub-tests temporarily swap Current_test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Server
{
    /// <summary>
    /// The two Start_bit_test overloads and Get_bit_error_ids do not use the command loop and can
    /// be called on their own.
    /// </summary>
    public static class Testing
    {
        #region Variables_and_properties

        /// <summary>
        /// Set only by Set_Device_under_test for a Robot device; Start_bit_test calls through it,
        /// so it must be set first. The user-wait polling uses Manager.Robot_api, not this field.
        /// </summary>
        private static RobotAPI Robot_api;
        /// <summary>
        /// End marker: a Pass_next_command of -1, or a Fail_next_command of "-1", turns the
        /// command's Pass or Fail into Finish_Success or Finish_Fail, and a saved configuration
        /// value of -1 counts as a failure.
        /// </summary>
        public const int TEST_END_SIGN = -1;

        /// <summary>
        /// The test whose commands are running. A Sub_test command replaces it with the nested test
        /// and restores the parent afterwards, so every method that reads it sees the innermost
        /// running test.
        /// </summary>
        private static GlobalVariables.TestType Current_test;
        /// <summary>
        /// Keeps the top-level test picked by Start_test(int), so tree updates read its
        /// Show_in_tests even while a sub-test is current.
        /// </summary>
        private static GlobalVariables.TestType First_diagnostic_test;
        /// <summary>
        /// BIT test id used to look up error messages per bit. It is set from Api_message_type when
        /// a Bit command is sent and from the id given to Bit_result_handler.
        /// </summary>
        private static int Current_bit_test_id;
        /// <summary>
        /// Last button reported through User_response_ready; dialog commands store it as their
        /// result and compare it with Ok_button_text to pass.
        /// </summary>
        private static GlobalVariables.DialogsUserButton User_selected_button;
        /// <summary>
        /// Set when the user presses Cancel on a command that allows stopping; the wait loops and
        /// the command loop poll it. It is cleared by Start_test(int) and after a canceled run has
        /// shown its end message.
        /// </summary>
        public static bool Test_canceled;
        /// <summary>
        /// Outcome of the latest BIT as set by the result handlers; reset to false before each Bit
        /// command is sent.
        /// </summary>
        public static bool Bit_test_pass;
        public static string System_failure;

        /// <summary>
        /// Values read by Save_configuration_parameter commands, keyed by the command's Parameters
        /// string; replaced with an empty dictionary at each test start.
        /// </summary>
        private static Dictionary<string, object> Configuration_parameters;
        /// <summary>
        /// 1-based pass number. Next commands are matched by both Command_id and Loop_id, so this
        /// selects which loop's copy of a command runs.
        /// </summary>
        private static int Loop_index;

        private static Stopwatch Test_time;
        /// <summary>
        /// Whether the last command attempt got a response. Test_command_performe sets it and
        /// Get_command_results reads it, recording null results when it is false.
        /// </summary>
        private static bool Get_response;
        /// <summary>
        /// True while a sub-test runs; Send_test_message_event then publishes dialogs with an
        /// InProgress state.
        /// </summary>
        private static bool Is_sub_test;

        #endregion Variables_and_properties

        #region Constructor

        /// <summary>
        /// Runs once before the class is first used and gives the shared lists and flags their
        /// starting values; Start_test(int) resets several of them again for each run.
        /// </summary>
        static Testing()
        {
            // The message lists start empty rather than null, so Count() on them works before any
            // BIT result arrives.
            GlobalVariables.Bit_errors_messages = new List<string>();
            GlobalVariables.Bit_warnings_messages = new List<string>();
            Test_canceled = false;
            System_failure = "";
            Current_bit_test_id = 0;
            Current_test = new GlobalVariables.TestType();
            Bit_test_pass = false;
            Configuration_parameters = new Dictionary<string, object>();
            Loop_index = 1;
            Test_time = new Stopwatch();
            Get_response = false;
            Is_sub_test = false;
        }
        #endregion Constructor
        #region Diagnostics

        /// <summary>
        /// Records the device that tests drive. Only a Robot is kept, cast to RobotAPI, which
        /// throws InvalidCastException if the object is not one; other device types leave the field
        /// unchanged.
        /// </summary>
        public static void Set_Device_under_test(DeviceTypeAPI tested_robot, GlobalVariables.DeviceType deviceType)
        {
            switch (deviceType)
            {
                case GlobalVariables.DeviceType.Robot:
                    Robot_api = (RobotAPI)tested_robot;
                    break;
                default:
                    break;
            }
        }


        #region Find_next_command

        /// <summary>
        /// Returns the entry command of a loop: the command in that loop whose Command_id equals
        /// the smallest Command_id in the whole test.
        /// </summary>
        public static GlobalVariables.TestCommandType Find_first_command(int loop_id)
        {
            // The minimum is taken over all loops, so each loop needs a command with that id;
            // otherwise FindIndex returns -1 and the indexer throws. Example: ids 1 to 5 in loops
            // 1 and 2 give command 1 of the requested loop.
            int command_index = Current_test.Test_commands.FindIndex(command => command.Command_id == Current_test.Test_commands.Min(id => id.Command_id) && command.Loop_id == loop_id);
            return Current_test.Test_commands[command_index];
        }

        /// <summary>
        /// Public entry point. It prepares the shared state for the test with the given id, runs
        /// the command loop off the calling thread, and returns the final TestState, or Unknown if
        /// the loop threw.
        /// </summary>
        public static async Task<GlobalVariables.TestState> Start_test(int test_id)
        {
            Loop_index = 1;

            // A new stopwatch per run, started at test start.
            Test_time = new Stopwatch();
            Test_time.Start();

            // task cancelled
            Current_test.Test_state = GlobalVariables.TestState.Canceled;
            // Thread.Sleep blocks the calling thread for 150 ms between marking the previous test
            // object Canceled and setting it back to InProgress.
            Thread.Sleep(150);

            // This still refers to the previous Current_test; the newly looked-up test is set
            // InProgress separately below.
            Current_test.Test_state = GlobalVariables.TestState.InProgress;
            Test_canceled = false;
            System_failure = String.Empty;
            Configuration_parameters = new Dictionary<string, object>();

            // Looks up the test by id in the global table and then selects the first command of
            // loop 1, so the table must already hold the test and its commands.
            Current_test = GlobalVariables.Tests_type_table.Find(Test => Test.Test_id == test_id);
            Current_test.Current_command = Find_first_command(Loop_index);
            Current_test.Test_state = GlobalVariables.TestState.InProgress;

            // Captured after the lookup, so later sub-test swaps never replace it.
            First_diagnostic_test = Current_test;

            // Task.Run moves the loop to the thread pool; awaiting it gives the state the loop
            // ends with.
            var task = Task.Run(() => Start_test());
            return await task;
        }

        /// <summary>
        /// Command loop shared by top-level tests and sub-tests. It works on whatever Current_test
        /// is when it is called and runs until a final Test_state is set. Each pass takes one
        /// command through perform, sample, judge and route, in that order, because each step reads
        /// what the previous step wrote: Get_response, then Result_values, then Command_state.
        /// </summary>
        private static async Task<GlobalVariables.TestState> Start_test()
        {
            try
            {
                while (Current_test.Test_state == GlobalVariables.TestState.InProgress)
                {
                    // Marked InProgress before the first tree update so the display shows the
                    // command as running.
                    Current_test.Current_command.Command_state = GlobalVariables.TestState.InProgress;

                    Update_test_tree(Current_test.Current_command);

                    // Cleared before each command so a flag left by the previous command cannot
                    // make this one's results look received.
                    Get_response = false;
                    // Read before the command runs because routing replaces Current_command; the
                    // pause after routing uses the finished command's Delay, not the next
                    // command's.
                    int command_sleep = Current_test.Current_command.Delay;
                    await Test_command_performe(Current_test.Current_command);

                    await Get_command_results(Current_test.Current_command);
                    Analize_command_results(Current_test.Current_command);

                    Update_test_tree(Current_test.Current_command);

                    // Sets Current_command to the next command, starts the next loop, or finishes
                    // the test by changing Test_state, which ends this while loop.
                    await handle_diagnostic_find_next_command(Current_test.Current_command);

                    await Task.Delay(command_sleep);

                }

                return Current_test.Test_state;
            }
            catch (Exception ex)
            {
                // Any exception is passed to Manager.Catch_exception and the run ends with
                // Unknown, which Start_test(int) then returns.
                Manager.Catch_exception(ex);
                return GlobalVariables.TestState.Unknown;
            }
        }

        /// <summary>
        /// Performs one command, retrying up to Max_communication_retry times until a branch sets
        /// Get_response; with a count of zero or less nothing is sent. Each branch calls
        /// Check_for_internal_command before its own send, so a linked command runs first.
        /// show_user_message is false when Get_command_results repeats the command to resample, so
        /// the dialog is not shown again.
        /// </summary>
        private static async Task Test_command_performe(GlobalVariables.TestCommandType command, bool show_user_message = true)
        {
            try
            {
                for (int communication_retry = command.Max_communication_retry; communication_retry > 0; communication_retry--)
                {
                    // The command's dialog is shown on every attempt and, if it has buttons, waits
                    // for the user before the send.
                    if (show_user_message) await Send_test_message_event(command.User_message, command.Image_path, command.Ok_button_text, command.Cancel_button_text);

                    switch (command.Command_function)
                    {
                        // A sub-test runs to completion inside this call. Current_test is swapped
                        // to the nested test, the shared loop runs it, its final state is stored
                        // on the command for result checking, and the parent is restored.
                        case GlobalVariables.CommandFunctions.Sub_test:
                            Get_response = true;
                            Is_sub_test = true;
                            await Check_for_internal_command(command);
                            GlobalVariables.TestState internal_test_result;
                            GlobalVariables.TestType Parent_test = Current_test;
                            // Internal_test_id picks the nested test from the global table, and it
                            // starts from loop 1.
                            Current_test = GlobalVariables.Tests_type_table.Find(Test => Test.Test_id == command.Internal_test_id);
                            Current_test.Current_command = Find_first_command(1);
                            Current_test.Test_state = GlobalVariables.TestState.InProgress;
                            // Awaits the same command loop recursively; it returns once the nested
                            // test reaches a final state.
                            internal_test_result = await Start_test();
                            command.Internal_test_result = internal_test_result;
                            Is_sub_test = false;
                            Current_test = Parent_test;
                            break;
                        case GlobalVariables.CommandFunctions.User_message:
                        case GlobalVariables.CommandFunctions.User_question:
                            // Dialog commands have already shown their message and waited above,
                            // so they count as answered; the pressed button becomes their result.
                            Get_response = true;
                            await Check_for_internal_command(command);
                            break;
                        case GlobalVariables.CommandFunctions.Api:
                            // The API message id and device type map to a category name. Each
                            // category has its own send here and its own way of reading results in
                            // Get_command_results.
                            switch (Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type))
                            {
                                case "Bit":
                                    Dictionary<int, string> bit_param_changed = null;
                                    // Parameters is parsed into ranges whose range1 holds keys and
                                    // range2 the matching values, paired by position. Example:
                                    // range1 [3, 4] with range2 [10, 20] gives {3: "10", 4: "20"}.
                                    // A repeated key makes Dictionary.Add throw, which ends this
                                    // attempt.
                                    List<GlobalVariables.DBComplexStringParse> complex_db_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                    if (complex_db_string.Count > 0)
                                    {
                                        bit_param_changed = new Dictionary<int, string>();
                                        foreach (GlobalVariables.DBComplexStringParse range in complex_db_string)
                                        {
                                            for (int index = 0; index < range.range1.Count; index++)
                                            {
                                                bit_param_changed.Add(range.range1[index], range.range2[index].ToString());
                                            }
                                        }
                                    }
                                    // The pass flag and BIT id are reset before sending, so the
                                    // result handlers, which run later, fill them for this run.
                                    Bit_test_pass = false;
                                    Current_bit_test_id = command.Api_message_type;
                                    Manager.Bit_send(command.Device_type, command.Sub_api_message_type, command.Api_message_type, bit_param_changed, false);
                                    await Check_for_internal_command(command);
                                    // Set after every send; the actual BIT outcome arrives through
                                    // the result handlers.
                                    Get_response = true;
                                    break;
                                case "Telemetry":
                                    await Check_for_internal_command(command);
                                    // Telemetry_send's return value decides whether the command
                                    // counts as answered; false makes the retry loop try again.
                                    Get_response = Manager.Telemetry_send(command.Device_type);
                                    break;
                                case "Miscellaneous":
                                    List<byte> parameters = null;
                                    // Only the range2 values are sent, each cast to byte; range1
                                    // only sets how many values each range gives. In an unchecked
                                    // context the cast keeps the low 8 bits, so 300 becomes 44.
                                    List<GlobalVariables.DBComplexStringParse> db_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                    if (db_complex_string.Count > 0)
                                    {
                                        parameters = new List<byte>();
                                        foreach (GlobalVariables.DBComplexStringParse range in db_complex_string)
                                        {
                                            for (int j = 0; j < range.range1.Count; j++)
                                            {
                                                parameters.Add((byte)range.range2[j]);
                                            }
                                        }
                                    }
                                    await Check_for_internal_command(command);
                                    Get_response = Manager.Miscellaneous_send(command.Device_type, command.Api_message_type, parameters, true, 500);
                                    break;
                                case "Eeprom_param_get":
                                    List<byte> eeprom_parameters = null;
                                    List<GlobalVariables.DBComplexStringParse> eeprom_parameters_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                    if (eeprom_parameters_string.Count > 0)
                                    {
                                        eeprom_parameters = new List<byte>();
                                        foreach (GlobalVariables.DBComplexStringParse range in eeprom_parameters_string)
                                        {
                                            for (int j = 0; j < range.range1.Count; j++)
                                            {
                                                eeprom_parameters.Add((byte)range.range2[j]);
                                            }
                                        }
                                    }

                                    await Check_for_internal_command(command);
                                    // Sends Api_message_id with the built bytes; the same bytes
                                    // are rebuilt in Get_command_results to read the answer back.
                                    Get_response = Manager.Eeprom_param_get(command.Device_type, command.Api_message_id, eeprom_parameters, true);
                                    break;
                                default:
                                    List<byte> param = null;
                                    List<GlobalVariables.DBComplexStringParse> db_complex = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                    if (db_complex.Count > 0)
                                    {
                                        param = new List<byte>();
                                        foreach (GlobalVariables.DBComplexStringParse range in db_complex)
                                        {
                                            for (int j = 0; j < range.range1.Count; j++)
                                            {
                                                param.Add((byte)range.range2[j]);
                                            }
                                        }
                                    }
                                    await Check_for_internal_command(command);
                                    // Other categories send the message id with bytes built the
                                    // same way, or null when Parameters parse to no ranges.
                                    Get_response = Manager.Device_send_api_message(command.Device_type, command.Api_message_id, param);
                                    break;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                            // Reads a robot EEPROM value now and stores it under the parameter
                            // name, where this command's result read later finds it.
                            long param_value = Get_configuration_param_value(command);
                            // The indexer overwrites any value saved earlier under the same name.
                            Configuration_parameters[command.Parameters] = param_value;
                            Get_response = true;
                            break;
                        default:
                            break;
                    }

                    // Stops at the first answered attempt; otherwise the for loop counts down and
                    // repeats the dialog and send.
                    if (Get_response) { break; }
                }

                // A Cancel pressed during any wait in this command ends the test. Both the test
                // and the command are marked Canceled, and judging and routing then act on that.
                if (Test_canceled)
                {
                    Current_test.Test_state = GlobalVariables.TestState.Canceled;
                    Current_test.Current_command.Command_state = GlobalVariables.TestState.Canceled;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps the parameter name in Parameters to its index in the EepromParameterId enum,
        /// narrows it to short, and reads the robot EEPROM value at that index.
        /// </summary>
        private static long Get_configuration_param_value(GlobalVariables.TestCommandType command)
        {
            return Manager.Get_robot_eeprom_parameter_value_by_index((short)Manager.Get_index_of_enum_value("EepromParameterId", command.Parameters));
        }

        /// <summary>
        /// Fills Result_values for each expected result of the command. After each result's
        /// Sampling_delay it reads the value the way the command's category needs. While the value
        /// is outside the required range or expected set and Sampling_timeout has not run out, it
        /// performs the command again without the dialog and reads again.
        /// </summary>
        private static async Task Get_command_results(GlobalVariables.TestCommandType command)
        {
            try
            {
                Stopwatch required_value_stopwatch = new Stopwatch();
                // Baseline for Added_value telemetry; cleared for each result but kept across
                // resamples of the same result.
                long? first_measured_value = null;

                for (int i = 0; i < command.Test_Results.Count(); i++)
                {
                    first_measured_value = null;
                    await Task.Delay(command.Test_Results[i].Sampling_delay);

                    // With no response the result is left null, and tree updates show it with an
                    // empty value.
                    if (Get_response == false)
                    {
                        command.Test_Results[i].Result_values = null;
                        continue;
                    }

                    // The resampling timeout is measured per result from here, so Sampling_delay
                    // is not part of it.
                    required_value_stopwatch.Restart();

                    bool continue_sampling_condition = false;
                    do
                    {
                        // Only on repeats: the tree is refreshed, the response flag is cleared,
                        // and the command is performed again before the next read.
                        if (continue_sampling_condition)
                        {
                            continue_sampling_condition = false;
                            Update_test_tree(command);
                            Get_response = false;
                            await Test_command_performe(command, show_user_message: false);
                        }

                        switch (command.Command_function)
                        {
                            case GlobalVariables.CommandFunctions.Sub_test:
                                // Result_values takes whatever type the category gives: a
                                // TestState here, a button below, a count or a number elsewhere.
                                command.Test_Results[i].Result_values = command.Internal_test_result;
                                break;
                            case GlobalVariables.CommandFunctions.User_message:
                            case GlobalVariables.CommandFunctions.User_question:
                                command.Test_Results[i].Result_values = User_selected_button;
                                break;
                            case GlobalVariables.CommandFunctions.Api:
                                switch (Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type))
                                {
                                    case "Bit":
                                        // When the command waits for results, this polls until a
                                        // result handler clears the wait flag or Sampling_timeout
                                        // passes; the stored value is the number of error messages
                                        // gathered.
                                        if (command.Wait_for_result) await Waiting_for_bit_result(command.Test_Results[i].Sampling_timeout);
                                        command.Test_Results[i].Result_values = GlobalVariables.Bit_errors_messages.Count();
                                        break;
                                    case "Telemetry":
                                        if (command.Test_Results[i].Analize_function == GlobalVariables.ResultAnalizeFunction.Added_value)
                                        {
                                            // The first reading becomes the baseline and the
                                            // stored value is the change since then. Example: a
                                            // baseline of 100 and a later reading of 135 store 35.
                                            if (!first_measured_value.HasValue)
                                                first_measured_value = Manager.Get_robot_telemetry_by_index(command.Test_Results[i].Result_index);
                                            command.Test_Results[i].Result_values = Manager.Get_telemetry_result(command.Device_type, command.Test_Results[i].Result_index) - first_measured_value;
                                        }
                                        else
                                            command.Test_Results[i].Result_values = Manager.Get_telemetry_result(command.Device_type, command.Test_Results[i].Result_index);
                                        break;
                                    case "Miscellaneous":
                                        command.Test_Results[i].Result_values = Manager.Get_miscellaneous_result(command.Device_type, command.Test_Results[i].Result_index);
                                        break;
                                    case "Eeprom_param_get":
                                        List<byte> parameters = null;
                                        // Rebuilds the same byte list as the send and turns its
                                        // bytes from offset 0 into an unsigned 16-bit id for the
                                        // result lookup.
                                        List<GlobalVariables.DBComplexStringParse> db_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                        if (db_complex_string.Count > 0)
                                        {
                                            parameters = new List<byte>();
                                            foreach (GlobalVariables.DBComplexStringParse range in db_complex_string)
                                            {
                                                for (int j = 0; j < range.range1.Count; j++)
                                                {
                                                    parameters.Add((byte)range.range2[j]);
                                                }
                                            }
                                        }
                                        command.Test_Results[i].Result_values = Manager.Get_eeprom_param_result(command.Device_type, GlobalFunctions.Convert_byte_array_to_ushort_value(parameters.ToArray(), 0));
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                                // Reads back the value saved when the command was performed;
                                // FirstOrDefault gives a pair with a null value when the name is
                                // missing.
                                command.Test_Results[i].Result_values = Configuration_parameters.FirstOrDefault(param => param.Key == command.Parameters).Value;
                                break;
                            default:
                                break;
                        }

                        int result_int = 0;
                        // Results that are null, or whose text is not an integer, are taken after
                        // a single read. Enum results such as a sub-test state or a button format
                        // as names, so they never resample.
                        if (command.Test_Results[i].Result_values == null || !int.TryParse(command.Test_Results[i].Result_values.ToString(), out result_int))
                        {
                            break;
                        }

                        bool required_value_timeout_condition = true;
                        // A reading needs resampling when it lies outside [Required_value_min,
                        // Required_value_max] or, if Expected_values is not empty, is not one of
                        // them. With a null bound the lifted comparison is false, so that bound
                        // never triggers.
                        if ((result_int < command.Test_Results[i].Required_value_min || result_int > command.Test_Results[i].Required_value_max)
                            || command.Test_Results[i].Expected_values.Count() > 0 && !command.Test_Results[i].Expected_values.Contains(result_int))
                        {
                            // Resample only while a timeout is set and not yet reached. Example:
                            // required 10 to 20, timeout 3000 ms; a reading of 5 at 1200 ms
                            // repeats, and if it is still 5 at 3100 ms sampling stops and 5 is
                            // kept for judging.
                            if (command.Test_Results[i].Sampling_timeout != null && required_value_stopwatch.ElapsedMilliseconds < (long)command.Test_Results[i].Sampling_timeout)
                            {
                                required_value_timeout_condition = true;
                            }
                            else
                            {
                                required_value_timeout_condition = false;
                            }
                        }
                        else
                        {
                            required_value_timeout_condition = false;
                        }


                        if (required_value_timeout_condition)
                        {
                            continue_sampling_condition = true;
                        }

                    } while (continue_sampling_condition && !Test_canceled);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns the sampled values into the command's Command_state. Each result is judged by the
        /// command's category and the first failure stops the checks. The outcome is then combined
        /// with the next-command fields, so an end marker gives a Finish state. A canceled test
        /// keeps the command state set when it was canceled.
        /// </summary>
        private static void Analize_command_results(GlobalVariables.TestCommandType command)
        {
            try
            {
                if (Current_test.Test_state == GlobalVariables.TestState.Canceled)
                    return;

                // Starts as Pass, so a command with no results, or whose category has no check,
                // passes.
                GlobalVariables.TestState Pass_fail = GlobalVariables.TestState.Pass;
                foreach (GlobalVariables.TestResultType results in command.Test_Results)
                {
                    // Checked at the start of the next iteration, so a failing result still
                    // completes its own case before the loop stops.
                    if (Pass_fail == GlobalVariables.TestState.Fail)
                    {
                        break;
                    }

                    switch (command.Command_function)
                    {
                        case GlobalVariables.CommandFunctions.Sub_test:
                            // Only Finish_Success of the nested test counts as a pass;
                            // Finish_Fail, Canceled or Unknown fail.
                            if (command.Internal_test_result == GlobalVariables.TestState.Finish_Success)
                            {
                                Pass_fail = GlobalVariables.TestState.Pass;
                            }
                            else
                            {
                                Pass_fail = GlobalVariables.TestState.Fail;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.User_message:
                        case GlobalVariables.CommandFunctions.User_question:
                            // Passing needs the pressed button to equal the command's
                            // Ok_button_text.
                            if (User_selected_button == command.Ok_button_text)
                            {
                                Pass_fail = GlobalVariables.TestState.Pass;
                            }
                            else
                            {
                                Pass_fail = GlobalVariables.TestState.Fail;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.Api:
                            switch (Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type))
                            {
                                case "Bit":
                                    // BIT pass or fail comes from the flag set by the result
                                    // handlers, not from the sampled count. Result_values is then
                                    // replaced with a list of messages, which Update_test_tree
                                    // joins into text.
                                    if (Bit_test_pass)
                                    {
                                        Pass_fail = GlobalVariables.TestState.Pass;
                                        results.Result_values = new List<string> { "Test Pass" };
                                    }
                                    else
                                    {
                                        Pass_fail = GlobalVariables.TestState.Fail;
                                        results.Result_values = GlobalVariables.Bit_errors_messages;
                                    }
                                    break;
                                case "Telemetry":
                                    // Between_Thresholds fails outside [Min_expected_value,
                                    // Max_expected_value], and Equal_to_value fails when the value
                                    // is not in Expected_values; other functions pass.
                                    if ((results.Result_function == GlobalVariables.TestResultFunctions.Between_Thresholds
                                        && (results.Result_values < results.Min_expected_value || results.Result_values > results.Max_expected_value))
                                        || (results.Result_function == GlobalVariables.TestResultFunctions.Equal_to_value && !results.Expected_values.Contains((int)results.Result_values)))
                                    {
                                        Pass_fail = GlobalVariables.TestState.Fail;
                                    }
                                    else
                                    {
                                        Pass_fail = GlobalVariables.TestState.Pass;
                                    }
                                    break;
                                case "Miscellaneous":
                                    if ((results.Result_function == 0 && (results.Min_expected_value != null || results.Max_expected_value != null)
                                        && results.Result_function == GlobalVariables.TestResultFunctions.Between_Thresholds
                                        && (results.Result_values < results.Min_expected_value || results.Result_values > results.Max_expected_value))
                                        || (results.Result_function == GlobalVariables.TestResultFunctions.Equal_to_value && !results.Expected_values.Contains((int)results.Result_values)))
                                    {
                                        Pass_fail = GlobalVariables.TestState.Fail;
                                    }
                                    else
                                    {
                                        Pass_fail = GlobalVariables.TestState.Pass;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                            // A saved value equal to TEST_END_SIGN fails; any other value passes.
                            if (results.Result_values == TEST_END_SIGN) Pass_fail = GlobalVariables.TestState.Fail;
                            else Pass_fail = GlobalVariables.TestState.Pass;
                            break;
                        default:
                            break;
                    }
                }

                if (Pass_fail == GlobalVariables.TestState.Pass)
                {
                    // Pass_next_command is an int compared with -1, while Fail_next_command is a
                    // string compared with "-1" because it can also hold a map from BIT error bits
                    // to commands.
                    if (command.Pass_next_command == TEST_END_SIGN)
                        command.Command_state = GlobalVariables.TestState.Finish_Success;
                    else
                        command.Command_state = GlobalVariables.TestState.Pass;
                }
                else
                {
                    if (command.Fail_next_command == TEST_END_SIGN.ToString())
                        command.Command_state = GlobalVariables.TestState.Finish_Fail;
                    else
                        command.Command_state = GlobalVariables.TestState.Fail;
                }

            }
            catch (Exception)
            {
                // An exception while judging counts as a failure and is routed like one.
                if (command.Fail_next_command == TEST_END_SIGN.ToString())
                    command.Command_state = GlobalVariables.TestState.Finish_Fail;
                else
                    command.Command_state = GlobalVariables.TestState.Fail;
            }
        }

        /// <summary>
        /// Routes after a judged command. Pass follows Pass_next_command, and Fail follows
        /// Fail_next_command, which is either one id or a map from BIT error bits to command ids.
        /// Finish_Success starts the next loop until Required_loops passes are done, and the Finish
        /// states and Canceled end the test. Next commands are looked up in the current loop only.
        /// </summary>
        private static async Task handle_diagnostic_find_next_command(GlobalVariables.TestCommandType command)
        {
            try
            {
                // A cancel seen now overrides what Analize_command_results decided.
                if (Test_canceled) command.Command_state = GlobalVariables.TestState.Canceled;
                switch (command.Command_state)
                {
                    case GlobalVariables.TestState.Pass:
                        // The second dialog button is 2 cast to DialogsUserButton when both a pass
                        // message and an image are set, otherwise 0.
                        int button_text = command.Pass_user_message != string.Empty && command.Pass_Image_Path != string.Empty ? 2 : 0;
                        await Send_test_message_event(command.Pass_user_message, command.Pass_Image_Path, GlobalVariables.DialogsUserButton.Ok, (GlobalVariables.DialogsUserButton)button_text);
                        // List.Find returns null when no command in this loop has that id.
                        Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == command.Pass_next_command && next_command.Loop_id == Loop_index);
                        break;
                    case GlobalVariables.TestState.Fail:
                        int next_command_id;
                        button_text = command.Fail_user_message != string.Empty && command.Fail_Image_Path != string.Empty ? 2 : 0;
                        // A plain number is a direct jump target.
                        if (int.TryParse(command.Fail_next_command, out next_command_id))
                        {
                            await Send_test_message_event(command.Fail_user_message, command.Fail_Image_Path, GlobalVariables.DialogsUserButton.Ok, (GlobalVariables.DialogsUserButton)button_text);
                            Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == next_command_id && next_command.Loop_id == Loop_index);
                        }
                        else
                        {
                            List<GlobalVariables.DBComplexStringParse> db_complex_string = new List<GlobalVariables.DBComplexStringParse>();
                            // Otherwise the string is a range map: range1 lists BIT error bit
                            // numbers and range2 the command for each, paired by position, and the
                            // first listed bit found in Bit_test_errors_bit wins. Example: range1
                            // [2, 5] and range2 [14, 17] with bit 5 reported jump to command 17;
                            // with neither reported the test ends as Finish_Fail.
                            db_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Fail_next_command);
                            bool test_end = true;
                            foreach (GlobalVariables.DBComplexStringParse range in db_complex_string)
                            {
                                foreach (int errorId in range.range1)
                                {
                                    if (GlobalVariables.Bit_test_errors_bit.Contains(errorId))
                                    {
                                        // Finds the bit's position in range1 and takes the command
                                        // id at the same position in range2.
                                        next_command_id = range.range2[range.range1.FindIndex(a => a == errorId)];
                                        Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == next_command_id && next_command.Loop_id == Loop_index);
                                        test_end = false;
                                        break;
                                    }
                                }
                                if (!test_end) break;
                            }
                            if (test_end) Finish_diagnostic_test(GlobalVariables.TestState.Finish_Fail);
                            else
                            {
                                // In the mapped case the fail dialog is shown after the next
                                // command is chosen, with the computed button first and Cancel
                                // second.
                                await Send_test_message_event(command.Fail_user_message, command.Fail_Image_Path, (GlobalVariables.DialogsUserButton)button_text, GlobalVariables.DialogsUserButton.Cancel);
                            }
                        }
                        break;
                    case GlobalVariables.TestState.Finish_Success:
                        // Required_loops counts passes and Loop_index starts at 1, so
                        // Required_loops 3 runs loops 1, 2 and 3, each from its own first command.
                        if (Current_test.Required_loops > Loop_index)
                        {
                            // The counter is shared, so later lookups by Loop_id follow the new
                            // pass.
                            Loop_index++;
                            Current_test.Current_command = Find_first_command(Loop_index);
                        }
                        else
                            Finish_diagnostic_test(command.Command_state);
                        break;
                    case GlobalVariables.TestState.Finish_Fail:
                    case GlobalVariables.TestState.Canceled:
                        Finish_diagnostic_test(command.Command_state);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ends the test. Setting Test_state first stops the command loop at its next check, and
        /// the end message from the current command is shown afterwards. It returns void, so
        /// callers do not wait for that message, but the state change happens before its first
        /// await.
        /// </summary>
        private async static void Finish_diagnostic_test(GlobalVariables.TestState test_state)
        {
            try
            {
                Current_test.Test_state = test_state;
                Update_test_tree(Current_test.Current_command);

                // Only this header is passed to the end-message call, as its test_tree_string
                // argument.
                string test_tree = @"Test Diagram:" + Environment.NewLine;
                string end_message = string.Empty;
                string end_image_path = string.Empty;
                switch (test_state)
                {
                    case GlobalVariables.TestState.Finish_Fail:
                        // End texts come from the command that finished the test.
                        end_message = Current_test.Current_command.Fail_user_message;
                        end_image_path = Current_test.Current_command.Fail_Image_Path;
                        break;
                    case GlobalVariables.TestState.Finish_Success:
                        end_message = Current_test.Current_command.Pass_user_message;
                        end_image_path = Current_test.Current_command.Pass_Image_Path;
                        break;
                    case GlobalVariables.TestState.Canceled:
                        // For a cancel, an event with empty text is published here. When
                        // Test_canceled is still set, the call below publishes again and its wait
                        // ends at the first poll.
                        Manager.Publish(new Events.TestResultEvent(Current_test, string.Empty, string.Empty, GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton.Cancel, false));
                        break;
                    default:
                        break;
                }
                //send end message
                await Send_test_message_event(end_message, end_image_path, GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton.None, test_tree);
                // The cancel flag is cleared only after the end message, so the waits above still
                // see it.
                if (test_state == GlobalVariables.TestState.Canceled) Test_canceled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When a command links to an internal command by id, that command waits its own Delay and
        /// is performed in full, dialog included, before the linking command's send. The lookup
        /// ignores Loop_id and takes the first match, and the internal command's results are not
        /// sampled or judged.
        /// </summary>
        private async static Task Check_for_internal_command(GlobalVariables.TestCommandType command)
        {
            if (command.Internal_command_id != 0)
            {
                GlobalVariables.TestCommandType internalCommand = Current_test.Test_commands.Find(internal_command => internal_command.Command_id == command.Internal_command_id);
                await Task.Delay(internalCommand.Delay);
                await Test_command_performe(internalCommand);
            }
        }

        #endregion Find_next_command
        #region Test_messages

        /// <summary>
        /// Publishes one tree row per result of a command and adds rows that have values to
        /// Current_test.Test_tree. It is called before and after each command runs, so rows are
        /// sent at both points with the command's current state. Once the test is canceled it does
        /// nothing.
        /// </summary>
        private static void Update_test_tree(GlobalVariables.TestCommandType command)
        {
            try
            {
                if (Current_test.Test_state == GlobalVariables.TestState.Canceled)
                    return;

                List<GlobalVariables.TestResultType> test_results = command.Test_Results;
                // The test name comes from the command's own Test_id, so rows for sub-test
                // commands show the nested test's name.
                string test_name = GlobalVariables.Tests_type_table.Find(test => test.Test_id == command.Test_id).Test_name;
                string command_name = command.Command_name;
                GlobalVariables.TestTreeType test_tree;

                foreach (GlobalVariables.TestResultType results in test_results)
                {
                    // Rows without a value are published but not added to Current_test.Test_tree.
                    if (results.Result_values == null)
                    {
                        test_tree = new GlobalVariables.TestTreeType(
                        command.Test_id, results.Command_id, results.Result_index, command.Command_state, test_name, command_name, results.Result_name, "",
                        results.Min_expected_value.ToString(), results.Max_expected_value.ToString());
                        // Rows carry the current Loop_index, the top-level test's Show_in_tests
                        // flag and the current test's Show_in_calibrations flag.
                        Manager.Publish(new Events.UpdateTestTreeEvent(test_tree, Loop_index, false, First_diagnostic_test.Show_in_tests, Current_test.Show_in_calibrations));
                    }
                    else
                    {
                        // List results, such as BIT messages, are joined one per line and
                        // Result_values is replaced by that string, so later calls see plain text.
                        // Example: the list A, B becomes A and B, each followed by a newline.
                        if (results.Result_values.GetType().IsGenericType)
                        {
                            string result_single_string = string.Empty;
                            foreach (var result in results.Result_values)
                            {
                                result_single_string += result.ToString() + Environment.NewLine;
                            }
                            results.Result_values = result_single_string;
                            test_tree = new GlobalVariables.TestTreeType(
                                command.Test_id, results.Command_id, results.Result_index, command.Command_state, test_name, command_name, results.Result_name, results.Result_values.ToString(),
                                results.Min_expected_value.ToString(), results.Max_expected_value.ToString());
                            Current_test.Test_tree.Add(test_tree);
                            Manager.Publish(new Events.UpdateTestTreeEvent(test_tree, Loop_index, false, First_diagnostic_test.Show_in_tests, Current_test.Show_in_calibrations));
                        }
                        else
                        {
                            string min_value = results.Required_value_min != null ? results.Required_value_min.ToString() : results.Min_expected_value.ToString();
                            string max_value = results.Required_value_max != null ? results.Required_value_max.ToString() : results.Max_expected_value.ToString();
                            test_tree = new GlobalVariables.TestTreeType(
                                command.Test_id, results.Command_id, results.Result_index, command.Command_state, test_name, command_name, results.Result_name, results.Result_values.ToString(),
                                results.Min_expected_value.ToString(), results.Max_expected_value.ToString());
                            Current_test.Test_tree.Add(test_tree);
                            Manager.Publish(new Events.UpdateTestTreeEvent(test_tree, Loop_index, false, First_diagnostic_test.Show_in_tests, Current_test.Show_in_calibrations));
                        }
                        
                    }
                }

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Publishes a dialog event for the current test and, if either button is not None, waits
        /// until the user answers or the test is canceled. Nothing is published when both message
        /// and image are empty, unless the test is canceled.
        /// </summary>
        public static async Task Send_test_message_event(string message, string image_path = null, GlobalVariables.DialogsUserButton ok_button_text = GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton cancel_button_text = GlobalVariables.DialogsUserButton.Cancel, string test_tree_string = null, List<GlobalVariables.TestTreeType> test_tree = null)
        {
            // Turns the two-character sequence backslash-n in stored texts into real line breaks.
            message = message.Replace(@"\n", Environment.NewLine);
            if ((string.IsNullOrEmpty(message) == false || string.IsNullOrEmpty(image_path) == false) || Test_canceled)
            {
                if (Is_sub_test)
                {
                    // During a sub-test the event carries InProgress, and the real state is put
                    // back right after publishing.
                    GlobalVariables.TestState state = Current_test.Test_state;
                    Current_test.Test_state = GlobalVariables.TestState.InProgress;
                    Manager.Publish(new Events.TestResultEvent(Current_test, message, image_path, ok_button_text, cancel_button_text, false));
                    Current_test.Test_state = state;
                }
                else
                    Manager.Publish(new Events.TestResultEvent(Current_test, message, image_path, ok_button_text, cancel_button_text, false));
                // A dialog with both buttons None is shown without waiting.
                if (ok_button_text != GlobalVariables.DialogsUserButton.None || cancel_button_text != GlobalVariables.DialogsUserButton.None)
                    await Waiting_for_user_resonse();
            }
        }
        #endregion Test_messages
        #region Wait_for_response

        /// <summary>
        /// Polls every 500 ms until User_response_ready or a cancel clears
        /// Manager.Wait_for_user_response, and resets the robot's sleep counter on each poll. There
        /// is no timeout.
        /// </summary>
        public static async Task Waiting_for_user_resonse()
        {
            try
            {
                Manager.Wait_for_user_response = true;
                while (Manager.Wait_for_user_response)
                {
                    await Task.Delay(500);
                    Manager.Robot_api.Robot_reset_sleep_counter();
                    if (Test_canceled)
                    {
                        Manager.Wait_for_user_response = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls every 50 ms until a result handler clears Manager.Wait_for_bit_result, time_out
        /// milliseconds pass, or the test is canceled; a null time_out waits without limit.
        /// Example: a time_out of 2000 leaves at the first check after 2000 ms.
        /// </summary>
        public static async Task Waiting_for_bit_result(int? time_out = null)
        {
            try
            {
                Manager.Wait_for_bit_result = true;
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Restart();

                while (Manager.Wait_for_bit_result)
                {
                    // Checked before each delay, so the wait can run up to one 50 ms step past
                    // time_out.
                    if (time_out != null && stopwatch.ElapsedMilliseconds > time_out)
                    {
                        break;
                    }

                    await Task.Delay(50);
                    if (Test_canceled)
                    {
                        Manager.Wait_for_bit_result = false;
                    }
                }
                // Cleared however the loop ended, including on timeout.
                Manager.Wait_for_bit_result = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion Wait_for_response

        #region Set_response

        /// <summary>
        /// Called when the user answers a dialog. It stores the button, treats Cancel as a test
        /// cancel only when the current command allows it, and releases the waiting loop.
        /// </summary>
        public static void User_response_ready(GlobalVariables.DialogsUserButton user_selected_button)
        {
            User_selected_button = user_selected_button;
            if (user_selected_button == GlobalVariables.DialogsUserButton.Cancel && Current_test.Current_command.Is_cancel_button_stop_test)
            {
                Test_canceled = true;
            }

            Manager.Wait_for_user_response = false;
        }

        /// <summary>
        /// Builds and publishes a BIT result event. It replaces the global message and error-bit
        /// lists with new ones, decodes error bits into ids and messages only when bit_errors is
        /// nonzero, and sets Bit_test_pass only on success. The decoded messages go into the event,
        /// not into GlobalVariables.Bit_errors_messages. Unlike Diagnostic_bit_result_handler, it
        /// leaves Manager.Wait_for_bit_result untouched.
        /// </summary>
        public static void Bit_result_handler(int bit_test_id, List<string> output_names, List<string> output_values, long bit_errors, long bit_warnings)
        {
            Current_bit_test_id = bit_test_id;
            Events.BitTestResultsEvent bit_event = new Events.BitTestResultsEvent(null, null, true);
            GlobalVariables.Bit_errors_messages = new List<string>();
            GlobalVariables.Bit_warnings_messages = new List<string>();
            GlobalVariables.Bit_test_errors_bit = new List<int>();
            bit_event.Output_names = output_names;
            bit_event.Output_values = output_values;

            if (bit_errors != 0)
            {
                bit_event.Test_pass = false;
                // Bit numbers come from Get_bit_error_ids and messages from Manager, both for the
                // same test id and robot type.
                GlobalVariables.Bit_test_errors_bit = Get_bit_error_ids(Current_bit_test_id, Manager.Robot_info.Robot_type, bit_errors);
                bit_event.Errors_messages = Manager.Get_bit_error_messages(Current_bit_test_id, Manager.Robot_info.Robot_type, bit_errors);
                // An empty message list gets one Unknown error entry, so a failure event carries
                // at least one message.
                if (bit_event.Errors_messages.Count() == 0) bit_event.Errors_messages.Add("Unknown error");
            }
            else
            {
                Bit_test_pass = true;
            }

            if (bit_warnings != 0)
            {
                bit_event.Warnings_messages = GlobalVariables.Bit_warnings_messages;
            }
            Manager.Publish(bit_event);
        }

        /// <summary>
        /// Records a BIT result for the diagnostic loop and releases Waiting_for_bit_result. For a
        /// smart test, each set bit among the low 32 that has a message for Current_bit_test_id and
        /// the robot type adds that message and its bit number. Otherwise the pass flag is simply
        /// bit_errors == 0. Entries are appended to the existing lists, which Start_bit_test
        /// empties.
        /// </summary>
        public static void Diagnostic_bit_result_handler(long bit_errors, long bit_warnings, bool smart_test)
        {
            Bit_test_pass = false;
            if (smart_test)
            {
                if (bit_errors != 0)
                {
                    // Example: bit_errors 10, binary 1010, has bits 1 and 3 set; only bits that
                    // have a table entry are reported.
                    long test_bit = 0x0001;
                    int bit_count = 32;
                    var bit_msg_table = from b in GlobalVariables.Bit_error_messages_table
                                        where b.test_id == Current_bit_test_id && b.robot_type == (int)Manager.Robot_info.Robot_type
                                        select b;
                    Dictionary<int, string> bit_msg = new Dictionary<int, string>();

                    foreach (var item in bit_msg_table)
                    {
                        // Dictionary.Add throws if the table has two messages for the same bit of
                        // this test and robot type.
                        bit_msg.Add(item.error_bit_number, item.message);
                    }

                    for (int index = 0; index < bit_count; index++)
                    {
                        if ((bit_errors & test_bit) != 0)
                        {
                            if (bit_msg.ContainsKey(index))
                            {
                                GlobalVariables.Bit_errors_messages.Add(bit_msg[index]);
                                GlobalVariables.Bit_test_errors_bit.Add(index);
                            }
                        }
                        test_bit <<= 1;
                    }

                    // Fallback when no set bit had a table entry, e.g. error number: 10.
                    if (GlobalVariables.Bit_errors_messages.Count() == 0) GlobalVariables.Bit_errors_messages.Add("error number: " + bit_errors.ToString());
                }
                else
                {
                    Bit_test_pass = true;
                }
            }
            else
            {
                // A non-smart result adds the generic message even for 0 and passes exactly when
                // no error bit is set.
                GlobalVariables.Bit_errors_messages.Add("error number: " + bit_errors.ToString());
                Bit_test_pass = bit_errors == 0;
            }
            // Releases Waiting_for_bit_result on every path.
            Manager.Wait_for_bit_result = false;
        }
        #endregion Set_response

        #region Bit statements

        /// <summary>
        /// Both overloads empty the diagnostic message and error-bit lists and start a BIT through
        /// the field set by Set_Device_under_test; they differ only in naming the test by name or
        /// by id.
        /// </summary>
        public static void Start_bit_test(byte test_type, string test_name, Dictionary<int, string> param_to_change = null)
        {
            GlobalVariables.Bit_errors_messages = new List<string>();
            GlobalVariables.Bit_test_errors_bit = new List<int>();
            Robot_api.Robot_start_bit(test_type, test_name, param_to_change, true);
        }
        public static void Start_bit_test(byte test_type, int test_id, Dictionary<int, string> param_to_change = null)
        {
            GlobalVariables.Bit_errors_messages = new List<string>();
            GlobalVariables.Bit_test_errors_bit = new List<int>();
            Robot_api.Robot_start_bit(test_type, test_id, param_to_change, true);
        }

        /// <summary>
        /// Returns the numbers of the set bits among the low 32 of error_number that have a message
        /// in the table for that test and robot type. Example: error_number 5 sets bits 0 and 2,
        /// and if only bit 2 has an entry the result is [2].
        /// </summary>
        public static List<int> Get_bit_error_ids(int bit_test_id, GlobalVariables.RobotType robot_type, long error_number)
        {
            long test_bit = 0x0001;
            int bit_count = 32;
            var bit_msg_table = from t in GlobalVariables.Bit_error_messages_table
                                where t.test_id == bit_test_id && t.robot_type == (int)robot_type
                                select t;
            Dictionary<int, string> bit_msg = new Dictionary<int, string>();
            List<int> bit_to_check = new List<int>();

            foreach (var item in bit_msg_table)
            {
                bit_msg.Add(item.error_bit_number, item.message);
            }

            for (int index = 0; index < bit_count; index++)
            {
                if ((error_number & test_bit) != 0)
                {
                    if (bit_msg.ContainsKey(index))
                    {
                        bit_to_check.Add(index);
                    }
                }
                test_bit <<= 1;
            }

            return bit_to_check;
        }

        #endregion Bit statements
    }

    #endregion Diagnostics
}
