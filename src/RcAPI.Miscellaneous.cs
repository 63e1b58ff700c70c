/*
 * Decodes the miscellaneous-message replies of the RcAPI robot protocol.
 * Analyze_incoming_miscellaneous_message reads a 16-bit subtype at byte offset 6 of the packet and
 * unpacks the payload, which starts at offset 8, into the parameter list of one shared
 * Response_info entry: the one indexed by API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED. Parameter
 * slot 0 always receives the subtype. Each case of the switch then fills its own slots with whole
 * bytes, 16- or 32-bit values read through GlobalFunctions, single bits, bit groups or text. Slots
 * that a case does not write keep whatever an earlier message left there, so readers of the entry
 * must check slot 0 to know which layout is current.
 */
using System;
using System.Linq;

namespace Server
{
    public partial class RcAPI : RobotAPI
    {
        /// <summary>
        /// Runs once per miscellaneous packet and returns nothing; it reports only by overwriting
        /// parameters of the shared Response_info entry. A subtype with no case below matches
        /// nothing in the switch, so only slot 0 is updated for it.
        /// </summary>
        public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
        {
            // The ushort at offset 6 is cast straight to the enum, so a value with no matching
            // member still casts without error and simply matches no case.
            MiscellaneousType type = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);
            // This is stored before the switch so that every message, known subtype or not,
            // records which layout the other slots now hold.
            Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[0].parameter = (int)type;
            // Each case ends in break and writes only its own slots. Because there is no default
            // branch, a new subtype needs its own case here or its payload is ignored.
            switch (type)
            {
                case MiscellaneousType.eeprom_params_check_default:
                    {
                        // A single 16-bit field at offset 8 goes into slot 1.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        break;
                    }

                case MiscellaneousType.rom_memory_partition_crc:
                    {
                        // Two consecutive 16-bit fields, at offsets 8 and 10, fill slots 1 and 2
                        // in packet order.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
                        break;
                    }

                case MiscellaneousType.Ds_near_by:
                    {
                        // Only the byte at offset 8 is used, and its 0 to 255 value lands
                        // unchanged in slot 1.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        break;
                    }

                case MiscellaneousType.Zones_information:
                    {
                        // This is the widest layout. Single bytes from offset 8 onward fill the
                        // low slots, followed by 32-bit values, more single bytes, one byte split
                        // into seven flags, a 16-bit value and final bytes up to offset 75. Many
                        // slot numbers and offsets are written as API_MSG_TYPE_RC_TELEMETRY_*
                        // constants rather than literals, so the mapping can only be checked
                        // against those constants' values.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = incoming_packet[9];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = incoming_packet[10];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[5].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[6].parameter = incoming_packet[13];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[7].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[8].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[9].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_PWM];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[10].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_CURRENT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION].parameter = incoming_packet[18];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_CURRENT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[13].parameter = incoming_packet[20];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_SPEED];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED];
                        // The 32-bit reads come from Convert_byte_array_to_ulong_value, whose
                        // result the marker case assigns to a uint, and are cast to int here. In
                        // C#'s default unchecked context, a value above int.MaxValue therefore
                        // becomes negative in the slot.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_PWM].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_DRIVE_OVERCURRENT)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_CURRENT].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_X)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_CURRENT].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 47)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[18].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_AMPLITUDE)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[20].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_MOW_CURRENT)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_SPEED].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_Z)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 43)));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_OVERCURRENT].parameter = ((int)(GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 51)));
                        // From here the layout returns to single bytes, each copied into its slot
                        // as a 0 to 255 value.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_MOW_PWM].parameter = incoming_packet[55];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_MOW_SPEED].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_RIGHT_TICKS];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[26].parameter = incoming_packet[57];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_MOW_CURRENT].parameter = incoming_packet[58];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[28].parameter = incoming_packet[59];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_MOW_TEMPERATURE].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_HUMIDITY_READING];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_MOW_OVERCURRENT].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_FRONT_WHEEL_ODO_TICKS];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_X].parameter = incoming_packet[62];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[32].parameter = incoming_packet[63];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_Y].parameter = incoming_packet[64];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[34].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CAPACITY_MAX];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_ACCELEROMETER_Z].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_VOLT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[36].parameter = incoming_packet[67];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_STATE].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_1_VOLT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_AMPLITUDE].parameter = incoming_packet[69];
                        // Bits 0 to 6 of one status byte are unpacked into seven 0/1 slots by
                        // shifting and masking with 0x01, and bit 7 is not read. For a byte of
                        // 0x45 (0100 0101), the slots for bits 0 to 6 get 1, 0, 1, 0, 0, 0, 1.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_AMPLITUDE].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_GAIN].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 1) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_SIGNAL_DETECT].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 2) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 3) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[43].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 4) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 5) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[45].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_2_VOLT] >> 6) & 0x01;
                        // This is the only 16-bit field in the layout, read at offset 71; the next
                        // read starts at 73, so the field takes two bytes.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_ROBOT_HEADING_DIRECTION].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 71);
                        // These are the last bytes of the layout, and the highest offset read is
                        // 75. With plain indexing, a shorter packet throws
                        // IndexOutOfRangeException at the first missing byte, after the earlier
                        // slots of this case have already been overwritten.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[47].parameter = incoming_packet[73];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_ODO_ACCUMULATE_DISTANCE].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_BATTERY_CELL_4_VOLT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[49].parameter = incoming_packet[75];
                        break;
                    }

                case MiscellaneousType.robot_state:
                    {
                        // Byte 8 packs a 2-bit field in bits 0-1 and six single flags in bits 2-7.
                        // With 0xB6 (1011 0110), slot 1 gets 2 and slots 2 to 7 get 1, 0, 1, 1, 0,
                        // 1.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8] & 0x03;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = (incoming_packet[8] >> 2) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = (incoming_packet[8] >> 3) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = (incoming_packet[8] >> 4) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[5].parameter = (incoming_packet[8] >> 5) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[6].parameter = (incoming_packet[8] >> 6) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[7].parameter = (incoming_packet[8] >> 7) & 0x01;
                        // Byte 9 carries a 3-bit field and a 2-bit field. For 0x1D (0001 1101),
                        // bits 0-2 give 5 and bits 3-4 give 3, while bits 5-7 are ignored.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[9].parameter = incoming_packet[9] & 0x07;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[10].parameter = (incoming_packet[9] >> 3) & 0x03;
                        // Byte 10 goes whole into one slot while its top bit is also copied into
                        // slot 8. A value of 0x85 yields 133 there and 1 in slot 8, so the two
                        // slots overlap rather than splitting the byte.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION].parameter = incoming_packet[10];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[8].parameter = (incoming_packet[10] >> 7) & 0x01;
                        // Two 16-bit fields follow, one at the offset named by
                        // API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION and one at offset 13.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[13].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13);
                        break;
                    }

                case MiscellaneousType.marker_information:
                    {
                        // Slot 1 holds text here, built one char per byte from offset 8 for
                        // API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID bytes. The string
                        // must be reset first because the loop appends; without the reset, each
                        // new message would extend the previous text.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter_string = string.Empty;
                        for (int q = 0; q < API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID; q++)
                        {
                            // Convert.ToChar maps each byte to the char with the same code. A zero
                            // byte therefore becomes a '\0' char inside the string rather than
                            // ending it, and bytes above 127 become chars in the Latin-1 range.
                            Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter_string += Convert.ToChar(incoming_packet[8 + q]).ToString();
                        }
                        uint marker_features_value;
                        // A 32-bit feature word at offset 20 supplies three flags from bits 0, 1
                        // and 2, and its higher bits are not read. A word of 5 gives 1, 0, 1.
                        marker_features_value = GlobalFunctions.Convert_byte_array_to_ulong_value(incoming_packet, 20);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = (marker_features_value >> 0) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = (marker_features_value >> 1) & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = (marker_features_value >> 2) & 0x01;
                        // Three 16-bit values follow, each passed through Convert_ushort_to_short
                        // before storage. The last two sit at offsets 26 and 28, two bytes apart.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_MOW_PWM));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 26));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[7].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 28));
                        break;
                    }

                case MiscellaneousType.eeprom_param_id_number:
                    {
                        // This has the same shape as the partition CRC reply: 16-bit values at
                        // offsets 8 and 10 go into slots 1 and 2.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10);
                        break;
                    }

                case MiscellaneousType.weekly_program:
                    {
                        // Byte 8 splits into a 1-bit flag and a 7-bit value. For 0x2B (0010 1011),
                        // slot 1 gets 1 and slot 2 gets 21.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8] & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = (incoming_packet[8] >> 1) & 0x7F;
                        // Slot 20 is filled from a separate byte out of slot order, between slots
                        // 2 and 3; the statement order does not affect the result.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[20].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_OVERCURRENT];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = incoming_packet[9];
                        // Bits 0 and 1 of the byte at the offset named by
                        // API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM become two 0/1 slots, and the
                        // rest of that byte is not read.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM] & 0x01;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[5].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM] >> 1) & 0x01;
                        // Four 16-bit values, read at the offsets given on these lines, fill slots
                        // 6 to 9 in order.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[6].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_PWM);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[7].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 18);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[8].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 20);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[9].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED);
                        // Byte 10 holds three 2-bit fields, in bits 0-1, 2-3 and 4-5. For 0x39
                        // (0011 1001) they give 1, 2 and 3, and bits 6-7 are dropped.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[10].parameter = incoming_packet[10] & 0x03;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION].parameter = (incoming_packet[10] >> 2) & 0x03;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID].parameter = (incoming_packet[10] >> 4) & 0x03;
                        // The following bytes are split into 4-bit nibbles, low nibble first, so
                        // 0xA7 gives 7 then 10. The last byte handled this way contributes only
                        // its low nibble.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[13].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION] >> 0) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION] >> 4) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID] >> 0) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_PWM].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID] >> 4) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_CURRENT].parameter = (incoming_packet[13] >> 0) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[18].parameter = (incoming_packet[13] >> 4) & 0x0F;
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_CURRENT].parameter = (incoming_packet[API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID] >> 0) & 0x0F;
                        break;
                    }

