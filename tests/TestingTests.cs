/*
 * Drives the test manager against the relay robot and checks the dialogs, test-tree results and
 * bit-test frames it produces. Run connects, marks the event log and starts a test. While the task
 * runs, it answers each new dialog event through a callback, then returns every TestResultEvent
 * after the mark. Result picks the latest test-tree value from that same mark. Each test calls
 * DatabaseTests.Loaded and RelayRobot.Connected first, and G2 also turns robot power off and back
 * on around a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class TestingTests
    {
        /// <summary>Runs a test of [Test Types] on the relay robot and answers each dialog that waits, as the client does.</summary>
        private static List<TestResultEvent> Run(int test_id, Func<TestResultEvent, DialogsUserButton?> answer, out int from)
        {
            DatabaseTests.Loaded();
            RelayRobot.Connected();
            // from marks where this run's events start; the returned list and the caller's Result
            // lookups both read only from here on.
            from = Events.Mark();
            Task run = Manager.Start_test(test_id);
            int seen = from;
            // The whole run gets at most 60 seconds; if the test task is still running then, the
            // assertion after the loop fails.
            for (DateTime end = DateTime.Now.AddSeconds(60); !run.IsCompleted && DateTime.Now < end; )
            {
                // A dialog is an event with an Ok or Cancel button; null means this wait timed
                // out, and the loop re-checks the task and the deadline.
                TestResultEvent dialog = Events.Wait<TestResultEvent>(seen, e => e.Ok_button_text != DialogsUserButton.None || e.Cancel_button_text != DialogsUserButton.None, 500);
                if (dialog == null)
                    continue;
                // Moving seen past this dialog keeps the next wait from answering the same dialog
                // twice.
                seen = Events.Mark();
                DialogsUserButton? button = answer(dialog);
                // A null answer sends no response, so a callback can act another way and leave the
                // test to end on its own.
                if (button.HasValue)
                {
                    Thread.Sleep(200);
                    Manager.User_response_ready(button.Value);
                }
            }
            Assert.True(run.IsCompleted);
            return Events.All<TestResultEvent>(from);
        }

        private static string Result(int from, int test_id, string result_name, int loop = 1)
        {
            // Last throws when no update matches, so a missing result fails the test; with several
            // matching updates the latest value wins, and loop defaults to the first pass.
            return Events.All<UpdateTestTreeEvent>(from).Last(e => e.Test_tree.Test_id == test_id && e.Test_tree.Result_Name == result_name && e.Loop_id == loop).Test_tree.Result_value;
        }

        [Fact]
        public void G1_a_test_runs_its_commands_in_turn_and_a_failed_bit_jumps_to_its_command()
        {
            List<TestResultEvent> messages = Run(1, dialog => DialogsUserButton.Ok, out int from);
            // Every dialog, the failure one included, is answered Ok; the expected order has the
            // calibration failing and the perimeter wire check coming before the final success
            // message.
            Assert.Equal(new[] { "Place the robot on a flat surface.", "Calibrating the wire, please wait.", "Wire calibration failed.", "Check the perimeter wire.", "Quick check passed." },
                         messages.Select(m => m.User_message));
            Assert.Equal(TestState.Finish_Success, messages.Last().Test.Test_state);
            Assert.Equal("25340", Result(from, 1, "Battery Voltage"));
            Assert.Equal("300", Result(from, 1, "Software Version"));
            // The calibration outcome is read under test id 2, while its summary row is read under
            // test 1.
            Assert.Equal("Wire amplitude out of range" + Environment.NewLine, Result(from, 2, "Wire Calibration"));
            Assert.Equal("Finish_Success", Result(from, 1, "Wire Calibration Result"));
        }

        [Fact]
        public void G1_loops_save_parameters_and_a_value_outside_its_range_fails_the_test()
        {
            List<TestResultEvent> messages = Run(3, dialog => DialogsUserButton.Ok, out int from);
            Assert.Equal("5", Result(from, 3, "Debug Bitmap"));
            Assert.Equal("1", Result(from, 3, "GSM Enabled"));
            // Values saved on the second pass are read with an explicit loop id.
            Assert.Equal("1", Result(from, 3, "GSM Enable", loop: 2));
            Assert.Equal("25340", Result(from, 3, "Battery Full", loop: 2));
            // The test ends on the message for a value outside its range, with Finish_Fail.
            Assert.Equal("Charge the battery before the test.", messages.Last().User_message);
            Assert.Equal(TestState.Finish_Fail, messages.Last().Test.Test_state);
        }

        [Fact]
        public void G2_a_cancel_stops_the_test_and_a_system_failure_ends_its_bit()
        {
            // Counts the earlier button presses, so the check below sees only the one the cancel
            // sends.
            int buttons = RelayRobot.Received("Fake_button_press");
            List<TestResultEvent> messages = Run(1, dialog =>
            {
                // Cancels on each dialog until one reports Canceled; returning null sends no
                // button, so Run only waits for the task to finish.
                if (dialog.Test.Test_state != TestState.Canceled)
                    Manager.Cancel_diagnostic_process();
                return null;
            }, out int from);
            Assert.Equal(TestState.Canceled, messages.Last().Test.Test_state);
            Assert.Equal(buttons + 1, RelayRobot.Received("Fake_button_press"));
            Assert.DoesNotContain(messages, m => m.User_message == "Quick check passed.");

            // Power stays off for the second run, and the finally block turns it back on even if
            // the run throws.
            RelayRobot.State("power?on=0");
            try
            {
                // The system failure is raised from another thread one second after the
                // calibration result appears, while Run is still answering dialogs.
                new Thread(() =>
                {
                    Events.Wait<UpdateTestTreeEvent>(Events.Mark(), e => e.Test_tree.Result_Name == "Wire Calibration");
                    Thread.Sleep(1000);
                    Manager.Stop_test_by_system_failure("Drive motor failure");
                }).Start();
                messages = Run(2, dialog => DialogsUserButton.Ok, out from);
            }
            finally
            {
                RelayRobot.State("power?on=1");
            }
            // Trim drops the line break that the failure text is stored with.
            Assert.Equal("Drive motor failure", Result(from, 2, "Wire Calibration").Trim());
            Assert.Equal("Wire calibration failed.", messages.Last().User_message);
            Assert.Equal(TestState.Finish_Fail, messages.Last().Test.Test_state);
        }

        [Fact]
        public void G3_a_bit_test_sends_the_table_inputs_and_its_error_bits_are_named()
        {
            DatabaseTests.Loaded();
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Get_bit_test_input_params(1);
            BitTestInputsEvent inputs = Events.Wait<BitTestInputsEvent>(from);
            Assert.Equal(new[] { "Min Wire Amplitude", "Max Wire Amplitude" }, inputs.Input_names);
            Assert.Equal(new[] { "20", "250" }, inputs.Input_values);

            from = Events.Mark();
            Manager.Start_bit_test(1, "calibrate_wire");
            BitTestResultsEvent results = Events.Wait<BitTestResultsEvent>(from);
            // Compares the raw frame the relay robot last recorded for the bit test.
            Assert.Equal("5050010102001400FA", (string)RelayRobot.State()["last"]["Bit"]);
            Assert.False(results.Test_pass);
            Assert.Equal(new[] { "Wire amplitude out of range" }, results.Errors_messages);
            Assert.Equal(new[] { "Left Amplitude", "Right Amplitude", "Left Gain", "Right Gain" }, results.Output_names);
            // Index 3 is the fourth output, Right Gain.
            Assert.Equal("2", results.Output_values[3]);
        }
    }
}
