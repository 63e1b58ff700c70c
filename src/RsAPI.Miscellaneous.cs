/*
 * Decodes the payload of an incoming miscellaneous reply into the parameter slots of one response
 * entry, Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT]. The sub-type is read as a
 * 16-bit value at byte offset 6 and stored in slot 0. A switch on it then unpacks the payload,
 * which starts at byte 8, into slots 1 and up. Fields come out as single bytes, 16-bit values,
 * 32-bit values cast from Convert_byte_array_to_ulong_value, bit fields or character strings. Each
 * case writes only its own slots, so slots it skips keep values from an earlier message, and slot
 * 0 is the only way a reader can tell which layout the other slots hold.
 */
using System;

namespace Server
{
	// This class contains all the API calls.
	public partial class RsAPI : RobotAPI
	{
		// each sub-message data structure start at byte 8


		public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
		{
			// The sub-type sits at bytes 6 and 7, just before the payload. The cast to
			// MiscellaneousType accepts any number, including values no case below handles.
			MiscellaneousType misc_id = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
			// Slot 0 is written before the switch, so it is updated even for sub-types that have
			// no case or an empty case.
			Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[0].parameter = (int)misc_id; // mtype
			// There is no default branch, so an unknown sub-type leaves every slot except 0
			// unchanged. Direct indexing such as incoming_packet[8] throws
			// IndexOutOfRangeException when the packet is shorter than the offset. Only the
			// wire-history case looks at a length byte first.
			switch (misc_id)
			{
				// A single raw byte, 0 to 255, stored as is.
				case MiscellaneousType.Ds_near_by: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8]; //near_by
					break;
				// Same single-byte layout as the case above.
				case MiscellaneousType.Vb_on_off: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8]; //vb
					break;
				// Two unsigned 16-bit values back to back: the id at bytes 8 and 9, and its value
				// at bytes 10 and 11.
				case MiscellaneousType.eeprom_param_id_number:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);//par_id
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);//par_value
					break;
				// Read as unsigned with no sign conversion, so the stored value ranges from 0 to
				// 65535.
				case MiscellaneousType.mainboard_current_consumption: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);//current [mA]
					break;
				// Unlike the unsigned fields, both readings go through Convert_ushort_to_short
				// after the 16-bit read, so the stored value is that conversion's result and not
				// the raw 0 to 65535 reading.
				case MiscellaneousType.battery_current_calibration: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));//batt_fun_none [mV]
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));//gsm_on [mV]
					break;
				// The fields are packed without alignment: one byte at 8, a 16-bit value at 9 and
				// 10, then one byte at 11.
				case MiscellaneousType.mow_configuration:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];//direction
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9));//rotation
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = incoming_packet[11];//height
					break;
				// Same unaligned packing: 16-bit values at 8–9 and 10–11, a byte at 12, then a
				// 16-bit value at 13–14.
				case MiscellaneousType.drive_configuration:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));//wire_amplitude
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));//wire_gain
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = incoming_packet[12];//structure
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));//in_out_count
					break;
				// Only the first payload byte is kept, as a number and not as text.
				case MiscellaneousType.bluetooth_mainboard_serial_number: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];//mainboard serial number
					break;
				// As with the serial number, only byte 8 is stored, as a number.
				case MiscellaneousType.bluetooth_device_name: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];
					break;
				// Byte 8 goes to slot 1's number, and the next 12 bytes, 9 through 20, become slot
				// 1's text. The string is reset first because the loop appends with +=; without
				// the reset, text from an earlier message would stay in front.
				case MiscellaneousType.bluetooth_test: Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter_string = string.Empty;
					// i runs from 0 to 11 inclusive, which gives 12 characters. Convert.ToChar
					// maps each byte to the character with that code, so 0x41 becomes 'A', and a
					// zero byte becomes a NUL character inside the string rather than ending it.
					for (uint i = 0; i <= 11; i++)
					{
						Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter_string += (Convert.ToChar(incoming_packet[9 + i])).ToString();
					}
					break;
				// Only byte 8 is decoded for this sub-type.
				case MiscellaneousType.bluetooth_final_test:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];
					break;
				// Four values at consecutive offsets 8, 10, 12 and 14, each passed through
				// Convert_ushort_to_short.
				case MiscellaneousType.battery_current:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));//battery current
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));//sound value
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 12));//current sensor
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 14));//battery voltage
					break;
				// This is the largest layout. Bytes 8 to 12 go one-to-one into slots 1 to 5.
				// Further on, slot indices and byte offsets are given partly as literals and
				// partly as API_MSG_TYPE_RS_TELEMETRY_ constants used purely as numbers. Read each
				// such constant as its numeric value, not as the telemetry field its name refers
				// to.
				case MiscellaneousType.zones_information:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = incoming_packet[9];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = incoming_packet[10];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = incoming_packet[11];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[5].parameter = incoming_packet[12];
					// Here a constant supplies the byte offset, while the slot index stays the
					// literal 6.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[6].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[7].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[8].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID];
					// Byte 16 is a literal offset between offsets taken from constants.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[9].parameter = incoming_packet[16];// long zone active

					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[10].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_HARDWARE_VERSION_ID];// active_the_moment
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[11].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_PWM];// direction
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[12].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_PWM]; // state (home/undock)
					// From here, both the slot and the offset can be constants. Renumbering those
					// constants changes where these bytes are read from and which slots they land
					// in.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT];// auto_save
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION].parameter = incoming_packet[21];// charge_halt_status

					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT];// dock_sequence_counter_work
					// The value from Convert_byte_array_to_ulong_value is cast to int. In an
					// unchecked context that keeps only the low 32 bits, so a reading with bit 31
					// set comes out negative.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[16].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 23);//distance_to_signal

					// Same ulong-to-int cast as the line above, with both the slot and the read
					// offset given by constants.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_HARDWARE_VERSION_ID].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_SPEED);//serial_number

					// Six logger values, each a ulong read cast to int the same way, go into six
					// slots. Their indices are mostly constants; slots 21 and 23 are literals.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_PWM].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_AMPLITUDE);//data_logger1
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_PWM].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_MOW_OVERCURRENT);//data_logger2
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_PWM);//data_logger3
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[21].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_CURRENT);//data_logger4
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 43);//data_logger5
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[23].parameter = (int)GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT);//data_logger6

					// Back to single bytes. Offsets 56, 58 to 60 and 62 are literals; the other
					// offsets come from constants.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_SPEED].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_ROBOT_HEADING_DIRECTION];// turtle_mode
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_SPEED].parameter = incoming_packet[56];// dock_inward_right_sign
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_OVERCURRENT].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_ACCUMULATE_DISTANCE];// dock_inward_right_sign
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_PWM].parameter = incoming_packet[58];// mower_heights
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_PWM].parameter = incoming_packet[59];// mow_auto_mode_state
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_SPEED].parameter = incoming_packet[60];// ds_stuck
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[30].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_LEFT_TICKS];// edge_cut_direction
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_SPEED].parameter = incoming_packet[62];// zones_selected_number

					// Slots 32, 34 and 36 are literal indices interleaved with constant ones; each
					// takes one whole byte.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[32].parameter = incoming_packet[63];// zone_current
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_CURRENT].parameter = incoming_packet[64];// battery_inactive_time
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[34].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_DRIVE_ODO_RIGHT_TICKS];// charge_inactive_time

					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_CURRENT].parameter = incoming_packet[66];// Bumper_short_time_low_dur
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[36].parameter = incoming_packet[67];// Wire_n_s_Magnetic_Field_Alternation_period

					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_LEFT_TEMPERATURE].parameter = incoming_packet[68];  // Drive_heading_regulator
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_RIGHT_TEMPERATURE].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_HUMIDITY_READING];// Mow_mode
					// One flag byte, at the offset given by
					// API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS, is split into seven
					// single-bit flags. Bit n is shifted down n places and masked with 0x01, so
					// each slot holds 0 or 1. For 0x05 (0000 0101), bits 0 and 2 give 1 and bits
					// 1, 3, 4, 5 and 6 give 0. Bit 7 is never read.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_MOW_OVERCURRENT].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] & 0x01;// Unintended_gps_jump_flag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_X].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 1) & 0x01;// Quick_battery_inactive_time_flag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[41].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 2) & 0x01;// Gps_imp_replace_imu_flag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_Y].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 3) & 0x01;// Perimeter_run_mode_flag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[43].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 4) & 0x01;// Perimeter_run_mode_diag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_Z].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 5) & 0x01;// Auxi_sonar_WiFi_en_flag
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[45].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_FRONT_WHEEL_ODO_TICKS] >> 6) & 0x01;// U_turn_between_rows_flag

					// alarm_flag is kept as a whole unsigned 16-bit value from bytes 71 and 72; it
					// is not split into bits here.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_WIRE_STATE].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 71);//alarm_flag
					// The last three fields are single bytes; the offsets for two of them come
					// from constants.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_WIRE_LEFT_AMPLITUDE].parameter = incoming_packet[73];//drive_retry_number
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_WIRE_RIGHT_AMPLITUDE].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_HANDLE_STATE]; // BWF_Undef_Rng_Backup_Tmr
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_WIRE_GAIN].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_HANDLE_READING];//  Limit_for_second_mow
					break;
				// Most fields in this layout are packed bit groups. Byte 8 holds enable in bit 0
				// and day_of_week in bits 1 to 7. For 0x0B (0000 1011), enable is 1 and
				// day_of_week is 5.
				case MiscellaneousType.weekly_program:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8] & 0x01;//enable
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = ((incoming_packet[8] >> 1) & 0x7f);//day_of_week
					// The charge byte at offset 23 goes into the slot numbered by
					// API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT. The same constant is used
					// below as a read offset for wday_charge.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT].parameter = incoming_packet[23];//charge
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = incoming_packet[9];//hour
					// Two flags share one byte: bit 0 gives wday_mow_act and bit 1 gives
					// wday_charge_act, each 0 or 1. The other six bits are ignored.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID]&0x01; //wday_mow_act
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[5].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID] >> 1) & 0x01;//wday_charge_act  
					// These are unsigned 16-bit values. radius is at literal offset 16; the next
					// three are read at offsets taken from constants.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[6].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 16);//radius
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[7].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_PWM);//wday_mow
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[8].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_CURRENT);//wday_charge
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[9].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT);//week_number
					// Byte 10 holds three 2-bit fields in bits 0–1, 2–3 and 4–5, each 0 to 3; bits
					// 6 and 7 are ignored. For 0x1E (0001 1110), mowing_height is 2, edge_cutting
					// is 3 and spare is 1.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[10].parameter = (incoming_packet[10] & 3);//mowing_height
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[11].parameter = ((incoming_packet[10] >> 2) & 3);//edge_cutting
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[12].parameter = ((incoming_packet[10] >> 4) & 3);//spare
					// Bytes 11 and 12, and two more at constant offsets, are split into a low and
					// a high nibble, each 0 to 15. For example, byte 11 = 0x35 gives
					// drive_direction 5 and drive_bump 3.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS].parameter = incoming_packet[11] & 0x0F;//drive_direction
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION].parameter = (incoming_packet[11] >> 4) & 0x0F;//drive_bump
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID].parameter = incoming_packet[12] & 0x0F;//rotation_dir
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[16].parameter = (incoming_packet[12] >> 4) & 0x0F;//rotation
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_HARDWARE_VERSION_ID].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS] & 0x0F;//find_wire
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_LEFT_PWM].parameter = (incoming_packet[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS] >> 4) & 0x0F;//retrack
					// Only the low nibble of this byte is used; the high nibble is dropped.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_PWM].parameter = incoming_packet[API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION] & 0x0F;//angle_mask
					break;
				// Unlike bluetooth_test, the 12 characters start directly at byte 8 (bytes 8 to
				// 19), and slot 1's number is left as it was. The string is cleared first because
				// the loop appends to it.
				case MiscellaneousType.bluetooth_robot_mac_address:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter_string = string.Empty;
					for (uint i = 0; i <= 11; i++)
					{
						Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter_string += (Convert.ToChar(incoming_packet[8 + i])).ToString();
					}
					break;
				// Byte 8 is a status byte. Bits 0–1 form a 0 to 3 value in slot 1, and bits 2 to 7
				// are six single flags in slots 2 to 7. For 0x85 (1000 0101), slot 1 is 1, slot 2
				// is 1, slots 3 to 6 are 0 and dock_switch is 1.
				case MiscellaneousType.robot_state:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8] & 0x03;
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = (incoming_packet[8] >> 2) & 0x01;
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = (incoming_packet[8] >> 3) & 0x01;
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = (incoming_packet[8] >> 4) & 0x01;
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[5].parameter = (incoming_packet[8] >> 5) & 0x01;//slope_detected
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[6].parameter = (incoming_packet[8] >> 6) & 0x01;//tilt detected
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[7].parameter = (incoming_packet[8] >> 7) & 0x01;//dock_switch
					// In byte 9, bits 0–2 give dock_selected (0 to 7) and bits 3–4 give dock_ping
					// (0 to 3). Bits 5 to 7 are not read.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[9].parameter = incoming_packet[9] & 0x07;//dock_selected
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[10].parameter = (incoming_packet[9] >> 3) & 0x03;//dock_ping
					// Byte 10 is used twice: the whole byte goes to slot 11 and its top bit alone
					// to slot 8. So a battery_cond of 0x85 (133) also sets low_battery to 1.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[11].parameter = incoming_packet[10];// battery_cond
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[8].parameter = (incoming_packet[10] >> 7) & 0x01;//low_battery
					// The error code is an unsigned 16-bit read at bytes 11 and 12. custom_ID
					// follows at the offset given by a constant and lands in the slot with that
					// same constant as its index.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[12].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 11);//m_error_code
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS);// custom_ID
					break;
				// This sub-type has no payload decode; only slot 0 changes.
				case MiscellaneousType.misc_information:
					break;
				case MiscellaneousType.eeprom_params_check_default:
					// A single unsigned 16-bit value at bytes 8 and 9.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8); //the not default id number
					break;
				// Both CRC16 values are kept unsigned (0 to 65535), at bytes 8–9 and 10–11.
				case MiscellaneousType.rom_memory_partition_crc: //in: n/a, out: CRC16_ram, CRC16_rom
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
					break;
				case MiscellaneousType.menu_place_id_get:
					// menu_place_id is kept as an unsigned 16-bit value.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8); //menu_place_id
					break;
				case MiscellaneousType.inactive_time_set:
					// One raw byte, 0 to 255.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8]; // quick_time_out
					break;
				case MiscellaneousType.coprocessor_get_wire_history_frequencies_table:
					// The payload length is not fixed here. Byte 1 of the packet decides how many
					// 16-bit values are read, and nothing is decoded, leaving slots 1 and up
					// untouched, unless byte 1 exceeds API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_X.
					if (incoming_packet[1] > API_MSG_TYPE_RS_TELEMETRY_ACCELEROMETER_X)
					{
						// data_size is byte 1 minus 9, and i steps by 2 while i <= data_size,
						// reading the value at offset 8 + i into slot i/2 + 1. If byte 1 is 20 and
						// passes the check, data_size is 11 and i takes 0, 2, 4, 6, 8 and 10. Six
						// values from offsets 8 to 18 then fill slots 1 to 6. The slot count grows
						// with byte 1, so api_parameters needs at least that many slots.
						for (int i = 0, data_size = incoming_packet[1] - 9; i <= data_size; i += 2)
						{
							Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[((i / 2) + 1)].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + i));//array[i];
						}
					}

					break;
				// Mixed widths: a byte at 8, unsigned 16-bit values at 9–10 and 11–12, then three
				// values at offsets taken from constants, each passed through
				// Convert_ushort_to_short.
				case MiscellaneousType.coprocessor_get_settings:
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = incoming_packet[8];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9);
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 11);
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_ROBOT_BUTTONS));
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID));
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RS_TELEMETRY_HARDWARE_VERSION_ID)); //gain_config
					break;
				case MiscellaneousType.coprocessor_get_version:
					// An unsigned 16-bit value at bytes 8 and 9, followed by two single bytes at
					// 10 and 11.
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[2].parameter = incoming_packet[10];
					Response_info[API_MSG_TYPE_RS_TELEMETRY_DRIVE_RIGHT_CURRENT].api_parameters[3].parameter = incoming_packet[11];
					break;

				// These sub-types are acknowledged without decoding any payload; only slot 0,
				// written before the switch, reflects them. Dropping one of these cases changes
				// nothing at run time, because with no default branch an unlisted value also
				// passes through untouched.
				case MiscellaneousType.anti_theft_password_reset: break;
				case MiscellaneousType.bluetooth_operation_mode_set: break;
				case MiscellaneousType.zone_remove: break;
				case MiscellaneousType.anti_theft_lock_deactivate: break;
				case MiscellaneousType.user_message_clear: break;
				case MiscellaneousType.marker_information: break;
				case MiscellaneousType.uart_1_rx_source_connector: break;
				case MiscellaneousType.menu_main_menu_display: break;
				case MiscellaneousType.floater_state: break;
				case MiscellaneousType.spare: break;
				case MiscellaneousType.bluetooth_robot_device_info: break;
				case MiscellaneousType.connector_communication_keep_alive: break;
				case MiscellaneousType.charge_disable: break;
				case MiscellaneousType.set_battery_capacity: break;
				case MiscellaneousType.inactive_time_set_default: break;
				case MiscellaneousType.charge_test: break;
				case MiscellaneousType.bumper_fake_event: break;
				case MiscellaneousType.gsm_on_off: break;
				case MiscellaneousType.coprocessor_set_baud_rate: break;
				case MiscellaneousType.coprocessor_set_settings: break;
			}

		}
	}
}