                case MiscellaneousType.mainboard_current_consumption:
                    {
                        // One 16-bit value at offset 8 is stored as read, without the
                        // Convert_ushort_to_short step used by the calibration reply below.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        break;
                    }

                case MiscellaneousType.battery_current_calibration:
                    {
                        // Two 16-bit values at offsets 8 and 10 are each passed through
                        // Convert_ushort_to_short before being stored in slots 1 and 2.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                        break;
                    }

                case MiscellaneousType.bluetooth_mainboard_serial_number:
                    {
                        // Only the byte at offset 8 is kept, in slot 1; nothing further in the
                        // payload is read for this subtype.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        break;
                    }

                case MiscellaneousType.bluetooth_device_name:
                    {
                        // As with the serial-number reply, the single byte at offset 8 is the
                        // whole decoded result.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        break;
                    }

                case MiscellaneousType.bluetooth_test:
                    {
                        // Slot 1 carries both a number and text. Byte 8 goes to its numeric field,
                        // and the following bytes, starting at offset 9, build its string using
                        // the same reset and char-per-byte loop as the marker reply.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter_string = string.Empty;
                        for (int q = 0; q < API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID; q++)
                        {
                            Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter_string += Convert.ToChar(incoming_packet[9 + q]).ToString();
                        }
                        break;
                    }

