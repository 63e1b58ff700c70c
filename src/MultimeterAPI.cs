/*
 * Reads a multimeter's serial stream on a background thread, cuts it into fixed-length packets and
 * decodes each one into a signed number with a unit. The constructor creates the shared reset
 * event and the communication device, starts Incoming_communication_handler, and then opens the
 * port. The handler walks the device's cyclic receive buffer and passes each packet to
 * Analyze_Incoming_communication_packet. That method turns display-code bits into digits, a prefix
 * and a unit, stores every number in Result, and latches the first reading of each unit into
 * static arrays. Callers read those latched values through the Measurement_get and
 * Measurement_valid wrappers and reset them with Measurement_clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// Most state is static, so a new instance aborts the previous reader thread and shares the
    /// latched readings and Result with every other instance.
    /// </summary>
    public class MultimeterAPI : DeviceTypeAPI
    {

        /// <summary>
        /// List of messages that come from the RAILS API
        /// </summary>
        public static List<ApiMessageCommandType> ApiMessages;

        /// <summary>
        /// The values double as indices into Measurement and Measurement_valid. None collects every
        /// prefix and unit string that the switch in Analyze_Incoming_communication_packet does not
        /// match, and Units_Size only sizes those arrays.
        /// </summary>
        private enum Units_Id
        {
            None,
            Ampere,
            mAmpere,
            uAmpere,
            Celsius,
            Hz,
            Ohm,
            Volt,
            Units_Size
        }

        private static ConnectionType Multimeter_connection_type;
        public CommunicationType Multimeter_communication_device;

        /// <summary>
        /// Handed to the ComPort and waited on by the reader thread; each wake-up drains every byte
        /// written since the previous one.
        /// </summary>
        public static AutoResetEvent Incoming_byte_auto_reset_event;
        private static Thread incoming_communication_buffer_handler_thread;

        /// <summary>
        /// Overwritten by every decoded packet of any unit, unlike the latched per-unit values.
        /// </summary>
        public static double Result;

        public MultimeterAPI(ConnectionType connection_type, string com_port = null)
            : base(connection_type, DeviceType.Mulitimeter, RobotType.None)
        {

            // Created signalled and then reset at once, so the reader thread blocks until new
            // bytes are signalled.
            Incoming_byte_auto_reset_event = new AutoResetEvent(true);
            Incoming_byte_auto_reset_event.Reset();
            Multimeter_communication_device = new ComPort(Incoming_byte_auto_reset_event);
            Multimeter_communication_device.Dtr_enable(status: true);
            // The thread field is static, so a previous instance's reader is stopped before a new
            // one starts on the new device.
            if (incoming_communication_buffer_handler_thread != null) incoming_communication_buffer_handler_thread.Abort();
            incoming_communication_buffer_handler_thread = new System.Threading.Thread(new ThreadStart(this.Incoming_communication_handler))
            {
                IsBackground = true,
                Name = "Multimeter Api Incomming thread"
            };
            incoming_communication_buffer_handler_thread.Start();
            Set_Connection_Type(connection_type, com_port);

        }


        /// <summary>
        /// Constructs the API messages
        /// </summary>
        /// <returns></returns>
        public override List<ApiMessageCommandType> Build_api_messages()
        {

            // Returns a new empty list on each call, replacing the static ApiMessages.
            ApiMessages = new List<ApiMessageCommandType>();

            // Return pile of API messages
            return ApiMessages;
        }


        public void Set_Connection_Type(ConnectionType connection_type, string com_port = null)
        {
            Multimeter_connection_type = connection_type;

            // With no port name, the connection type is stored but no port is configured or
            // opened.
            if (com_port != null)
            {
                Multimeter_communication_device.Update_port_parameters(com_port, Device_type, Robot_type);

                Multimeter_communication_device.Open(5, false);
            }
        }

        /// <summary>
        /// Handles all incoming communication
        /// </summary>
        public override void Incoming_communication_handler()
        {
            // rx_state 0 hunts for a header byte and rx_state 1 collects the 14 bytes after it.
            // index is this thread's own read position in the device's cyclic buffer and survives
            // between wake-ups.
            byte rx_state = 0;
            short incoming_byte_counter = 0;
            bool packet_process = false;
            int index = 0;
            List<byte> incomming_communication_buffer = new List<byte>();

            while (true)
            {
                if (Incoming_byte_auto_reset_event != null)
                {
                    Incoming_byte_auto_reset_event.WaitOne();
                    // Reads until index catches up with Receive_buffer_cyclic_index, wrapping at
                    // COM_INCOMING_BUFFER_BYTES_NUMBER_MAX.
                    while (index != Multimeter_communication_device.Receive_buffer_cyclic_index)
                    {
                        byte incoming_serial_byte;

                        incoming_serial_byte = Multimeter_communication_device.Incomming_buffer[index];
                        index = (index + 1) % CommunicationType.COM_INCOMING_BUFFER_BYTES_NUMBER_MAX;

                        switch (rx_state)
                        {
                            case 0:
                                // A byte whose high nibble is 14 (0xE0 to 0xEF) starts a packet.
                                // The header itself is not stored, so buffer index 0 is the byte
                                // after it.
                                if ((incoming_serial_byte >> 4) == 14)
                                {
                                    rx_state = 1;
                                }
                                break;
                            case 1:
                                incomming_communication_buffer.Add((byte)incoming_serial_byte);
                                incoming_byte_counter++;
                                // Packets have a fixed length: after 14 stored bytes the parser
                                // goes back to hunting for a header.
                                if (incoming_byte_counter >= 14)
                                {
                                    packet_process = true;
                                    rx_state = 0;
                                }
                                break;

                        }
                        if (packet_process == true)
                        {
                            packet_process = false;
                            // Computes the unread distance from index to the write position,
                            // adding the buffer size before the modulo to keep it non-negative.
                            // With more than 28 bytes waiting, that backlog is dropped and reading
                            // resumes at the newest byte, where rx_state 0 resynchronises on the
                            // next header. The packet just completed is still analysed.
                            if ((Multimeter_communication_device.Receive_buffer_cyclic_index - index + CommunicationType.COM_INCOMING_BUFFER_BYTES_NUMBER_MAX) % CommunicationType.COM_INCOMING_BUFFER_BYTES_NUMBER_MAX > 28)
                            {
                                index = Multimeter_communication_device.Receive_buffer_cyclic_index;
                            }
                            Analyze_Incoming_communication_packet(incomming_communication_buffer);
                            // Cleared together with the counter so the next header starts a fresh
                            // 14-byte packet.
                            incomming_communication_buffer.Clear();
                            incoming_byte_counter = 0;
                        }
                    }
                }
            }
        }
        private static double Measurement_number = 0.0;
        private static string Measurement_units = string.Empty;
        private static string Measurement_units_resolution = string.Empty;
        /// <summary>
        /// One slot per Units_Id. A slot keeps the first reading of its unit until
        /// Measurement_clear resets the flags.
        /// </summary>
        private static double[] Measurement = new double[(int)Units_Id.Units_Size + 1];
        private static bool[] Measurement_valid = new bool[(int)Units_Id.Units_Size + 1];

        public static void Analyze_Incoming_communication_packet(List<byte> incomming_communication_buffer)
        {
            List<byte> digits = new List<byte>();
            List<bool> decimal_points = new List<bool>();


            // Bytes 1, 3, 5 and 7 each carry a flag in bit 3 (the sign for byte 1, a decimal point
            // for the others) and the upper three bits of a 7-bit digit code in bits 0-2. The low
            // nibble of the following byte supplies the lower four bits. Example: bytes 0x05 and
            // 0x0B give (5 << 4) + 11 = 0x5B, which Digit_get maps to 2.
            int msb_sign = (incomming_communication_buffer[1] >> 3) & 0b0000_0001;
            int digit_0 = ((incomming_communication_buffer[1] & 0b0000_0111) << 4) + (incomming_communication_buffer[2] & 0b0000_1111);
            int msb_dp1 = (incomming_communication_buffer[3] >> 3) & 0b0000_0001;
            int digit_1 = ((incomming_communication_buffer[3] & 0b0000_0111) << 4) + (incomming_communication_buffer[4] & 0b0000_1111);
            int msb_dp2 = (incomming_communication_buffer[5] >> 3) & 0b0000_0001;
            int digit_2 = ((incomming_communication_buffer[5] & 0b0000_0111) << 4) + (incomming_communication_buffer[6] & 0b0000_1111);
            int msb_dp3 = (incomming_communication_buffer[7] >> 3) & 0b0000_0001;
            int digit_3 = ((incomming_communication_buffer[7] & 0b0000_0111) << 4) + (incomming_communication_buffer[8] & 0b0000_1111);
            // The prefix and unit codes are each built from two low nibbles, high nibble first,
            // and are matched as single-bit values.
            int mult = ((incomming_communication_buffer[9] & 0b0000_1111) << 4) | (incomming_communication_buffer[10] & 0b0000_1111);
            int units = ((incomming_communication_buffer[11] & 0b0000_1111) << 4) | (incomming_communication_buffer[12] & 0b0000_1111);
            digits.AddRange(new byte[] { Digit_get((byte)digit_0), Digit_get((byte)digit_1), Digit_get((byte)digit_2), Digit_get((byte)digit_3) });
            // decimal_points[0] comes from byte 3, the flag stored with the second digit.
            decimal_points.AddRange(new bool[] { Convert.ToBoolean(msb_dp1), Convert.ToBoolean(msb_dp2), Convert.ToBoolean(msb_dp3) });
            Measurement_number = Display_get_number(digits, Convert.ToBoolean(msb_sign), decimal_points);
            Measurement_units = Units_get((byte)units);
            Measurement_units_resolution = Units_resolution_get((byte)mult);

            var selector = 0;

            Result = Measurement_number;
            // The prefix and unit strings are joined before matching. For example, a prefix code
            // of 0b0000_1000 with a unit code of 0b0000_1000 gives "mA", while a pairing not
            // listed, such as "kOhms", lands in the None slot.
            switch (Measurement_units_resolution + Measurement_units)
            {
                case "A":
                    {
                        selector = (int)Units_Id.Ampere;
                        break;
                    }
                case "mA":
                    {
                        selector = (int)Units_Id.mAmpere;
                        break;
                    }
                case "uA":
                    {
                        selector = (int)Units_Id.uAmpere;
                        break;
                    }
                case "Ohms":
                    {
                        selector = (int)Units_Id.Ohm;
                        break;
                    }
                case "C":
                    {
                        selector = (int)Units_Id.Celsius;
                        break;
                    }
                case "V":
                    {
                        selector = (int)Units_Id.Volt;
                        break;
                    }
                case "H":
                    {
                        selector = (int)Units_Id.Hz;
                        break;
                    }
                default:
                    {
                        selector = (int)Units_Id.None;
                        break;
                    }
            }

            // Only the first reading of each unit is kept. Later packets of that unit change
            // Result but not Measurement until Measurement_clear runs.
            if (Measurement_valid[selector] == false)
            {
                Measurement[selector] = Measurement_number;
                Measurement_valid[selector] = true;
            }

        }

        /// <summary>
        /// decimal_points[2] divides by 10, [1] by 100 and [0] by 1000, and the divisions compound
        /// when several are set. Example: digits 1,2,3,4 with only decimal_points[0] set give 1234
        /// / 1000 = 1.234, and with only [2] set they give 123.4.
        /// </summary>
        private static double Display_get_number(List<byte> digits, bool sign, List<bool> decimal_points)
        {
            int sign_multiplier = sign ? -1 : 1;
            double dp1_divider = decimal_points[2] ? 10.0 : 1.0;
            double dp2_divider = decimal_points[1] ? 100.0 : 1.0;
            double dp3_divider = decimal_points[0] ? 1000.0 : 1.0;
            double value = 1000 * digits[0] + 100 * digits[1] + 10 * digits[2] + digits[3];
            return (value / dp1_divider / dp2_divider / dp3_divider) * sign_multiplier;
        }

        /// <summary>
        /// Maps 7-bit display codes to 0-9. Any other code returns 10, which Display_get_number
        /// still weights by its position.
        /// </summary>
        private static byte Digit_get(byte bit_code)
        {
            switch (bit_code)
            {
                case 0b0000_0101:
                    return 1;
                case 0b0101_1011:
                    return 2;
                case 0b0001_1111:
                    return 3;
                case 0b0010_0111:
                    return 4;
                case 0b0011_1110:
                    return 5;
                case 0b0111_1110:
                    return 6;
                case 0b0001_0101:
                    return 7;
                case 0b0111_1111:
                    return 8;
                case 0b0011_1111:
                    return 9;
                case 0b0111_1101:
                    return 0;
                default:
                    return 10;
            }
        }
        /// <summary>
        /// Each unit is a single bit; a code with zero bits or several bits set returns an empty
        /// string.
        /// </summary>
        private static string Units_get(byte bit_code)
        {
            switch (bit_code)
            {
                case 0b0000_0010:
                    return "Hz";
                case 0b0000_0100:
                    return "V";
                case 0b0000_1000:
                    return "A";
                case 0b0001_0000:
                    return "H";
                case 0b0010_0000:
                    return "REL";
                case 0b0100_0000:
                    return "Ohms";
                case 0b1000_0000:
                    return "F";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each prefix is a single bit; a code with zero bits or several bits set returns an empty
        /// string, leaving the unit unprefixed.
        /// </summary>
        private static string Units_resolution_get(byte bit_code)
        {
            switch (bit_code)
            {
                case 0b0000_0001:
                    return "X";
                case 0b0000_0010:
                    return "M";
                case 0b0000_0100:
                    return "%";
                case 0b0000_1000:
                    return "m";
                case 0b0001_0000:
                    return "d";
                case 0b0010_0000:
                    return "k";
                case 0b0100_0000:
                    return "n";
                case 0b1000_0000:
                    return "u";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns null when the slot has not been latched since the last Measurement_clear.
        /// </summary>
        private Nullable<double> Measurement_get(Units_Id units_id)
        {
            if (Measurement_valid[(int)units_id]) return Measurement[(int)units_id];
            return null;
        }

        public Nullable<double> Measurement_get_ampere() { return Measurement_get(Units_Id.Ampere); }

        private static bool Measurement_valid_get(Units_Id units_id)
        {
            return Measurement_valid[(int)units_id];
        }

        public bool Measurement_valid_ampere() { return Measurement_valid_get(Units_Id.Ampere); }

        public bool Measurement_valid_voltage() { return Measurement_valid_get(Units_Id.Volt); }

        public Nullable<double> Measurement_get_voltage() { return Measurement_get(Units_Id.Volt); }
        /// <summary>
        /// Returns true when any slot other than units_id, including None, holds a latched reading,
        /// meaning a different unit has been seen since the last clear.
        /// </summary>
        private bool Measurement_invalid_setup(Units_Id units_id)
        {
            for (int i = 0; i <= Measurement_valid.Count() - 1; i++)
            {
                if (i != (int)units_id)
                {
                    if (Measurement_valid[i]) return true;
                }
            }
            return false;
        }
        public bool Measurement_invalid_setup_ampere() { return Measurement_invalid_setup(Units_Id.Ampere); }

        /// <summary>
        /// Only the flags are reset. Old values stay in Measurement but Measurement_get hides them,
        /// and the next packet of each unit is latched afresh.
        /// </summary>
        public void Measurement_clear()
        {
            for (int i = 0; i <= Measurement_valid.Count() - 1; i++)
            {
                Measurement_valid[i] = false;
            }
        }

        /// <summary>
        /// Sends nothing; this API only reads from the meter.
        /// </summary>
        public override void Outgoing_communication_handler()
        {
        }
    }
}
