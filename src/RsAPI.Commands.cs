/*
 * Builds and sends robot command packets and turns the cached EEPROM parameter values into lawn
 * schedule objects and display tables for the RS robot type. Several overrides pass the base class
 * a fixed message or parameter id, so callers need not supply one. BIT requests are put together
 * from the shared input-parameter table, can be patched per call, and are sent again until
 * acknowledged. Lawn settings are written with Update_eeprom only where they differ from
 * GlobalVariables.Eeprom_param_values, and they are read back from that same cache. The name
 * getters map this class's enums to number-to-name dictionaries.
 */
using System;

using static Server.GlobalVariables;

using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        #region - Connections -

        /// <summary>
        /// The parameter_id argument is ignored; the base method always gets the connector
        /// keep-alive id from MiscellaneousType.
        /// </summary>
        public override void Robot_connector_keep_alive(int parameter_id = 0)
        {
            base.Robot_connector_keep_alive((int)MiscellaneousType.connector_communication_keep_alive);
        }

        /// <summary>
        /// As with the keep-alive, the caller's parameter_id is replaced by the fixed
        /// reset-sleep-counter id.
        /// </summary>
        public override void Robot_reset_sleep_counter(int parameter_id = 0)
        {
            base.Robot_reset_sleep_counter((int)MiscellaneousType.reset_sleep_counter);
        }

        #endregion - Connections -

        #region - Getters/Setters -

        /// <summary>
        /// Runs one failure-type BIT per RobotCalibration value, one after another, and records for
        /// each whether it passed. A calibration counts as true only if a BIT result arrives within
        /// 1000 ms and the first parameter of Response_info[3] is 0. A missing result counts as
        /// false, the same as a non-zero one. The whole loop can take up to one second per enum
        /// value.
        /// </summary>
        public override Dictionary<int, bool> Get_calibrations_state()
        {
            Dictionary<int, bool> calibrations_state = new Dictionary<int, bool>();

            try
            {
                // The request goes through Manager.Robot_api, not directly through this instance,
                // and the wait below uses the shared Bit_results_received event and Response_info
                // array.
                foreach (RobotCalibration robotCalibration in Enum.GetValues(typeof(RobotCalibration)))
                {
                    Manager.Robot_api.Robot_start_bit((byte)BitType.failure, (int)robotCalibration);

                    Bit_results_received.Reset();
                    // The && short-circuits, so Response_info is read only after the event has
                    // been set.
                    if (Bit_results_received.WaitOne(1000) && Response_info[3].api_parameters[0].parameter == 0)
                    {
                        calibrations_state.Add((int)robotCalibration, true);
                    }
                    else
                    {
                        calibrations_state.Add((int)robotCalibration, false);
                    }
                }
            }
            catch { }

            // Any exception is swallowed, so the dictionary can come back with fewer entries than
            // RobotCalibration has values. An exception on the first test gives an empty
            // dictionary.
            return calibrations_state;
        }

        /// <summary>
        /// Builds a BIT payload and sends it as an ApiMessageId.Bit packet. The layout is [test
        /// type, test id, parameter count, then two bytes per parameter]. Default parameter values
        /// come from the first Bit_input_params_table entry whose robot type and test id match.
        /// When wait_for_ack is set, the same payload is sent again until Wait_for_bit_acknowledge
        /// succeeds or max_retry runs out.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10)
        {
            // The test id goes into shared state before the packet is built and sent.
            Bit_test_id = test_id;

            List<byte> data = new List<byte>();

            data.Add(bit_test_type);
            // The id is cut to its low byte, so test_id 300 goes out as 44.
            data.Add((byte)test_id);

            // Only the first matching entry is used because of the break below. If no entry
            // matches, the payload keeps just its two header bytes and carries no count byte.
            foreach (BitTestInputParam bitTestInputParam in Bit_input_params_table)
            {
                if (bitTestInputParam.robot_type == ((int)Manager.Robot_info.Robot_type) && bitTestInputParam.test_id == test_id)
                {
                    // The count is also cast to a byte. A list of 256 parameters would be sent as
                    // count 0.
                    data.Add((byte)bitTestInputParam.input_params.Count());

                    foreach (BitTestInputParam.InputParam inputParam in bitTestInputParam.input_params)
                    {
                        // Each default value is cast to short and split into the two bytes
                        // returned by the converter. Those bytes are appended in array order.
                        byte[] input_param_value_array = GlobalFunctions.Convert_short_value_to_byte_array((short)inputParam.param_value);

                        data.Add(input_param_value_array[0]);
                        data.Add(input_param_value_array[1]);
                    }

                    break;
                }
            }

            // Overrides replace bytes of the default parameters already added above and never
            // append new ones. Each key is a zero-based parameter index and each value is a
            // decimal string that Int16.Parse must accept, in the range -32768 to 32767.
            if (params_to_change != null)
            {
                foreach (KeyValuePair<int, string> p in params_to_change)
                {
                    byte[] input_param_value_array = GlobalFunctions.Convert_short_value_to_byte_array(Int16.Parse(p.Value));

                    // Parameter k starts at offset 3 + 2k because three header bytes come first.
                    // Key 1 writes offsets 5 and 6, for example. The key must be below the count
                    // taken from the table, or the List indexer throws
                    // ArgumentOutOfRangeException.
                    data[p.Key * 2 + 3] = input_param_value_array[0];
                    data[p.Key * 2 + 4] = input_param_value_array[1];
                }
            }

            // The first send always happens, whether or not an acknowledge is requested.
            Robot_packet_send(Robot_prepare_packet_to_send((int)ApiMessageId.Bit, 80, 80, data));

            if (wait_for_ack)
            {
                // The acknowledge wait runs before the retry counter is checked, so one more wait
                // takes place even after the retries are used up. With max_retry = 10 that gives
                // at most 11 sends and 11 waits of max_waiting_time each, plus 100 ms of sleep
                // before each resend.
                while (!Wait_for_bit_acknowledge(max_waiting_time) && max_retry > 0)
                {
                    Thread.Sleep(100);

                    Robot_packet_send(Robot_prepare_packet_to_send((int)ApiMessageId.Bit, 80, 80, data));

                    max_retry--;
                }
            }
        }

        /// <summary>
        /// Converts the name to a BitNormalType value and calls the numeric overload. Enum.Parse is
        /// case-sensitive, accepts numeric strings as well, and throws ArgumentException for an
        /// unknown name. This overload's default max_retry is 3, unlike the 10 of the id overload.
        /// </summary>
        public override void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
        {
            Robot_start_bit(bit_test_type, (int)Enum.Parse(typeof(BitNormalType), test_name), params_to_change, wait_for_ack, max_waiting_time, max_retry);
        }

        /// <summary>
        /// Uses the same BitNormalType lookup as the name overload of Robot_start_bit and throws
        /// the same way for an unknown name.
        /// </summary>
        public override int Get_bit_test_id(string test_name)
        {
            return (int)Enum.Parse(typeof(BitNormalType), test_name);
        }

        /// <summary>
        /// Always asks for EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP, which is 55,
        /// whatever parameter_id is passed.
        /// </summary>
        public override void Robot_get_debug_misc_bitmap(int parameter_id = 0)
        {
            base.Robot_get_debug_misc_bitmap((int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        /// <summary>
        /// Writes param_value to the same fixed bitmap id, which is 55, and ignores the caller's
        /// parameter_id.
        /// </summary>
        public override void Robot_set_debug_misc_bitmap(uint param_value, int parameter_id = 0)
        {
            base.Robot_set_debug_misc_bitmap(param_value, (int)EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP);
        }

        #endregion - Getters/Setters -

        #region - Motors -

        /// <summary>
        /// Sends a six-byte Mow_motor payload: [time byte 0, time byte 1, left pwm, right pwm, left
        /// direction, right direction]. The two pwm values are grouped before the two directions,
        /// which differs from the drive payload below.
        /// </summary>
        public override void Mow_motors_enable(Int16 time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
        {
            //prepare data
            List<byte> data = new List<byte>();
            // The time value is split into two bytes by the same short converter that the BIT
            // parameters use.
            byte[] pwm_array = GlobalFunctions.Convert_short_value_to_byte_array(time);

            data.Add(pwm_array[0]);
            data.Add(pwm_array[1]);
            data.Add((byte)left_pwm); //left mow pwm
            data.Add((byte)right_pwm); //right mow pwm
            data.Add((byte)left_direction); //left mow direction
            data.Add((byte)right_direction); //right mow direction

            //send data
            Robot_packet_send(Robot_prepare_packet_to_send((int)ApiMessageId.Mow_motor, 0, 0, data));
        }

        /// <summary>
        /// Sends a four-byte drive_motor payload grouped per side: [left direction, left pwm, right
        /// direction, right pwm]. The argument order of the method does not match this byte order.
        /// </summary>
        public override void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
        {
            //prepare data for motor start
            List<byte> data = new List<byte>() { left_direction, left_pwm, right_direction, right_pwm };

            //send data
            Robot_packet_send(Robot_prepare_packet_to_send((int)ApiMessageId.drive_motor, 0, 0, data));
        }

        #endregion - Motors -

        #region - EEPROM -

        /// <summary>
        /// Maps each EepromParameterId value to its identifier text, for example 55 to
        /// "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP".
        /// </summary>
        public override Dictionary<int, string> Get_eeprom_param_names()
        {
            Dictionary<int, string> eeprom_param_names = new Dictionary<int, string>();

            foreach (EepromParameterId eepromParameterId in Enum.GetValues(typeof(EepromParameterId)))
            {
                // Dictionary.Add throws on a duplicate key, so two enum members with the same
                // number would make this method fail. The same rule holds for the other name
                // getters.
                eeprom_param_names.Add((int)eepromParameterId, eepromParameterId.ToString());
            }

            return eeprom_param_names;
        }

        public override Dictionary<int, string> Get_eeprom_string_names()
        {
            Dictionary<int, string> eeprom_string_names = new Dictionary<int, string>();

            foreach (EepromStringId eepromStringId in Enum.GetValues(typeof(EepromStringId)))
            {
                eeprom_string_names.Add((int)eepromStringId, eepromStringId.ToString());
            }

            return eeprom_string_names;
        }

        #endregion - EEPROM -

        #region - Others -

        /// <summary>
        /// Builds the same kind of number-to-name map for MiscellaneousType.
        /// </summary>
        public override Dictionary<int, string> Get_miscellaneous_names()
        {
            Dictionary<int, string> miscellaneous_names = new Dictionary<int, string>();

            foreach (MiscellaneousType miscellaneousType in Enum.GetValues(typeof(MiscellaneousType)))
            {
                miscellaneous_names.Add((int)miscellaneousType, miscellaneousType.ToString());
            }

            return miscellaneous_names;
        }

        /// <summary>
        /// Builds the same kind of number-to-name map for ApiMessageId.
        /// </summary>
        public override Dictionary<int, string> Get_api_messages_names()
        {
            Dictionary<int, string> api_messages_names = new Dictionary<int, string>();

            foreach (ApiMessageId apiMessageId in Enum.GetValues(typeof(ApiMessageId)))
            {
                api_messages_names.Add((int)apiMessageId, apiMessageId.ToString());
            }

            return api_messages_names;
        }

        #endregion - Others -

        #region - Update Methods -

        /// <summary>
        /// Writes a LawnOptionsInfo back to the robot's EEPROM. Apart from id 278, each value is
        /// compared with the cached Eeprom_param_values and written only if it changed. The result
        /// is true only if every write that was attempted returned true. Because &amp;= always
        /// evaluates its right side, a failed write does not stop the writes after it.
        /// </summary>
        public override bool Send_lawn_options_info(LawnOptionsInfo lawn_options_info)
        {
            bool ok = true;

            // Id 278 is written every time, without comparing it to the cache.
            ok &= Update_eeprom(278, Convert.ToUInt32(lawn_options_info.program_enable));

            // Packs the seven inactive-day flags into a bitmask. Index 0 goes to bit 6 and indexes
            // 1 to 6 go to bits 0 to 5. For example, days 0 and 2 inactive gives 64 | 2 = 66.
            // Get_lawn_options_info unpacks id 220 with the same mapping.
            int new_program_enable_value = 0;
            new_program_enable_value |= lawn_options_info.inactive_days[0] ? (1 << 6) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[1] ? (1 << 0) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[2] ? (1 << 1) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[3] ? (1 << 2) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[4] ? (1 << 3) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[5] ? (1 << 4) : 0;
            new_program_enable_value |= lawn_options_info.inactive_days[6] ? (1 << 5) : 0;

            // The int mask is compared with the long value from the cache. Only the seven low bits
            // can be set here, so any other bits stored in 220 make the values differ and lead to
            // a rewrite.
            if (new_program_enable_value != GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(220, (uint)new_program_enable_value);
            }

            if (Convert.ToInt64(lawn_options_info.incative_time1_enable) != GlobalFunctions.Get_eeprom_value_by_id(299, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(299, Convert.ToUInt32(lawn_options_info.incative_time1_enable));
            }

            if (Convert.ToInt64(lawn_options_info.incative_time2_enable) != GlobalFunctions.Get_eeprom_value_by_id(300, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(300, Convert.ToUInt32(lawn_options_info.incative_time2_enable));
            }

            // Times are stored as whole minutes since midnight, so 01:30 is written as 90. Ids 59
            // and 61 hold the first window's from and to times, and 60 and 62 hold the second
            // window's.
            if (lawn_options_info.inactive_hour_from_1.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(59, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(59, Convert.ToUInt32(lawn_options_info.inactive_hour_from_1.TotalMinutes));
            }

            if (lawn_options_info.inactive_hour_to_1.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(61, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(61, Convert.ToUInt32(lawn_options_info.inactive_hour_to_1.TotalMinutes));
            }

            if (lawn_options_info.inactive_hour_from_2.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(60, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(60, Convert.ToUInt32(lawn_options_info.inactive_hour_from_2.TotalMinutes));
            }

            if (lawn_options_info.inactive_hour_to_2.TotalMinutes != (int)GlobalFunctions.Get_eeprom_value_by_id(62, GlobalVariables.Eeprom_param_values, false))
            {
                ok &= Update_eeprom(62, Convert.ToUInt32(lawn_options_info.inactive_hour_to_2.TotalMinutes));
            }

            //A
            if (lawn_options_info.program_zones_enabled[0] != (GlobalFunctions.Get_eeprom_value_by_id(474, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                // Each zone flag is compared with the cached value as a boolean (value != 0), so a
                // stored 5 and a requested true count as equal and nothing is written. The seven
                // flags map one-to-one to ids 474 to 480.
                ok &= Update_eeprom(474, Convert.ToUInt32(lawn_options_info.program_zones_enabled[0]));
            }

            //zone 1
            if (lawn_options_info.program_zones_enabled[1] != (GlobalFunctions.Get_eeprom_value_by_id(475, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(475, Convert.ToUInt32(lawn_options_info.program_zones_enabled[1]));
            }

            //zone 2
            if (lawn_options_info.program_zones_enabled[2] != (GlobalFunctions.Get_eeprom_value_by_id(476, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(476, Convert.ToUInt32(lawn_options_info.program_zones_enabled[2]));
            }

            //zone 3
            if (lawn_options_info.program_zones_enabled[3] != (GlobalFunctions.Get_eeprom_value_by_id(477, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(477, Convert.ToUInt32(lawn_options_info.program_zones_enabled[3]));
            }

            //zone 4
            if (lawn_options_info.program_zones_enabled[4] != (GlobalFunctions.Get_eeprom_value_by_id(478, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(478, Convert.ToUInt32(lawn_options_info.program_zones_enabled[4]));
            }

            //zone 5
            if (lawn_options_info.program_zones_enabled[5] != (GlobalFunctions.Get_eeprom_value_by_id(479, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(479, Convert.ToUInt32(lawn_options_info.program_zones_enabled[5]));
            }

            //zone 6
            if (lawn_options_info.program_zones_enabled[6] != (GlobalFunctions.Get_eeprom_value_by_id(480, GlobalVariables.Eeprom_param_values, false) != 0))
            {
                ok &= Update_eeprom(480, Convert.ToUInt32(lawn_options_info.program_zones_enabled[6]));
            }

            // Returns true when nothing needed writing beyond id 278 and that write succeeded.
            return ok;
        }

        #endregion - Update Methods -
        #region - Get Methods -
        /// <summary>
        /// Fills a LawnOptionsInfo from the cached EEPROM values only and sends nothing to the
        /// robot. The fields mirror what Send_lawn_options_info writes, with one extra check on
        /// zone counts.
        /// </summary>
        public override LawnOptionsInfo Get_lawn_options_info()
        {
            LawnOptionsInfo lawn_options_info = new LawnOptionsInfo();

            // Any non-zero value counts as enabled, both here and in the other boolean fields
            // below.
            lawn_options_info.program_enable = GlobalFunctions.Get_eeprom_value_by_id(278, GlobalVariables.Eeprom_param_values, false) == 0 ? false : true;
            // show_program_enable is true only when the robot reports more than 474 EEPROM
            // parameters.
            lawn_options_info.show_program_enable = GlobalVariables.Number_of_eeproms_in_robot > 474;

            //get inactive days from eeprom
            lawn_options_info.inactive_days[0] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 6)) == (1 << 6);
            // Id 220 is read again for each day. Bit 6 gives day 0 and bits 0 to 5 give days 1 to
            // 6, the reverse of the packing done on write.
            lawn_options_info.inactive_days[1] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 0)) == (1 << 0);
            lawn_options_info.inactive_days[2] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 1)) == (1 << 1);
            lawn_options_info.inactive_days[3] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 2)) == (1 << 2);
            lawn_options_info.inactive_days[4] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 3)) == (1 << 3);
            lawn_options_info.inactive_days[5] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 4)) == (1 << 4);
            lawn_options_info.inactive_days[6] = (GlobalFunctions.Get_eeprom_value_by_id(220, GlobalVariables.Eeprom_param_values, false) & (1 << 5)) == (1 << 5);

            // The two window-enable flags come from ids 299 and 300, the same ids the update
            // method compares against.
            lawn_options_info.incative_time1_enable = GlobalFunctions.Get_eeprom_value_by_id(299, GlobalVariables.Eeprom_param_values, false) == 0 ? false : true;
            lawn_options_info.incative_time2_enable = GlobalFunctions.Get_eeprom_value_by_id(300, GlobalVariables.Eeprom_param_values, false) == 0 ? false : true;

            // Minutes are passed to the minutes argument of TimeSpan, and TimeSpan normalizes
            // them, so 90 becomes 01:30:00. A stored value over 1439 gives a span of one day or
            // more.
            lawn_options_info.inactive_hour_from_1 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id(59, GlobalVariables.Eeprom_param_values, false), 0);
            lawn_options_info.inactive_hour_to_1 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id(61, GlobalVariables.Eeprom_param_values, false), 0);
            lawn_options_info.inactive_hour_from_2 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id(60, GlobalVariables.Eeprom_param_values, false), 0);
            lawn_options_info.inactive_hour_to_2 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id(62, GlobalVariables.Eeprom_param_values, false), 0);

            //get program zones enabled from eeprom
            lawn_options_info.program_zones_enabled[0] = GlobalFunctions.Get_eeprom_value_by_id(474, GlobalVariables.Eeprom_param_values, false) == 0 ? false : true;
            // Zones 1 to 6 are reported enabled only when their own flag is non-zero and their
            // matching zone-count parameter (ids 481 to 486) does not read -1. Zone 0, at id 474,
            // has no such count check.
            lawn_options_info.program_zones_enabled[1] = (GlobalFunctions.Get_eeprom_value_by_id(475, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_WIRE_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;
            lawn_options_info.program_zones_enabled[2] = (GlobalFunctions.Get_eeprom_value_by_id(476, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_INTERNAL_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;
            lawn_options_info.program_zones_enabled[3] = (GlobalFunctions.Get_eeprom_value_by_id(477, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_S_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;
            lawn_options_info.program_zones_enabled[4] = (GlobalFunctions.Get_eeprom_value_by_id(478, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_CUT_DISK_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;
            lawn_options_info.program_zones_enabled[5] = (GlobalFunctions.Get_eeprom_value_by_id(479, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_OUT_OF_BOUNDARY_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;
            lawn_options_info.program_zones_enabled[6] = (GlobalFunctions.Get_eeprom_value_by_id(480, GlobalVariables.Eeprom_param_values, false) == 0) || (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_NUMBER_OF_L_ZONES, GlobalVariables.Eeprom_param_values, false) == -1) ? false : true;

            return lawn_options_info;
        }

        /// <summary>
        /// Builds a display table with ten columns per row: name, status, area, selectable, overlap
        /// %, cut interval, inverted first direction, internal mowing, first sub-zone index and
        /// wire crawl. The program A ids fill the Main_Zone row, the B ids the Zone_A row and the C
        /// ids the Zone_B row. These three rows are followed by rows for Subzone_1 to Subzone_4.
        /// </summary>
        public override DataTable Get_lawn_options_table()
        {
            // Column count and column names come from Lawn_options_table_columns, and the numeric
            // indexes below depend on that order.
            DataTable lawn_options_table = GlobalFunctions.Get_table_with_columns(Lawn_options_table_columns);
            DataRow aux_row;

            // Status shows "Active" for any non-zero enable value. The area column passes the same
            // enable value through Convert_area_robot_to_pc.
            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Main_Zone];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_A_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_A_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_A_SELECTABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_A_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_A, GlobalVariables.Eeprom_param_values, false));
            aux_row[6] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_A, GlobalVariables.Eeprom_param_values, false) != 0 ? "Yes" : "No";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_A, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            // Stored indexes are zero-based and are shown one-based, so a stored 0 is displayed as
            // "1".
            aux_row[8] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAIN_AREA_FIRST_SZ_INDEX, GlobalVariables.Eeprom_param_values, false) + 1).ToString();
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ZONE_A_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Zone_A];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_B_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_B_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_B_SELECTABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_B_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_B, GlobalVariables.Eeprom_param_values, false));
            aux_row[6] = (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_B, GlobalVariables.Eeprom_param_values, false) != 0 ? "Yes" : "No";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_B, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[8] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_A_AREA_FIRST_SZ_INDEX, GlobalVariables.Eeprom_param_values, false) + 1).ToString();
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ZONE_B_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Zone_B];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_C_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAM_C_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_C_SELECTABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_C_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_C, GlobalVariables.Eeprom_param_values, false));
            aux_row[6] = (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_C, GlobalVariables.Eeprom_param_values, false) != 0 ? "Yes" : "No";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_C, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[8] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_B_AREA_FIRST_SZ_INDEX, GlobalVariables.Eeprom_param_values, false) + 1).ToString();
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ZONE_C_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            // Sub-zone rows never set columns 3, 5 and 6, so those cells stay DBNull.
            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Subzone_1];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_1_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_1_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ1_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ1_ENABLE_INTERNAL_MOW, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[8] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_1_INDEX, GlobalVariables.Eeprom_param_values, false) + 1).ToString();
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_1_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Subzone_2];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_2_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_2_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ2_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ2_ENABLE_INTERNAL_MOW, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            // Rows for sub-zones 2 to 4 put the raw sum into the index column without ToString.
            // How it is shown then depends on that column's DataType.
            aux_row[8] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_2_INDEX, GlobalVariables.Eeprom_param_values, false) + 1;
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_2_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Subzone_3];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_3_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_3_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ3_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ3_ENABLE_INTERNAL_MOW, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[8] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_3_INDEX, GlobalVariables.Eeprom_param_values, false) + 1;
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_3_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            aux_row = lawn_options_table.NewRow();
            aux_row[0] = GlobalVariables.Zone_name[(int)Zones.Subzone_4];
            aux_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_4_ENABLE, GlobalVariables.Eeprom_param_values, false) != 0 ? "Active" : "Inactive";
            aux_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUB_ZONE_4_ENABLE, GlobalVariables.Eeprom_param_values, false));
            aux_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ4_MOWING_CUT_OVERLAP, GlobalVariables.Eeprom_param_values, false).ToString() + "%";
            aux_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ4_ENABLE_INTERNAL_MOW, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            aux_row[8] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_4_INDEX, GlobalVariables.Eeprom_param_values, false) + 1;
            aux_row[9] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SZ_4_WIRE_CRAWL, GlobalVariables.Eeprom_param_values, false) != 0 ? "Enable" : "Disable";
            lawn_options_table.Rows.Add(aux_row);

            return lawn_options_table;
        }

        /// <summary>
        /// Reads up to ten operation log slots, turns each into a display row, sorts the rows by
        /// date and then time, and numbers them 1 to 10 in the sorted order. Any exception is
        /// passed to Manager.Catch_exception and the method returns null, so callers must handle a
        /// null table.
        /// </summary>
        public override DataTable Get_operation_events_log_table()
        {
            try
            {
                DataTable events_log_table = GlobalFunctions.Get_table_with_columns(Operation_events_log_table_columns);
                DataRow aux_row;

                // Slot i reads the base id plus i for each field. DATE_START_1 = 22 covers ids 22
                // to 31, and TIME_START_1 = 77 covers ids 77 to 86, for example.
                for (int i = 0; i < 10; i++)
                {
                    aux_row = events_log_table.NewRow();

                    long date = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_DATE_START_1 + i, GlobalVariables.Eeprom_param_values);
                    long time = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_TIME_START_1 + i, GlobalVariables.Eeprom_param_values);
                    long battery = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_BATTERY_START_1 + i, GlobalVariables.Eeprom_param_values);
                    long battery_pct = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_BATTERY_PCT_1 + i, GlobalVariables.Eeprom_param_values);
                    long stop_reason = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_STOP_REASON_1 + i, GlobalVariables.Eeprom_param_values);
                    long stop_area = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_OPERATION_STAT_LAWN_ZONE_STOP_1 + i, GlobalVariables.Eeprom_param_values);

                    // Each field has its own "not set" marker: -1 for the date, 65535 for time and
                    // battery, and 255 for the battery percentage. Unset date and time give empty
                    // strings, while battery fields show "Not Set".
                    aux_row[1] = (date != -1) ? GlobalFunctions.Convert_date_robot_to_pc(date) : "";
                    aux_row[2] = (time != ushort.MaxValue) ? GlobalFunctions.Convert_time_minutes_robot_to_pc(time).ToString() : "";
                    aux_row[3] = (battery != ushort.MaxValue) ? battery.ToString() : "Not Set";
                    aux_row[4] = (battery_pct != byte.MaxValue) ? battery_pct.ToString() : "Not Set";
                    // A stop reason at or beyond the name array's length gives an empty cell. A
                    // negative value would index the array and throw, which ends in the catch
                    // block.
                    aux_row[5] = (stop_reason < Operation_stop_reason_type_name.Length) ? Operation_stop_reason_type_name[stop_reason] : "";
                    // Any value of 255 or above shows "None". A value below 255 is used as an
                    // index into Zone_name, so one past the end of that array throws and the
                    // method returns null.
                    aux_row[6] = (stop_area < byte.MaxValue) ? GlobalVariables.Zone_name[stop_area] : "None";

                    events_log_table.Rows.Add(aux_row);
                }

                // The DataView sort string lists the first column name and then the second, so
                // rows are ordered by date and then by time, using the comparison for those
                // columns' types.
                DataView dv = new DataView(events_log_table);
                string column_1 = events_log_table.Columns[1].ColumnName;
                string column_2 = events_log_table.Columns[2].ColumnName;
                dv.Sort = column_1 + "," + column_2;

                // ToTable copies the rows in sorted order into a new table, and that copy replaces
                // the unsorted one.
                events_log_table = dv.ToTable();

                int index = 0;

                // Sequence numbers go into column 0 only after sorting, so they follow display
                // order and not slot order.
                foreach (DataRow currentRow in events_log_table.Rows)
                {
                    currentRow[0] = ++index;
                }

                return events_log_table;
            }
            catch (Exception exc)
            {
                Manager.Catch_exception(exc, MethodInfo.GetCurrentMethod().Name);

                return null;
            }
        }

        #endregion - Get Methods -

        /// <summary>
        /// EEPROM parameter ids used by the RS code. Ids come from Erase_operation_log (Communication/API/RsAPI.cs) and
        /// RkAPI/RxAPI (DEBUG_MISC_BITMAP); the others are numbered in first-use order after the highest known id.
        /// </summary>
        public enum EepromParameterId
        {
            /// <summary>
            /// The OPERATION_STAT ids are base ids, each heading a run of ten consecutive slots
            /// read by Get_operation_events_log_table.
            /// </summary>
            API_EEPROM_PARAM_ID_OPERATION_STAT_DATE_START_1 = 22,
            API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP = 55,
            API_EEPROM_PARAM_ID_OPERATION_STAT_TIME_START_1 = 77,
            API_EEPROM_PARAM_ID_OPERATION_STAT_BATTERY_START_1 = 87,
            API_EEPROM_PARAM_ID_OPERATION_STAT_BATTERY_PCT_1 = 227,
            API_EEPROM_PARAM_ID_OPERATION_STAT_STOP_REASON_1 = 237,
            API_EEPROM_PARAM_ID_OPERATION_STAT_LAWN_ZONE_STOP_1 = 247,
            /// <summary>
            /// Get_lawn_options_info tests ids 481 to 486 for -1 to hide zone flags 1 to 6 in that
            /// order.
            /// </summary>
            API_EEPROM_PARAM_ID_NUMBER_OF_WIRE_ZONES = 481,
            API_EEPROM_PARAM_ID_NUMBER_OF_INTERNAL_ZONES = 482,
            API_EEPROM_PARAM_ID_NUMBER_OF_S_ZONES = 483,
            API_EEPROM_PARAM_ID_NUMBER_OF_CUT_DISK_ZONES = 484,
            API_EEPROM_PARAM_ID_NUMBER_OF_OUT_OF_BOUNDARY_ZONES = 485,
            API_EEPROM_PARAM_ID_NUMBER_OF_L_ZONES = 486,
            /// <summary>
            /// Ids 487 to 510 come in three blocks of eight, one per program A, B and C, and ids
            /// 511 to 530 in four blocks of five, one per sub-zone. Get_lawn_options_table reads
            /// them in that order.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_A_ENABLE = 487,
            API_EEPROM_PARAM_ID_A_SELECTABLE = 488,
            API_EEPROM_PARAM_ID_A_MOWING_CUT_OVERLAP = 489,
            API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_A = 490,
            API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_A = 491,
            API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_A = 492,
            API_EEPROM_PARAM_ID_MAIN_AREA_FIRST_SZ_INDEX = 493,
            API_EEPROM_PARAM_ID_ZONE_A_WIRE_CRAWL = 494,
            API_EEPROM_PARAM_ID_PROGRAM_B_ENABLE = 495,
            API_EEPROM_PARAM_ID_B_SELECTABLE = 496,
            API_EEPROM_PARAM_ID_B_MOWING_CUT_OVERLAP = 497,
            API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_B = 498,
            API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_B = 499,
            API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_B = 500,
            API_EEPROM_PARAM_ID_A_AREA_FIRST_SZ_INDEX = 501,
            API_EEPROM_PARAM_ID_ZONE_B_WIRE_CRAWL = 502,
            API_EEPROM_PARAM_ID_PROGRAM_C_ENABLE = 503,
            API_EEPROM_PARAM_ID_C_SELECTABLE = 504,
            API_EEPROM_PARAM_ID_C_MOWING_CUT_OVERLAP = 505,
            API_EEPROM_PARAM_ID_GRASS_CUT_INTERVAL_PROGRAM_C = 506,
            API_EEPROM_PARAM_ID_INVERT_FIRST_MOW_DIRECTION_ZONE_C = 507,
            API_EEPROM_PARAM_ID_INTERNAL_MOWING_ZONE_C = 508,
            API_EEPROM_PARAM_ID_B_AREA_FIRST_SZ_INDEX = 509,
            API_EEPROM_PARAM_ID_ZONE_C_WIRE_CRAWL = 510,
            API_EEPROM_PARAM_ID_SUB_ZONE_1_ENABLE = 511,
            API_EEPROM_PARAM_ID_SZ1_MOWING_CUT_OVERLAP = 512,
            API_EEPROM_PARAM_ID_SZ1_ENABLE_INTERNAL_MOW = 513,
            API_EEPROM_PARAM_ID_SZ_1_INDEX = 514,
            API_EEPROM_PARAM_ID_SZ_1_WIRE_CRAWL = 515,
            API_EEPROM_PARAM_ID_SUB_ZONE_2_ENABLE = 516,
            API_EEPROM_PARAM_ID_SZ2_MOWING_CUT_OVERLAP = 517,
            API_EEPROM_PARAM_ID_SZ2_ENABLE_INTERNAL_MOW = 518,
            API_EEPROM_PARAM_ID_SZ_2_INDEX = 519,
            API_EEPROM_PARAM_ID_SZ_2_WIRE_CRAWL = 520,
            API_EEPROM_PARAM_ID_SUB_ZONE_3_ENABLE = 521,
            API_EEPROM_PARAM_ID_SZ3_MOWING_CUT_OVERLAP = 522,
            API_EEPROM_PARAM_ID_SZ3_ENABLE_INTERNAL_MOW = 523,
            API_EEPROM_PARAM_ID_SZ_3_INDEX = 524,
            API_EEPROM_PARAM_ID_SZ_3_WIRE_CRAWL = 525,
            API_EEPROM_PARAM_ID_SUB_ZONE_4_ENABLE = 526,
            API_EEPROM_PARAM_ID_SZ4_MOWING_CUT_OVERLAP = 527,
            API_EEPROM_PARAM_ID_SZ4_ENABLE_INTERNAL_MOW = 528,
            API_EEPROM_PARAM_ID_SZ_4_INDEX = 529,
            API_EEPROM_PARAM_ID_SZ_4_WIRE_CRAWL = 530
        }
    }
}