                case MiscellaneousType.mow_configuration:
                    {
                        // The payload is a byte at offset 8, a 16-bit value starting at the odd
                        // offset 9 and passed through Convert_ushort_to_short, then a byte at the
                        // offset named by API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION];
                        break;
                    }

                case MiscellaneousType.drive_configuration:
                    {
                        // The payload is 16-bit values at offsets 8 and 10, one byte at the offset
                        // named by API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID, and a
                        // 16-bit value at 13. The three 16-bit values go through
                        // Convert_ushort_to_short.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));
                        break;
                    }

                case MiscellaneousType.bluetooth_final_test:
                    {
                        // The result is held in the single byte at offset 8.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        break;
                    }

                case MiscellaneousType.battery_current:
                    {
                        // Packet order and slot order differ here: offset 8 feeds slot 2 and
                        // offset 10 feeds slot 1, then the next two fields feed slots 4 and 3.
                        // Keep these offset-to-slot pairs intact when editing, since only the
                        // pairing, not the statement order, decides the result.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 10));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_HARDWARE_VERSION_ID));
                        break;
                    }

                case MiscellaneousType.bluetooth_robot_mac_address:
                    {
                        // Unlike the other text replies, this one writes the string of slot 0,
                        // whose numeric field already holds the subtype, and it leaves slot 1
                        // untouched. The reset before the loop matters for the same reason as in
                        // the marker case.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[0].parameter_string = string.Empty;
                        for (int q = 0; q < API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID; q++)
                        {
                            Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[0].parameter_string += Convert.ToChar(incoming_packet[8 + q]).ToString();
                        }
                        break;
                    }

