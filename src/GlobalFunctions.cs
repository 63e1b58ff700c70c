/*
 * Static helpers that turn raw robot telemetry numbers into display strings and convert between
 * snake_case identifiers and display names. They also decode big-endian integers from byte packets
 * and encode them back, read and update EEPROM parameter entries in a list, and parse comma- and
 * brace-delimited range strings into integer lists. Most methods depend only on their arguments.
 * The software-version lookup reads GlobalVariables.Robot_models_table and Manager.Robot_info, the
 * marker lookup reads GlobalVariables.marker_name, and the distance formatter reads the user
 * settings. The signed 32-bit decoder chains the big-endian reader with the two's-complement
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Server
{
    public static class GlobalFunctions
    {
        /// <summary>
        /// Treats index i as bit i, so element 0 is the least significant. For example {true,
        /// false, true} gives 1 + 4 = 5, and an empty array gives 0. The total is built as a double
        /// through Math.Pow, not as an integer shift.
        /// </summary>
        public static double Convert_bool_array_to_bitmap(bool[] array)
        {
            double ret = 0;

            for(int i = 0; i < array.ToList().Count(); i++)
            {
                if(array[i] == true)
                {
                    ret += Math.Pow(2, i);
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds a PascalCase name from a snake_case one. The first character is upper-cased, each
        /// underscore is dropped and the character after it upper-cased, and every other character
        /// is copied unchanged. For example "mow_cycle" becomes "MowCycle", and an empty string
        /// returns an empty string.
        /// </summary>
        public static string Convert_string_to_enum_type(string var_name)
        {
            string name = string.Empty;
            for(int i = 0; i < var_name.Length; i++)
            {
                if(i == 0)
                    name += char.ToUpper(var_name[i]).ToString();
                else if(var_name[i] == '_')
                {
                    // Step past the underscore so that the next character is upper-cased in this
                    // iteration and not copied again in the next one.
                    i++;
                    name += char.ToUpper(var_name[i]).ToString();
                }
                else
                    name += var_name[i].ToString();
            }
            
            return name;
        }

	/// <summary>
	/// Turns a snake_case item into space-separated words, upper-casing each word's first letter
	/// and keeping the rest as it is. For example "fully_charged" gives "Fully Charged".
	/// </summary>
	public static string Convert_enum_item_to_string(string enum_name)
	{
	    string name = string.Empty;
	    List<string> ordered_word = enum_name.Replace("_", " ").Split(' ').ToList();
		for(int z = 0; z < ordered_word.Count(); z++)
		{	
			name += char.ToUpper(ordered_word[z][0]) + ordered_word[z].Substring(1) + " ";
		}
		// Remove the single trailing space that the loop appends after the last word.
		name = name.Remove(name.Length - 1);

		return name;
	}

	/// <summary>
	/// The reverse of the method above: it splits on spaces, lower-cases only the first letter of
	/// each word and joins the words with underscores. For example "Fully Charged" gives
	/// "fully_charged".
	/// </summary>
	public static string Convert_string_to_enum_item(string name)
	{
	    string enum_name = string.Empty;
	    List<string> ordered_word = name.Split(' ').ToList();
		for(int z = 0; z < ordered_word.Count(); z++)
		{	
			enum_name += char.ToLower(ordered_word[z][0]) + ordered_word[z].Substring(1) + "_";
		}
		// Remove the underscore appended after the last word.
		enum_name = enum_name.Remove(enum_name.Length - 1);

		return enum_name;
	}

        /// <summary>
        /// Stays in long arithmetic by working in tenths. temperature*90/5 is 18 times the input,
        /// 320 is added, and the sum is divided by 10, truncating before the result becomes a
        /// double. For example 25 gives (450 + 320) / 10 = 77, and 26 gives 788 / 10 = 78.
        /// </summary>
        public static double Convert_celsius_to_fahrenheit(long temperature)
        {
            return ((temperature * 90 / 5 + 320)) / 10;
        }

        public static double Convert_centimeter_to_inch(long centimeter)
        {
            // Multiplies by 0.3937 in double arithmetic, so 10 gives 3.937.
            return 39370.0 * centimeter / 100000.0;
        }

        public static double Convert_meter_to_feet(int meter)
        {
            // The long product is divided by 100000 in integer arithmetic, so the result is
            // truncated before it becomes a double. For example 10 gives 3280840 / 100000 = 32.
            return 328084L * meter / 100000L;
        }

        /// <summary>
        /// The fahrenheit flag is a local fixed at false, so the Celsius branch is the one taken
        /// and the raw value is printed with "°C"; for example 25 gives "25°C". The other branch
        /// converts the value and keeps only the digits before the decimal point.
        /// </summary>
        public static string Convert_robot_temperature_to_string(long temperature)
        {
            bool fahrenheit = false;
            string val;
            string temp_format;
            if(fahrenheit)
            {
                val = Convert_celsius_to_fahrenheit(temperature).ToString();
                
                if(val.IndexOf(".") > 0)
                    val = val.Substring(0, val.IndexOf("."));

                temp_format = "F";

            }
            else
            {
                val = temperature.ToString();
                temp_format = "C";
            }

            return string.Format("{0}{1}{2}", val, '°', temp_format);
        }

        public static string Convert_robot_capacity_to_string(long capacity, long resolution)
        {
            // Divides in decimal, so the fraction survives, and prints exactly three decimals. For
            // example capacity 2500 with resolution 1000 gives "2.500AH". A zero resolution throws
            // DivideByZeroException.
            return ((decimal)capacity / (decimal)resolution).ToString("F3") + "AH";
        }

        public static string Convert_robot_voltage_to_string(long voltage)
        {
            // Divides by 1000 in decimal and prints three decimals, so 12650 gives "12.650V".
            return (voltage / 1000M).ToString("F3") + "V";
        }

        /// <summary>
        /// Codes 0 to 3 have fixed labels; any other code is returned as its number.
        /// </summary>
        public static string Convert_robot_batery_state_to_string(long state)
        {
            switch(state)
            {
                case 0:
                    return "Fully Drained";
                case 1:
                    return "Low";
                case 2:
                    return "Recharge";
                case 3:
                    return "Ok";
                default:
                    return state.ToString();
            }
        }

        /// <summary>
        /// Several codes share one label: 4 and 5 are Charge, 8 to 11 are Problem, 12 to 30 are
        /// Telemetry and 32 to 38 are Current Calibration. Codes outside 0 to 38 come back as the
        /// number itself.
        /// </summary>
        public static string Convert_robot_charge_state_to_string(long state)
        {
            switch(state)
            {
                case 0:
                    return "Not in Charge";
                case 1:
                    return "Init";
                case 2:
                    return "Start";
                case 3:
                    return "Fully Drained";
                case 4:
                case 5:
                    return "Charge";
                case 6:
                    return "Fully Charged";
                case 7:
                    return "End";
                case 8:
                case 9:
                case 10:
                case 11:
                    return "Problem";
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    return "Telemetry";
                case 31:
                    return "Discharge";
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                    return "Current Calibration";
                default:
                    return state.ToString();
            }
        }

        /// <summary>
        /// Uses the same scaling as the voltage formatter, so 1500 gives "1.500A".
        /// </summary>
        public static string Convert_robot_current_to_string(long current)
        {
            return (current / 1000M).ToString("F3") + "A";
        }

        public static string Convert_robot_pwm_to_string(long pwm)
        {
            return pwm.ToString() + "%";
        }

        /// <summary>
        /// Only 0 and 1 have labels; every other value gives "Unknown".
        /// </summary>
        public static string Convert_robot_charge_source_to_string(long chargeSource)
        {
            switch (chargeSource)
            {
                case 0:
                    return "DS";
                case 1:
                    return "Regular";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Looks up a model name by robot type and model id in GlobalVariables.Robot_models_table.
        /// When no type is passed, the type stored in Manager.Robot_info is used. If several rows
        /// match, FindLast returns the latest one in the table. A missing table or no match gives
        /// "N/A". Any exception is also reported to Manager.Catch_exception and gives "N/A".
        /// </summary>
        public static string Convert_robot_software_version_to_string(long software_version, GlobalVariables.RobotType ? robot_type = null)
        {
            string model_name;
            try
            {
                GlobalVariables.RobotModel robot_model = null;
                if(robot_type == null)
                    robot_type = Manager.Robot_info.Robot_type;

                if(GlobalVariables.Robot_models_table != null)
                    robot_model = GlobalVariables.Robot_models_table.FindLast(x => x.robot_type == (int)robot_type.Value && x.model_id == software_version);
                if(robot_model != null)
                    model_name = robot_model.model_name;
                else  
                    model_name = "N/A";
                
            }catch(Exception ex)
            {
                Manager.Catch_exception(ex, caller_name: "Convert_robot_software_version_to_string");
                model_name = "N/A";
            }

            return model_name;
        }

        /// <summary>
        /// Maps 0, 1 and 2 to letters and anything else to "Unknown".
        /// </summary>
        public static string Convert_robot_wire_signal_type_to_string(long signal_type_id)
        {
            try
            {
                switch (signal_type_id)
                {
                    case 0:
                        return "A";
                    case 1:
                        return "B";
                    case 2:
                        return "C";
                    default:
                        return "Unknown";
                }
            }catch(Exception ex)
            {
                Manager.Catch_exception(ex, caller_name: "Convert_robot_wire_signal_type_to_string");
                return "N/A";
            }
        }

        /// <summary>
        /// Splits the id into its hundreds and its last two digits, padding a one-digit remainder
        /// with a zero. For example 1205 gives "v12.05" and 1230 gives "v12.30". Zero returns an
        /// empty string instead of a version.
        /// </summary>
        public static string Convert_robot_software_release_id_to_string(long software_release_id, string prefix = "v")
        {
            if(software_release_id == 0)
                return string.Empty;
            long main_version = software_release_id / 100;
            long sub_version = software_release_id % 100;

            if (sub_version.ToString().Length == 1)
                return prefix + main_version.ToString() + ".0" + sub_version.ToString();

            return prefix + main_version.ToString() + "." + sub_version.ToString();
        }

        /// <summary>
        /// For the border wire, state 0 is IN, state 1 is IN only for sensor 0, state 2 is IN only
        /// for sensor 1, and every other state is OUT. The guide wire applies the same pattern to
        /// 0x10, 0x20 and 0x30, and returns an empty string for unlisted states, as it does for any
        /// other wire_type.
        /// </summary>
        public static string Convert_robot_wire_state_to_string(long wire_state, long sensor, int wire_type = 0) //wire_type 0 = border, wire_type 1 = guide
        {
            if (wire_type == 0)
            {
                switch (wire_state)
                {
                    case 0:
                        return "IN";
                    case 1:
                        return sensor == 0 ? "IN" : "OUT";
                    case 2:
                        return sensor == 1 ? "IN" : "OUT";
                    default:
                        return "OUT";
                }
            }
            else if (wire_type == 1)
            {
                switch (wire_state)
                {
                    case 0:
                        return "IN";
                    case 0x10:
                        return sensor == 0 ? "IN" : "OUT";
                    case 0x20:
                        return sensor == 1 ? "IN" : "OUT";
                    case 0x30:
                        return "OUT";
                    default:
                        return string.Empty;
                }
            }
            else
                return string.Empty;
        }

	/// <summary>
	/// Only the exact value 1 reads as Detect; 0 and all other values read as Clear.
	/// </summary>
	public static string Convert_robot_tilt_state_to_string(long state)
	{
		int detect = 1;
		return state == detect ? "Detect" : "Clear";
	}

	public static string Convert_robot_angle_to_string(long angle)
	{
		return angle.ToString() + "°";
	}

	/// <summary>
	/// -1 is returned as the text "-1" before any formatting. The local fahrenheit flag is fixed at
	/// false, so the centimeter branch runs and 150 gives "150cm". The inch branch cuts the value
	/// to one digit after the decimal point.
	/// </summary>
	public static string Convert_robot_distance_to_string(long distance)
	{
		bool fahrenheit = false;
		if(distance == -1) //CONTROL_COMMAND_INVALID_NUMERIC_VALUE
			return "-1";
		
		string dist;
		string units;
		if(fahrenheit)
		{
			dist = Convert_centimeter_to_inch(distance).ToString();
			if(dist.IndexOf(".") >= 0)
				dist = dist.Substring(0, dist.IndexOf(".") + 2);
			units = "inch";
		}
		else
		{
			units = "cm";
			dist = distance.ToString();
		}

		return string.Format("{0}{1}", dist, units);                    
	}

	public static string Convert_robot_drive_direction_to_string(long direction) //drive forwards or backwards
	{
		switch (direction)
		{
			case 0:
				return "FWD";
			case 1:
				return "BWD";
			default:
				return "Unknown";
		}
	}

	public static string Convert_robot_mow_direction_to_string(long direction)	//mow clockwis or counter clockwise
	{
		switch (direction)
		{
			case 0:
				return "CCW";
			case 1:
				return "CW";
			default:
				return "Unknown";
		}
	}

	public static string Convert_robot_speed_to_string(long speed) //drive motor speed in RPM
	{
		return speed.ToString() + "RPM";
	}

	public static string Convert_robot_lift_state_to_string(long state)
	{
		switch (state)
		{
			case 0:
				return "Clear";
			case 1:
				return "Lift";
			default:
				return "Unknown";                   
		}
	}
        /// <summary>
        /// Uses the same codes as the lift state, plus 2 for Press.
        /// </summary>
        public static string Convert_robot_Handle_state_to_string(long state)
		{
			switch (state)
			{
			case 0:
				return "Clear";
			case 1:
				return "Lift";
			case 2:
				return "Press";
			default:
				return "Unknown";                   
			}
		}
	public static string Convert_robot_bumper_state_to_string(long state) //[0] Clear [1] Left [2] Right [3] Front [4] Rear
	{
		switch (state)
		{
			case 0:
				return "Clear";
			case 1:
				return "Left";
			case 2:
				return "Right";
			case 3:
				return "Front";
			case 4:
				return "Rear";
			default:
				return "Unknown";                   
		}
	}

	/// <summary>
	/// Sums bytes 0 through length-2 into a uint, so the byte at length-1 is left out, and returns
	/// the low byte of the sum's bitwise complement. For example data {0x01, 0x02, any} with length
	/// 3 sums to 3 and returns 0xFC.
	/// </summary>
	public static byte Check_sum(byte[] data, int length)
	{
		uint sum = 0;
		for (int i = 0; i < length - 1; i++)
		{
			sum += data[i]; 
		}
		byte checksum = (byte)(~sum);
		return checksum;
	}

        /// <summary>
        /// Creates an empty DataTable with one string column per name, in the given order. A
        /// repeated name makes Columns.Add throw DuplicateNameException.
        /// </summary>
        public static DataTable Get_table_with_columns(string[] columns_names)
        {
            DataTable stored_table = new DataTable();
            foreach (string name in columns_names)
                stored_table.Columns.Add(new DataColumn(name, Type.GetType("System.String")));

            return stored_table;
        }

        /// <summary>
        /// Reinterprets a 32-bit unsigned value as two's-complement signed. Values up to 0x7FFFFFFF
        /// are returned unchanged. Above that, the cast to int yields the negative pattern, -~x
        /// equals x + 1, and the decrement cancels the +1. For example 0xFFFFFFFF gives -1 and
        /// 0x80000000 gives int.MinValue.
        /// </summary>
        public static long Convert_ulong_to_slong(uint value_unsigned_long)
        {
            if (value_unsigned_long <= 0x7FFFFFFF)
            {
                return (int)value_unsigned_long;
            }

            int value_signed_long = -~(int)Convert.ToUInt32(value_unsigned_long);
            value_signed_long--;
            return value_signed_long;
        }

        /// <summary>
        /// Reads two bytes starting at index as big-endian: the first byte is shifted left by 8 and
        /// the second is added unshifted. For example {0x12, 0x34} gives 0x1234. It throws if fewer
        /// than two bytes follow index.
        /// </summary>
        public static ushort Convert_byte_array_to_ushort_value(byte[] packet, int index)
        {
	UInt16 ushort_value = 0;
	UInt16[] data = new UInt16[2];

            
	for(int i = 0; i <= 1; i ++)
	{
		int shift = 8 - 8 * i; // MAX value in 16 bits
                data[i] = packet[index + i];
                data[i] <<= shift;
                ushort_value += data[i];
            }
            
    	return ushort_value;
        }

        public static uint Convert_byte_array_to_ulong_value(byte[] packet, int index)
        {
            // Big-endian read of four bytes starting at index; for example {0x00, 0x00, 0x01,
            // 0x02} gives 258.
            return (((uint)packet[index]) << 24 | ((uint)packet[index + 1]) << 16 | ((uint)packet[index + 2]) << 8 | (uint)packet[index + 3]);
        }

        public static long Convert_byte_array_to_slong_value(byte[] packet, int index)
        {
            // Bytes FF FF FF FE give 0xFFFFFFFE unsigned, which becomes -2.
            return Convert_ulong_to_slong(Convert_byte_array_to_ulong_value(packet, index));
        }

        /// <summary>
        /// Maps 0x8000 to 0xFFFF onto -32768 to -1. The ~ and negation run on the int promotion:
        /// for 0xFFFE, -~65534 is 65535, the cast to short wraps it to -1, and the decrement gives
        /// -2.
        /// </summary>
        public static short Convert_ushort_to_short(ushort value_unsigned_short)
        {
	if(0x7FFF >= value_unsigned_short)
		return (short)value_unsigned_short;

            short value_signed = (short)(-~Convert.ToUInt16(value_unsigned_short));
	   value_signed--;
            return value_signed;
        }

        /// <summary>
        /// Maps 0x80 to 0xFF onto -128 to -1. For 0xFE, -~254 is 255 as a long, the decrement gives
        /// 254, and the cast to sbyte wraps it to -2.
        /// </summary>
        public static sbyte Convert_ubyte_to_sbyte(byte value_unsigned_byte)
        {
	if(0x7F >= value_unsigned_byte)
        return (sbyte)value_unsigned_byte;
            long value_signed = -~Convert.ToByte(value_unsigned_byte);
            value_signed--;
            return (sbyte)value_signed;
        }
        /// <summary>
        /// BitConverter writes bytes in the machine's order. Reversing them on a little-endian
        /// machine gives big-endian output matching the decoders above, so 0x1234 becomes {0x12,
        /// 0x34}.
        /// </summary>
        public static byte[] Convert_short_value_to_byte_array(short shortValue)
        {
            return BitConverter.GetBytes(shortValue).Reverse().ToArray();
        }

        public static byte[] Convert_long_value_to_byte_array(uint longValue)
        {
            return BitConverter.GetBytes(longValue).Reverse().ToArray();
        }

        /// <summary>
        /// Matches Parameter_name exactly and uses the first entry found. It returns the current
        /// value, or the default value when return_default_value is true. A name that is not in the
        /// list returns -1.
        /// </summary>
        public static long Get_eeprom_param_value_by_string(List<GlobalVariables.APIEepromParameterType> eeprom_params, string parameter_name, bool return_default_value = false)
        {
            GlobalVariables.APIEepromParameterType param_event = eeprom_params.Find(x => x.Parameter_name == parameter_name);
            if (param_event == null)
                return -1;

            if (return_default_value)
                return param_event.Parameter_default_value;

            return param_event.Parameter_value;
        }

        /// <summary>
        /// Same lookup as the name-based version but keyed on Parameter_id. Note the argument
        /// order: here the id comes before the list.
        /// </summary>
        public static long Get_eeprom_value_by_id(int parameter_id, List<GlobalVariables.APIEepromParameterType> eeprom_params, bool return_default_value = false)
        {
            GlobalVariables.APIEepromParameterType param_event = eeprom_params.Find(x => x.Parameter_id == parameter_id);
            if (param_event == null)
                return -1;
            
            if (return_default_value)
                return param_event.Parameter_default_value;

            return param_event.Parameter_value;
        }

        /// <summary>
        /// Sets Parameter_value on the first entry with the given id and returns true. It returns
        /// false when no entry has that id.
        /// </summary>
        public static bool Set_eeprom_param_value_by_id(int parameter_id, long parameter_new_value, List<GlobalVariables.APIEepromParameterType> eeprom_params)
        {
            GlobalVariables.APIEepromParameterType param_event = eeprom_params.Find(x => x.Parameter_id == parameter_id);
            if (param_event == null)
                return false;

            param_event.Parameter_value = parameter_new_value;
            return true;
        }

        /// <summary>
        /// Only the exact values 24, 84 and 168 have labels; any other value gives an empty string.
        /// </summary>
        public static string Convert_mow_cycle_interval_robot_to_pc(int mow_cycle_interval)
        {
            switch(mow_cycle_interval)
            {
                case 24:
                    return "High";
                case 84:
                    return "Medium";
                case 168:
                    return "Low";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ids below the last index return their own entry, and every id at or past the last index
        /// returns the last entry. A negative id, an empty array or a null array throws inside the
        /// try and returns null.
        /// </summary>
        public static string Convert_marker_id_robot_to_pc(int marker_id)
        {
            try
            {
                if (marker_id < GlobalVariables.marker_name.Length - 1)
                {
                    return GlobalVariables.marker_name[marker_id];
                }
                return GlobalVariables.marker_name.Last();
            } catch 
            {
                return null;
            }
        }

        public static string Convert_time_minutes_robot_to_pc(long time_minutes)
        {
            // The hh specifier shows hours within a day only. For example 125 minutes gives
            // "02:05", while 1500 minutes, which is one day and one hour, gives "01:00".
            TimeSpan time = new TimeSpan(0, (int)time_minutes, 0);
            return time.ToString("hh\\:mm");
        }

        /// <summary>
        /// Adds the day count to the fixed start date and prints it as day/month/two-digit year,
        /// where "/" is the current culture's date separator. -1 yields "NotSet".
        /// </summary>
        public static string Convert_date_robot_to_pc(long date_day_count)
        {
            string robot_date_to_pc_format;
            DateTime robot_date_start = new DateTime(2000, 1, 1);

            robot_date_to_pc_format = "NotSet";
            if (date_day_count != -1)
                robot_date_to_pc_format = robot_date_start.AddDays(date_day_count).ToString("dd/MM/yy");

            return robot_date_to_pc_format;
        }

        /// <summary>
        /// Same layout as Convert_robot_distance_to_string, but the unit comes from the
        /// distance_format_feet user setting. When the setting is on, centimeters become inches cut
        /// to one decimal digit: 100 gives 39.37, printed as "39.3inch".
        /// </summary>
        public static string Convert_distance_in_centimeters_to_string(long distance)
        {
            string final_string;

            if (distance == -1) //CONTROL_COMMAND_INVALID_NUMERIC_VALUE
            {
                final_string = "-1";
            }
            else
            {
                string dist;
                string units;
                if (Server.Properties.Settings.Default.distance_format_feet)
                {
                    dist = Convert_centimeter_to_inch(distance).ToString();
                    if (dist.IndexOf(".") >= 0)
                        dist = dist.Substring(0, dist.IndexOf(".") + 2);
                    units = "inch";
                }
                else
                {
                    units = "cm";
                    dist = distance.ToString();
                }

                final_string = string.Format("{0}{1}", dist, units);                    
            }

            return final_string;
        }

        /// <summary>
        /// Splits on commas; each item is either one integer or an inclusive range "a-b", which is
        /// expanded. For example "1,3-5" gives [1, 3, 4, 5]. Range ends that fail to parse become
        /// 0, while a plain item that fails to parse, including an empty one, throws. A range whose
        /// start exceeds its end adds nothing.
        /// </summary>
        public static List<int> Convert_db_string_format_to_List_int(string data)
        {
            List<int> parsed_list = new List<int>();
            foreach (string str in data.Split(','))
            {
                if (str.Contains('-'))
                {
                    int.TryParse(str.Split('-')[0], out int range_from);
                    int.TryParse(str.Split('-')[1], out int range_to);
                    for (int g = range_from; g <= range_to; g++)
                    {
                        parsed_list.Add(g);
                    }
                }
                else
                    parsed_list.Add(int.Parse(str));
            }

            return parsed_list;
        }

        /// <summary>
        /// Returns a mask with only the given bit set, so 3 gives 8. An int shift uses only the low
        /// 5 bits of the count, so 32 gives 1.
        /// </summary>
        public static int Bit_bitmap(int bit)
        {
            return 1 << bit;
        }

        /// <summary>
        /// Nothing is trimmed and empty items are kept, so "a,,b" gives three entries.
        /// </summary>
        public static List<string> Convert_db_string_format_to_List(string data)
        {
            List<string> parsed_list = new List<string>();
            foreach (string str in data.Split(','))
            {
                parsed_list.Add(str);
            }
            return parsed_list;
        }

        /// <summary>
        /// Parses text shaped like "{1-2:7}{3:8,9}". Each brace group becomes one entry whose
        /// range1 comes from the left of the colon and range2 from the right. Each side is a comma
        /// list of integers or inclusive ranges "x-y". An item containing "--" loses its first
        /// character before parsing, so "--5" gives -5. The empty piece before the first brace is
        /// skipped.
        /// </summary>
        public static List<GlobalVariables.DBComplexStringParse> Convert_db_complex_string_to_list(string data)
        {
            List<GlobalVariables.DBComplexStringParse> parsed_list = new List<GlobalVariables.DBComplexStringParse>();

            string[] pre_parse = data.Split('{');

            List<int> array1 = new List<int>();
            List<int> array2 = new List<int>();
            for (int n = 0; n < pre_parse.Length; n++)
            {
                if (pre_parse[n] != string.Empty)
                {
                    if (pre_parse[n].EndsWith("}"))
                        pre_parse[n] = pre_parse[n].Remove(pre_parse[n].Length - 1);

                    foreach (string str1 in pre_parse[n].Split(':')[0].Split(','))
                    {
                        if (str1.Contains("--"))
                            array1.Add(int.Parse(str1.Substring(1)));
                        else if (str1.Contains("-"))
                            for (int u = int.Parse(str1.Split('-')[0]); u <= int.Parse(str1.Split('-')[1]); u++)
                                array1.Add(u);
                        else
                            array1.Add(int.Parse(str1));
                    }
                    
                    foreach (string str2 in pre_parse[n].Split(':')[1].Split(','))
                    {
                        if (str2.Contains("--"))
                            array2.Add(int.Parse(str2.Substring(1)));
                        else if (str2.Contains("-"))
                            for (int o = int.Parse(str2.Split('-')[0]); o <= int.Parse(str2.Split('-')[1]); o++)
                                array2.Add(o);
                        else
                            array2.Add(int.Parse(str2));
                    }
                    
                    parsed_list.Add(new GlobalVariables.DBComplexStringParse { range1 = array1, range2 = array2 });
                    // Fresh lists for the next group; clearing the old ones instead would empty
                    // the entry just added.
                    array1 = new List<int>();
                    array2 = new List<int>();
                }
            }


            return parsed_list;
        }

        /// <summary>
        /// Writes one {a:b} pair per index, pairing range1[i] with range2[i], and does not
        /// re-compress ranges. For example range1 [1, 2] with range2 [7, 7] gives "{1:7}{2:7}".
        /// range2 must hold at least as many items as range1.
        /// </summary>
        public static string Convert_db_complex_list_to_string(List<GlobalVariables.DBComplexStringParse> data)
        {
            string ret = string.Empty;

            foreach(GlobalVariables.DBComplexStringParse complex in data)
            {
                for(int i = 0; i < complex.range1.Count; i++)
                {
                    ret += "{" + complex.range1[i] + ":" + complex.range2[i] + "}";
                }
            }


            return ret;
        }
    }
}
