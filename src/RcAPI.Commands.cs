/*
 * Turns RC robot commands into byte packets and turns the robot's cached EEPROM values into
 * lawn-option data for display. Simple commands pass a fixed enum id to the RobotAPI base
 * implementation. Motor and BIT commands build a byte list and hand it to
 * Robot_prepare_packet_to_send and then Robot_packet_send. Get_calibrations_state runs a BIT
 * through Manager.Robot_api for each calibration, then waits on the shared Bit_results_received
 * event and reads the verdict from Response_info. The lawn-option methods only read
 * GlobalVariables.Eeprom_param_values through Get_eeprom_value_by_id, so that cache must be filled
 * before they are called.
 */
namespace Server
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Threading;

  public partial class RcAPI : RobotAPI
  {
    //-------------------------------------------------------
    /// <summary>
    /// Build the list of api messages of the robot.
    /// </summary>
    /// <returns>list of api messages</returns>
    public override List<GlobalVariables.ApiMessageCommandType> Build_api_messages()
    {
      // Each call replaces the field with a new empty list and returns that same reference, so the
      // caller and ApiMessages share one list and anything added earlier is dropped.
      ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();
      return ApiMessages;
    }
    //-------------------------------------------------------
    public override void Robot_connector_keep_alive(int parameter_id = 0)
    {
      // The parameter_id argument is ignored; the id sent is always the
      // connector_communication_keep_alive value of MiscellaneousType.
      base.Robot_connector_keep_alive(MiscellaneousType.connector_communication_keep_alive.GetHashCode());
    }
    //-------------------------------------------------------
    public override void Robot_reset_sleep_counter(int parameter_id = 0)
    {
      // The incoming parameter_id is ignored here too, and the reset_sleep_counter value is always
      // used.
      base.Robot_reset_sleep_counter(MiscellaneousType.reset_sleep_counter.GetHashCode());
    }
    //-------------------------------------------------------
    public override void Robot_get_special_information(int type)
    {
      // The caller's type goes in the fifth argument position with no payload list, so the
      // packet's content is chosen only by the message id and this number.
      Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.special_information.GetHashCode(), 0, 0, null, type, 0, API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT));
    }
    //-------------------------------------------------------
    public override int Get_bit_test_id(string test_name)
    {
      // Enum.Parse is case-sensitive and throws ArgumentException for a name not in BitNormalType.
      // A numeric string such as "5" is accepted even if no member has that value.
      return (int)Enum.Parse(typeof(BitNormalType), test_name);
    }
    //-------------------------------------------------------
    public override void Robot_get_debug_misc_bitmap(int parameter_id = 0)
    {
      // The caller's parameter_id is replaced by the fixed DEBUG_MISC_BITMAP id, so this override
      // can only read that one EEPROM parameter.
      base.Robot_get_debug_misc_bitmap(EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP.GetHashCode());
    }
    //-------------------------------------------------------
    public override void Robot_set_debug_misc_bitmap(uint param_value, int parameter_id = 0)
    {
      // The value is passed through unchanged, and the target id is forced to DEBUG_MISC_BITMAP as
      // in the getter.
      base.Robot_set_debug_misc_bitmap(param_value, EepromParameterId.API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP.GetHashCode());
    }
    //-------------------------------------------------------
    public override void Mow_motors_enable(short time, byte left_pwm, byte right_pwm, byte left_direction, byte right_direction)
    {
      List<byte> packetData = new List<byte>();
      // The payload is four bytes: the two bytes of time in the order the converter returns them,
      // then left_pwm, then left_direction.
      byte[] timeBytes = GlobalFunctions.Convert_short_value_to_byte_array(time);
      packetData.Add(timeBytes[0]);
      packetData.Add(timeBytes[1]);
      packetData.Add(left_pwm);
      packetData.Add(left_direction);
      // This constant is passed as the last argument of every send in this class.
      Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Mow_motor.GetHashCode(), 0, 0, packetData, 0, 0, API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT));
    }
    //-------------------------------------------------------
    public override Dictionary<int, string> Get_eeprom_param_names()
    {
      Dictionary<int, string> names = new Dictionary<int, string>();
      // Every name-lookup method works the same way: it keys each enum member by GetHashCode. For
      // an int-based enum that is the member's numeric value, so EEPROM id 55 maps to
      // "API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP".
      foreach (EepromParameterId parameter in Enum.GetValues(typeof(EepromParameterId)))
      {
        // Dictionary.Add throws ArgumentException on a repeated key, so two members sharing one
        // value would make this method throw.
        names.Add(parameter.GetHashCode(), parameter.ToString());
      }
      return names;
    }
    //-------------------------------------------------------
    public override Dictionary<int, string> Get_eeprom_string_names()
    {
      Dictionary<int, string> names = new Dictionary<int, string>();
      foreach (EepromStringId stringId in Enum.GetValues(typeof(EepromStringId)))
      {
        names.Add(stringId.GetHashCode(), stringId.ToString());
      }
      return names;
    }
    //-------------------------------------------------------
    public override Dictionary<int, string> Get_miscellaneous_names()
    {
      Dictionary<int, string> names = new Dictionary<int, string>();
      foreach (MiscellaneousType miscellaneous in Enum.GetValues(typeof(MiscellaneousType)))
      {
        names.Add(miscellaneous.GetHashCode(), miscellaneous.ToString());
      }
      return names;
    }
    //-------------------------------------------------------
    public override Dictionary<int, string> Get_api_messages_names()
    {
      Dictionary<int, string> names = new Dictionary<int, string>();
      foreach (ApiMessageId message in Enum.GetValues(typeof(ApiMessageId)))
      {
        names.Add(message.GetHashCode(), message.ToString());
      }
      return names;
    }
    //-------------------------------------------------------
    /// <summary>
    /// Run the bit of every calibration and collect whether it passed.
    /// </summary>
    /// <returns>calibration id and its state</returns>
    public override Dictionary<int, bool> Get_calibrations_state()
    {
      // Calibrations that ran before an exception keep their entries, so the result can be shorter
      // than the RobotCalibration enum.
      Dictionary<int, bool> calibrationsState = new Dictionary<int, bool>();
      try
      {
        foreach (RobotCalibration calibration in Enum.GetValues(typeof(RobotCalibration)))
        {
          // The arguments are BIT type 2, no parameter overrides, and no acknowledge wait, so the
          // retry count of 3 is not used. Only one packet is sent per calibration.
          Manager.Robot_api.Robot_start_bit(2, calibration.GetHashCode(), null, false, 1000, 3);
          // The event is reset only after the request has gone out, and the wait below then
          // depends on a new Set of Bit_results_received.
          Bit_results_received.Reset();
          // A calibration passes only if the result event arrives within 1000 ms and the first
          // parameter of Response_info[3] is 0. A nonzero value and a timeout both count as
          // failed.
          if (Bit_results_received.WaitOne(1000) && Response_info[3].api_parameters[0].parameter == 0)
          {
            calibrationsState.Add(calibration.GetHashCode(), true);
          }
          else
          {
            // Each calibration is checked in turn, so in the worst case the whole sweep takes
            // about one second per enum member plus send time.
            calibrationsState.Add(calibration.GetHashCode(), false);
          }
        }
      }
      catch
      {
      }
      // Any exception, such as a missing Response_info entry or a duplicate key, ends the loop
      // silently and returns the partial dictionary.
      return calibrationsState;
    }
    //-------------------------------------------------------
    public override void Robot_start_bit(byte bit_test_type, int test_id, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 10)
    {
      // The id is stored in the shared static RobotAPI.Bit_test_id before the packet is built.
      // Calls made at the same time from several threads overwrite each other's id.
      RobotAPI.Bit_test_id = test_id;
      List<byte> packetData = new List<byte>();
      // Packet layout: byte 0 is the BIT type, byte 1 the test id, byte 2 the count of input
      // parameters, then two bytes for each parameter.
      packetData.Add(bit_test_type);
      // Only the low 8 bits of the id are sent, so id 300 goes out as 44.
      packetData.Add((byte)RobotAPI.Bit_test_id);
      // Only the first table row whose robot type and test id both match is used. If no row
      // matches, the packet holds just the two header bytes.
      foreach (GlobalVariables.BitTestInputParam testParams in GlobalVariables.Bit_input_params_table)
      {
        if (testParams.robot_type == (int)Manager.Robot_info.Robot_type && testParams.test_id == RobotAPI.Bit_test_id)
        {
          // Count() is cast to byte, so more than 255 input parameters would wrap around.
          packetData.Add((byte)testParams.input_params.Count());
          foreach (GlobalVariables.BitTestInputParam.InputParam inputParam in testParams.input_params)
          {
            // Each table value is cast to short before it is converted, so values outside -32768
            // to 32767 wrap.
            byte[] valueBytes = GlobalFunctions.Convert_short_value_to_byte_array((short)inputParam.param_value);
            packetData.Add(valueBytes[0]);
            packetData.Add(valueBytes[1]);
          }
          // The break stops the search after the first match, so any later rows for the same robot
          // type and test are ignored.
          break;
        }
      }
      // Overrides rely on the matched table row having filled in the defaults. Without a matching
      // row, writing to index 3 or higher throws ArgumentOutOfRangeException.
      if (params_to_change != null)
      {
        foreach (KeyValuePair<int, string> param in params_to_change)
        {
          // short.Parse throws FormatException for text that is not a number, and
          // OverflowException for values outside the short range.
          byte[] valueBytes = GlobalFunctions.Convert_short_value_to_byte_array(short.Parse(param.Value));
          // Key k is the 0-based parameter index, and its two bytes sit at 2k+3 and 2k+4 after the
          // three header bytes. For example, key 1 overwrites indices 5 and 6, which is the second
          // parameter.
          packetData[param.Key * 2 + 3] = valueBytes[0];
          packetData[param.Key * 2 + 4] = valueBytes[1];
        }
      }
      // The first send is unconditional. Acknowledge handling below only adds resends.
      Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Bit.GetHashCode(), API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_VOLT, API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_VOLT, packetData, 0, 0, API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT));
      if (wait_for_ack)
      {
        // The wait runs before max_retry is checked, so with the default of 10 there are up to 11
        // sends and 10 pauses of 100 ms. With max_retry 0 there is still one wait after the first
        // send.
        while (!Wait_for_bit_acknowledge(max_waiting_time) && max_retry > 0)
        {
          Thread.Sleep(100);
          Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.Bit.GetHashCode(), API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_VOLT, API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_7_VOLT, packetData, 0, 0, API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT));
          // max_retry is a local copy, so counting it down does not affect the caller.
          max_retry--;
        }
      }
    }
    //-------------------------------------------------------
    public override void Robot_start_bit(byte bit_test_type, string test_name, Dictionary<int, string> params_to_change = null, bool wait_for_ack = false, int max_waiting_time = 1000, int max_retry = 3)
    {
      // A name that is not in BitNormalType throws before anything is sent. This overload defaults
      // max_retry to 3 rather than the id overload's 10.
      Robot_start_bit(bit_test_type, (int)Enum.Parse(typeof(BitNormalType), test_name), params_to_change, wait_for_ack, max_waiting_time, max_retry);
    }
    //-------------------------------------------------------
    public override void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
    {
      // The wire order is left direction, left pwm, right direction, right pwm, which is not the
      // order of the method's parameters.
      List<byte> packetData = new List<byte>() { left_direction, left_pwm, right_direction, right_pwm };
      Robot_packet_send(Robot_prepare_packet_to_send(ApiMessageId.drive_motor.GetHashCode(), 0, 0, packetData, 0, 0, API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT));
    }
    //-------------------------------------------------------
    /// <summary>
    /// Build the table which consists all lawn options info.
    /// The sequence of fields in each row of table is important. It must be same as Get_lawn_options_info function
    /// being careful if the field is a Boolean value, it must be replaced by "Enable" or "Disable" values.
    /// </summary>
    /// <returns>table of LawnOptions</returns>
    public override DataTable Get_lawn_options_table()
    {
      // The columns come from Lawn_options_table_columns. The rows below write to fixed indices 0
      // to 11, so that column list must contain at least twelve columns.
      DataTable GetLawnOptionsInTable = GlobalFunctions.Get_table_with_columns(Lawn_options_table_columns);
      DataRow Temp_row = GetLawnOptionsInTable.NewRow();


      //---------------------MainZone option-------------------------
      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Main_Zone.GetHashCode()];
      // One stored WET value supplies two columns: column 1 shows "Active" if the value is
      // nonzero, and column 2 shows it converted to an area by Convert_area_robot_to_pc.
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAINZONE_WET, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAINZONE_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAINZONE_WAIT_AFTER_RAIN_ENABLE, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      // The stored delay is shown with 100 added, so a stored 20 appears as 120.
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAINZONE_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      // The value is cast to int before the conversion; the conversion itself is done in
      // GlobalFunctions.
      Temp_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAINZONE_MOW_SESSION_TIMEOUT, GlobalVariables.Eeprom_param_values));
      // Only zero versus nonzero matters here, so any set bit in the bitmap shows as "Yes".
      Temp_row[6] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MULTIZONE_PARAM_BITMAP, GlobalVariables.Eeprom_param_values) != 0 ? "Yes" : "No";
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAIN_ZONE_PARAMS_BITMAP, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      // Zone indices are stored from 0 and shown from 1, so a stored 0 appears as "1".
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAMZONES_FIRSTZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_PROGRAMZONES_SECONDZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      Temp_row[11] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ENABLE_FARMARK_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");

      // Rows are added in a fixed order (main zone, A, B, then C to F), and the row order is the
      // only link between a row and its zone.
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneA option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      // The zone A and B rows fill the same twelve columns as the main zone, reading from their
      // own id blocks.
      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Zone_A.GetHashCode()];
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_WET, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_WAIT_AFTER_RAIN_ENABLE, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      Temp_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_MOW_SESSION_TIMEOUT, GlobalVariables.Eeprom_param_values));
      Temp_row[6] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_MULTIZONE_PARAM, GlobalVariables.Eeprom_param_values) != 0 ? "Yes" : "No";
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_PARAMS_BITMAP, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_IFSUBZONEA_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_IFSUBZONEA_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      Temp_row[11] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_FARMARK_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneB option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Zone_B.GetHashCode()];
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_WET, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_WAIT_AFTER_RAIN_ENABLE, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      Temp_row[5] = GlobalFunctions.Convert_mow_cycle_interval_robot_to_pc((int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_MOW_SESSION_TIMEOUT, GlobalVariables.Eeprom_param_values));
      Temp_row[6] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_MULTIZONE_PARAM, GlobalVariables.Eeprom_param_values) != 0 ? "Yes" : "No";
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_PARAMS_BITMAP, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_IFSUBZONEB_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_IFSUBZONEB_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      Temp_row[11] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_FARMARK_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneC option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Subzone_1.GetHashCode()];
      // From zone C on, a row is "Active" only if the WET value and a second parameter are both
      // nonzero. Columns 3, 5 and 6 are never assigned in these rows.
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_WET, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ZONE_ENABLE_BITMAP, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_WET, GlobalVariables.Eeprom_param_values));
      // The same +100 display offset as the other rows: a stored 0 shows as 100.
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      // In rows C to F, column 7 is filled from the REMOTE_FROM_START parameter instead of a
      // PARAMS_BITMAP.
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_REMOTE_FROM_START, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      Temp_row[11] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_FARMARK_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneD option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Subzone_2.GetHashCode()];
      // For zone D, the second condition for "Active" is MOTOR_LEFT_MAXPWN, and the zone E and F
      // rows follow the same pattern with their own ids. Get_lawn_options_info checks these same
      // ids against -1.
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_WET, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXPWN, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_REMOTE_FROM_START, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneE option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Subzone_3.GetHashCode()];
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_WET, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_RIGHT_MAXPWN, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_REMOTE_FROM_START, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");
      GetLawnOptionsInTable.Rows.Add(Temp_row);

      //---------------------SubZoneF option-------------------------
      Temp_row = GetLawnOptionsInTable.NewRow();

      Temp_row[0] = GlobalVariables.Zone_name[GlobalVariables.Zones.Subzone_4.GetHashCode()];
      Temp_row[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_WET, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXWAT, GlobalVariables.Eeprom_param_values) != 0 ? "Active" : "Inactive";
      Temp_row[2] = Convert_area_robot_to_pc(GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_WET, GlobalVariables.Eeprom_param_values));
      Temp_row[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_DELAY_ROOSTER, GlobalVariables.Eeprom_param_values) + 100;
      Temp_row[7] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_REMOTE_FROM_START, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable";
      Temp_row[8] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_FIRST_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[9] = ((GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_SECOND_ZONE, GlobalVariables.Eeprom_param_values) + 1).ToString());
      Temp_row[10] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_SHOW_TEST, GlobalVariables.Eeprom_param_values) != 0 ? "Enable" : "Disable");

      // The last row (zone F) is added here, giving seven rows in total.
      GetLawnOptionsInTable.Rows.Add(Temp_row);
      return GetLawnOptionsInTable;
    }
    //-------------------------------------------------------
    /// <summary>
    /// Get robot mow information in Lawn options page.
    /// </summary>
    /// <returns>LawnOptionsInfo</returns>
    public override GlobalVariables.LawnOptionsInfo Get_lawn_options_info()
    {
      // The inactive_days and program_zones_enabled arrays are written at indices 0 to 6. The
      // LawnOptionsInfo constructor must therefore create both with at least seven elements.
      GlobalVariables.LawnOptionsInfo tempLawnOptionsInfo = new GlobalVariables.LawnOptionsInfo();
      tempLawnOptionsInfo.program_enable = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOW_PROGRAM_ENABLED, GlobalVariables.Eeprom_param_values) != 0);
      // This depends only on how many EEPROM parameters the robot reports, not on a stored value:
      // any count of 510 or more enables it.
      tempLawnOptionsInfo.show_program_enable = (GlobalVariables.Number_of_eeproms_in_robot > 509);
      // Each inactive day is one bit of the suspension bitmap, with bit n mapping to day n. For
      // example, a bitmap of 0x05 marks days 0 and 2 as inactive and the rest as active.
      tempLawnOptionsInfo.inactive_days[0] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x01) == 0x01;
      tempLawnOptionsInfo.inactive_days[1] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x02) == 0x02;
      tempLawnOptionsInfo.inactive_days[2] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x04) == 0x04;
      tempLawnOptionsInfo.inactive_days[3] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x08) == 0x08;
      tempLawnOptionsInfo.inactive_days[4] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x10) == 0x10;
      tempLawnOptionsInfo.inactive_days[5] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x20) == 0x20;
      tempLawnOptionsInfo.inactive_days[6] = (GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP, GlobalVariables.Eeprom_param_values) & 0x40) == 0x40;
      // The days and hours switches are read as separate parameters, each true if nonzero.
      tempLawnOptionsInfo.incative_time1_enable = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPEND_DAYS_ENABLED, GlobalVariables.Eeprom_param_values) != 0;
      tempLawnOptionsInfo.incative_time2_enable = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPEND_HOURS_ENABLED, GlobalVariables.Eeprom_param_values) != 0;
      // Stored values are minutes from midnight, built as TimeSpan(0, minutes, 0). So 90 becomes
      // 01:30, and a value past 1439 rolls over into a whole day.
      tempLawnOptionsInfo.inactive_hour_from_1 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H1_START_MIN, GlobalVariables.Eeprom_param_values), 0);
      tempLawnOptionsInfo.inactive_hour_to_1 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H1_END_MIN, GlobalVariables.Eeprom_param_values), 0);
      tempLawnOptionsInfo.inactive_hour_from_2 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H2_START_MIN, GlobalVariables.Eeprom_param_values), 0);
      tempLawnOptionsInfo.inactive_hour_to_2 = new TimeSpan(0, (int)GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H2_END_MIN, GlobalVariables.Eeprom_param_values), 0);
      // The main zone is enabled by its flags alone. Each other zone also needs a second parameter
      // that is not -1.
      tempLawnOptionsInfo.program_zones_enabled[0] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MAIN_ZONE_FLAGS, GlobalVariables.Eeprom_param_values) != 0;
      // For zones A and B, the second parameter is the zone's START_POSITION, and -1 there turns
      // the zone off even when its flags are set.
      tempLawnOptionsInfo.program_zones_enabled[1] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEA_START_POSITION, GlobalVariables.Eeprom_param_values) != -1;
      tempLawnOptionsInfo.program_zones_enabled[2] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEB_START_POSITION, GlobalVariables.Eeprom_param_values) != -1;
      // For zones C to F, the second check reuses the ids that make a row "Active" in
      // Get_lawn_options_table, but here it compares with -1 instead of 0.
      tempLawnOptionsInfo.program_zones_enabled[3] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEC_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_ZONE_ENABLE_BITMAP, GlobalVariables.Eeprom_param_values) != -1;
      tempLawnOptionsInfo.program_zones_enabled[4] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONED_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXPWN, GlobalVariables.Eeprom_param_values) != -1;
      tempLawnOptionsInfo.program_zones_enabled[5] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEE_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_RIGHT_MAXPWN, GlobalVariables.Eeprom_param_values) != -1;
      tempLawnOptionsInfo.program_zones_enabled[6] = GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_SUBZONEF_FLAGS, GlobalVariables.Eeprom_param_values) != 0 && GlobalFunctions.Get_eeprom_value_by_id((int)EepromParameterId.API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXWAT, GlobalVariables.Eeprom_param_values) != -1;
      // Fields that are not assigned above keep whatever the LawnOptionsInfo constructor gave
      // them.
      return tempLawnOptionsInfo;
    }
    //-------------------------------------------------------
    /// <summary>
    /// EEPROM parameter ids used by the RC code. Ids come from Send_lawn_options_info (RcAPI.cs) and RkAPI/RxAPI
    /// (DEBUG_MISC_BITMAP); the others are numbered in first-use order after the highest known id.
    /// </summary>
    public enum EepromParameterId
    {
      /// <summary>
      /// These values are the ids passed to Get_eeprom_value_by_id and the base bitmap calls. They
      /// are also keys in Get_eeprom_param_names, so each value must stay unique.
      /// </summary>
      API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP = 55,
      API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H1_START_MIN = 79,
      API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H2_START_MIN = 80,
      API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H1_END_MIN = 81,
      API_EEPROM_PARAM_ID_MOWING_SUSPENSION_H2_END_MIN = 82,
      API_EEPROM_PARAM_ID_MOWING_SUSPENSION_BITMAP = 233,
      API_EEPROM_PARAM_ID_MOW_PROGRAM_ENABLED = 290,
      API_EEPROM_PARAM_ID_MOWING_SUSPEND_DAYS_ENABLED = 311,
      API_EEPROM_PARAM_ID_MOWING_SUSPEND_HOURS_ENABLED = 312,
      /// <summary>
      /// This value matches the 509 threshold that Get_lawn_options_info uses for
      /// show_program_enable.
      /// </summary>
      API_EEPROM_PARAM_ID_MAIN_ZONE_FLAGS = 509,
      API_EEPROM_PARAM_ID_SUBZONEA_FLAGS = 510,
      API_EEPROM_PARAM_ID_SUBZONEB_FLAGS = 511,
      API_EEPROM_PARAM_ID_SUBZONEC_FLAGS = 512,
      API_EEPROM_PARAM_ID_SUBZONED_FLAGS = 513,
      API_EEPROM_PARAM_ID_SUBZONEE_FLAGS = 514,
      API_EEPROM_PARAM_ID_SUBZONEF_FLAGS = 515,
      API_EEPROM_PARAM_ID_MAINZONE_WET = 516,
      API_EEPROM_PARAM_ID_MAINZONE_WAIT_AFTER_RAIN_ENABLE = 517,
      API_EEPROM_PARAM_ID_MAINZONE_DELAY_ROOSTER = 518,
      API_EEPROM_PARAM_ID_MAINZONE_MOW_SESSION_TIMEOUT = 519,
      API_EEPROM_PARAM_ID_MULTIZONE_PARAM_BITMAP = 520,
      API_EEPROM_PARAM_ID_MAIN_ZONE_PARAMS_BITMAP = 521,
      API_EEPROM_PARAM_ID_PROGRAMZONES_FIRSTZONE = 522,
      API_EEPROM_PARAM_ID_PROGRAMZONES_SECONDZONE = 523,
      API_EEPROM_PARAM_ID_ENABLE_SHOW_TEST = 524,
      API_EEPROM_PARAM_ID_ENABLE_FARMARK_TEST = 525,
      API_EEPROM_PARAM_ID_SUBZONEA_WET = 526,
      API_EEPROM_PARAM_ID_SUBZONEA_WAIT_AFTER_RAIN_ENABLE = 527,
      API_EEPROM_PARAM_ID_SUBZONEA_DELAY_ROOSTER = 528,
      API_EEPROM_PARAM_ID_SUBZONEA_MOW_SESSION_TIMEOUT = 529,
      API_EEPROM_PARAM_ID_SUBZONEA_MULTIZONE_PARAM = 530,
      API_EEPROM_PARAM_ID_SUBZONEA_PARAMS_BITMAP = 531,
      API_EEPROM_PARAM_ID_IFSUBZONEA_FIRST_ZONE = 532,
      API_EEPROM_PARAM_ID_IFSUBZONEA_SECOND_ZONE = 533,
      API_EEPROM_PARAM_ID_SUBZONEA_SHOW_TEST = 534,
      API_EEPROM_PARAM_ID_SUBZONEA_FARMARK_TEST = 535,
      API_EEPROM_PARAM_ID_SUBZONEB_WET = 536,
      API_EEPROM_PARAM_ID_SUBZONEB_WAIT_AFTER_RAIN_ENABLE = 537,
      API_EEPROM_PARAM_ID_SUBZONEB_DELAY_ROOSTER = 538,
      API_EEPROM_PARAM_ID_SUBZONEB_MOW_SESSION_TIMEOUT = 539,
      API_EEPROM_PARAM_ID_SUBZONEB_MULTIZONE_PARAM = 540,
      API_EEPROM_PARAM_ID_SUBZONEB_PARAMS_BITMAP = 541,
      API_EEPROM_PARAM_ID_IFSUBZONEB_FIRST_ZONE = 542,
      API_EEPROM_PARAM_ID_IFSUBZONEB_SECOND_ZONE = 543,
      API_EEPROM_PARAM_ID_SUBZONEB_SHOW_TEST = 544,
      API_EEPROM_PARAM_ID_SUBZONEB_FARMARK_TEST = 545,
      API_EEPROM_PARAM_ID_SUBZONEC_WET = 546,
      API_EEPROM_PARAM_ID_ZONE_ENABLE_BITMAP = 547,
      API_EEPROM_PARAM_ID_SUBZONEC_DELAY_ROOSTER = 548,
      API_EEPROM_PARAM_ID_SUBZONEC_REMOTE_FROM_START = 549,
      API_EEPROM_PARAM_ID_SUBZONEC_FIRST_ZONE = 550,
      API_EEPROM_PARAM_ID_SUBZONEC_SECOND_ZONE = 551,
      API_EEPROM_PARAM_ID_SUBZONEC_SHOW_TEST = 552,
      API_EEPROM_PARAM_ID_SUBZONED_WET = 553,
      API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXPWN = 554,
      API_EEPROM_PARAM_ID_SUBZONED_DELAY_ROOSTER = 555,
      API_EEPROM_PARAM_ID_SUBZONED_REMOTE_FROM_START = 556,
      API_EEPROM_PARAM_ID_SUBZONED_FIRST_ZONE = 557,
      API_EEPROM_PARAM_ID_SUBZONED_SECOND_ZONE = 558,
      API_EEPROM_PARAM_ID_SUBZONED_SHOW_TEST = 559,
      API_EEPROM_PARAM_ID_SUBZONEE_WET = 560,
      API_EEPROM_PARAM_ID_MOTOR_RIGHT_MAXPWN = 561,
      API_EEPROM_PARAM_ID_SUBZONEE_DELAY_ROOSTER = 562,
      API_EEPROM_PARAM_ID_SUBZONEE_REMOTE_FROM_START = 563,
      API_EEPROM_PARAM_ID_SUBZONEE_FIRST_ZONE = 564,
      API_EEPROM_PARAM_ID_SUBZONEE_SECOND_ZONE = 565,
      API_EEPROM_PARAM_ID_SUBZONEE_SHOW_TEST = 566,
      API_EEPROM_PARAM_ID_SUBZONEF_WET = 567,
      API_EEPROM_PARAM_ID_MOTOR_LEFT_MAXWAT = 568,
      API_EEPROM_PARAM_ID_SUBZONEF_DELAY_ROOSTER = 569,
      API_EEPROM_PARAM_ID_SUBZONEF_REMOTE_FROM_START = 570,
      API_EEPROM_PARAM_ID_SUBZONEF_FIRST_ZONE = 571,
      API_EEPROM_PARAM_ID_SUBZONEF_SECOND_ZONE = 572,
      API_EEPROM_PARAM_ID_SUBZONEF_SHOW_TEST = 573,
      /// <summary>
      /// The two START_POSITION ids are used only by the zone A and zone B checks in
      /// Get_lawn_options_info.
      /// </summary>
      API_EEPROM_PARAM_ID_SUBZONEA_START_POSITION = 574,
      API_EEPROM_PARAM_ID_SUBZONEB_START_POSITION = 575
    }
  }
}