                case MiscellaneousType.menu_place_id_get:
                    {
                        // A 16-bit value at offset 8 is stored unchanged in slot 1.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        break;
                    }

                case MiscellaneousType.inactive_time_set:
                    {
                        // A single byte at offset 8 is used, so the stored value is limited to 0
                        // to 255.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        break;
                    }

                case MiscellaneousType.coprocessor_get_wire_history_frequencies_table:
                    {
                        int array_index;
                        int msg_telemetry_size;

                        // Byte 1 of the packet is used as a length. When it is not above
                        // API_MSG_TYPE_RC_TELEMETRY_WIRE_GAIN, the table is skipped and every slot
                        // except 0 keeps its old value.
                        if(incoming_packet[1] > API_MSG_TYPE_RC_TELEMETRY_WIRE_GAIN)
                        {
                            // Subtracting 9 from that length gives the span the loop walks in
                            // steps of two bytes.
                            msg_telemetry_size = incoming_packet[1] - 9;
                            int parameter_count = Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters.Count();
                            // The loop stops at the first of three limits: the length from byte 1;
                            // the real array length, since the byte at 9 + array_index must exist
                            // for each pair to be complete; and the number of parameter slots. If
                            // byte 1 is 15 and passes the check above, msg_telemetry_size is 6,
                            // array_index runs 0, 2, 4, 6, and slots 1 to 4 are filled from
                            // offsets 8, 10, 12 and 14.
                            for (array_index = 0; array_index <= msg_telemetry_size && 9 + array_index < incoming_packet.Length && array_index / 2 + 1 < parameter_count; array_index += 2)
                            {
                                // Slot numbers start at 1 because slot 0 holds the subtype. Each
                                // pair of bytes becomes one slot through array_index / 2 + 1.
                                Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[array_index / 2 + 1].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8 + array_index));
                            }
                        }
                        break;
                    }

                case MiscellaneousType.coprocessor_get_settings:
                    {
                        // The payload is a byte at offset 8, then unsigned 16-bit values at offset
                        // 9 and at the offset named by API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = incoming_packet[8];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 9);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION);
                        // The last three values, at offset 13 and at two constant-named offsets,
                        // go through Convert_ushort_to_short, unlike the two before them.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[4].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[5].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_PWM));
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[6].parameter = GlobalFunctions.Convert_ushort_to_short(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_RC_TELEMETRY_DRIVE_LEFT_CURRENT));
                        break;
                    }

                case MiscellaneousType.coprocessor_get_version:
                    {
                        // A 16-bit value at offset 8 is followed by single bytes at offset 10 and
                        // at the offset named by API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION,
                        // filling slots 1 to 3.
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[2].parameter = incoming_packet[10];
                        Response_info[API_MSG_TYPE_RC_TELEMETRY_DRIVE_RIGHT_SPEED].api_parameters[3].parameter = incoming_packet[API_MSG_TYPE_RC_TELEMETRY_SOFTWARE_VERSION];
                        break;
                    }
            }
        }
    }
}
