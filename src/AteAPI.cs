/*
 * Drives the device registered as DeviceType.Ate over the shared robot protocol.
 * Build_api_messages describes the messages the device accepts. The public command methods pack
 * bytes and send them as Miscellaneous sub-commands, and the Analyze_incoming_* overrides decode
 * the replies. Each command that waits blocks in Wait_for_acknowledge on one static
 * AutoResetEvent, which Analyze_incoming_miscellaneous_message sets once a matching reply arrives,
 * so a true return means the device answered in time. Get_ate_parameters replies are stored in
 * Response_info at the Miscellaneous id, and A2d readings go into A2d_parameters, for callers to
 * read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;


namespace Server
{
    public class AteAPI : RobotAPI
    {
        //-----------------------------------------------
        // AteAPI interface as singleton
        //-----------------------------------------------
        static private volatile AteAPI                              instance;
        /// <summary>
        /// Guards creation in Instance; with the volatile instance field, the double-checked test
        /// skips the lock once an instance exists.
        /// </summary>
        static private readonly object                              lockObj = new object();

        /// <summary>
        /// Fixes the size of A2d_parameters, so Analyze_incoming_a2d_message stores at most 14
        /// readings however many the packet announces.
        /// </summary>
        const int                                                   MAX_A2D_PARAMETERS  = 14;
        /// <summary>
        /// Static, so it is shared by all instances, and replaced with a new list on each
        /// Build_api_messages call.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType>   ApiMessages;
        /// <summary>
        /// Static and replaced by every constructor call, so all instances share the event of the
        /// most recently created object; the miscellaneous handler sets it and Wait_for_acknowledge
        /// blocks on it.
        /// </summary>
        private static AutoResetEvent                               Acknowledge_recived_auto_reset_event;
        /// <summary>
        /// Latest A2d readings in arrival order, overwritten in place by
        /// Analyze_incoming_a2d_message; slots past the count of the last packet keep their older
        /// values.
        /// </summary>
        public int[]                                                A2d_parameters;
        /// <summary>
        /// Top-level message ids sent on the wire; the constructor sizes Response_info from the
        /// largest of them, so adding a larger id grows that list.
        /// </summary>
        public enum ApiMessageId
        {
            A2d = 1,
            Miscellaneous = 22,
            drive_motor = 24
        }

        /// <summary>
        /// Only the member names are used here, handed to the A2d message description in
        /// Build_api_messages.
        /// </summary>
        public enum A2dIndex : int
        {
            Mainboard_version = 0,
            Garden_current = 3,
        };

        /// <summary>
        /// Direction codes; Backwards also serves as the upper bound given for the direction
        /// parameters of drive_motor.
        /// </summary>
        public enum MotorDirection : int
        {
            Forward             = 1,
            Backwards           = 2,
        }

        /// <summary>
        /// Creates the shared instance on first call under lockObj; later calls ignore
        /// connection_type and com_port and return the existing object even if the arguments
        /// differ.
        /// </summary>
        public static AteAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new AteAPI(connection_type, com_port);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Public as well as used by Instance; calling it directly still overwrites the singleton
        /// and the static acknowledge event, so the newest object wins.
        /// </summary>
        public AteAPI(GlobalVariables.ConnectionType connection_type = GlobalVariables.ConnectionType.Serial_port, string com_port = null)
            :
            base(connection_type, GlobalVariables.DeviceType.Ate, GlobalVariables.RobotType.None, com_port)
        {
            instance                    = this;
            // Created signaled, but Wait_for_acknowledge resets it before waiting, so this initial
            // state never lets a wait pass by itself.
            Acknowledge_recived_auto_reset_event = new AutoResetEvent(true);
            A2d_parameters              = new int[MAX_A2D_PARAMETERS];
            // Highest ApiMessageId value, here 24 from drive_motor.
            var max_parameters          = Enum.GetValues(typeof(ApiMessageId)).Cast<int>().Max();
            // Adds an entry for every id from 0 to 24, 25 in all, including ids no message uses,
            // so when the list held nothing before, Response_info[n] is the entry for message id
            // n; the miscellaneous handler relies on this when it indexes Response_info[22].
            for (int index = 0; index <= max_parameters; index++)
            {
                GlobalVariables.ResponseInfoType response_info = new GlobalVariables.ResponseInfoType();
                response_info.api_message_id                   = index;
                Response_info.Add(response_info);
            }
        } // end of constructor

        /// <summary>
        /// Sub-command ids sent as the parameter id of a Miscellaneous message and read back from
        /// offset 6 of the reply; every member here is handled by
        /// Analyze_incoming_miscellaneous_message.
        /// </summary>
        public enum MiscellaneousType : int
        {
            Set_configuration_port_input_output     = 72,
            Set_port_enable_disable                 = 73,
            Ate_config_garden                       = 74,
            Close_all_garden                        = 75,
            Open_leds                               = 76,
            Get_ate_parameters                      = 77,
            Switch_garden_type                      = 78,
            Inverse_garden                          = 79,
            Switch_garden_length                    = 80,
            Switch_wire_thickness                   = 81,
        };

        /// <summary>
        /// Positions in the Miscellaneous api_parameters list where the Get_ate_parameters reply is
        /// stored.
        /// </summary>
        public enum AteParametersIndex : int
        {
            Garden_a_state   = 0,
            Garden_b_state   = 1,
            last_garden      = 2,
            Mainboard_version= 3,
            Garden_current   = 4,
        };

        /// <summary>
        /// Sent as a single byte, 0 or 1, where open/close values appear in a payload.
        /// </summary>
        public enum GardenState : int
        {
            close            = 0,
            open             = 1,
        };

        /// <summary>
        /// Single-bit flags meant to be ORed into the bitmap for Open_leds, e.g. Led_3 | Led_5 = 2
        /// + 8 = 10.
        /// </summary>
        public enum AteLeds : int
        {
            Led_2            = 1,
            Led_3            = 2,
            Led_4            = 4,
            Led_5            = 8,
        };

        /// <summary>
        /// Wire_cut is 0, so it is also the default value of a GardenType field.
        /// </summary>
        public enum GardenType : int
        {
            Wire_cut    = 0,
            A           = 1,
            B           = 2,
        };

        /// <summary>
        /// Byte values 0 through 11, twelve members; the list parameters carry the value, not the
        /// name, and One_thousand_one_hundred_meter + 1 below evaluates to 12.
        /// </summary>
        public enum GardenLength : int
        {
            Zero_garden                     = 0,
            One_hundred_meter               = 1,
            Two_hundred_meter               = 2,
            Three_hundred_meter             = 3,
            Four_hundred_meter              = 4,
            Five_hundred_meter              = 5,
            Six_hundred_meter               = 6,
            Seven_hundred_meter             = 7,
            Eight_hundred_meter             = 8,
            Nine_hundred_meter              = 9,
            One_thousand_meter              = 10,
            One_thousand_one_hundred_meter  = 11,
        };

        /// <summary>
        /// Starts at 1, so WireThickness has no member for the value 0.
        /// </summary>
        public enum WireThickness : int
        {
            One_ohm     = 1,
            Two_ohm     = 2,
            Three_ohm   = 3
        };

        /// <summary>
        /// Type byte written at the start of each four-byte port entry.
        /// </summary>
        public enum Port_types : int
        {
            Input       = 0,
            Output      = 1
        };

        // ******************************************************
        //
        // Build_api_messages
        //
        // ******************************************************
        public override List<GlobalVariables.ApiMessageCommandType> Build_api_messages()
        {
            // Starts a new list each call, so earlier descriptions are dropped rather than added
            // to.
            ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();

            // The third argument carries the A2dIndex member names; A2d is given no input
            // parameters.
            ApiMessages.Add(
                new GlobalVariables.ApiMessageCommandType(ApiMessageId.A2d.ToString(),
                                                          (int)ApiMessageId.A2d,
                                                          Enum.GetNames(typeof(A2dIndex)).ToList()));

            // drive_motor takes four inputs in the order Drive_motors_enable writes them: left
            // direction, left PWM, right direction, right PWM.
            ApiMessages.Add(
                new GlobalVariables.ApiMessageCommandType(ApiMessageId.drive_motor.ToString(),
                                                          (int)ApiMessageId.drive_motor,
                                                          null,
                                                          new List<GlobalVariables.ApiMessageParameterType>()
                {
                    {
                        new GlobalVariables.ApiMessageParameterType(name:           "Left_Drive_Direction",
                                                                    parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Short,
                                                                    options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.Value,
                                                                    min_value :     0,
                                                                    max_value :     (int)MotorDirection.Backwards,
                                                                    max_length:     (int)MotorDirection.Backwards)
                    },
                    {
                        new GlobalVariables.ApiMessageParameterType(name:           "Left_PWM",
                                                                    parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                    options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.Value,
                                                                    min_value :     0,
                                                                    max_value :     0,
                                                                    max_length:     99)
                    },
                    {
                        new GlobalVariables.ApiMessageParameterType(name:           "Right_drive_direction",
                                                                    parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                    options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.Value,
                                                                    min_value :     0,
                                                                    max_value :     (int)MotorDirection.Backwards,
                                                                    max_length:     (int)MotorDirection.Backwards)
                    },
                    {
                        new GlobalVariables.ApiMessageParameterType(name:           "Right_PWM",
                                                                    parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                    options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.Value,
                                                                    min_value :     0,
                                                                    max_value :     0,
                                                                    max_length:     99)
                    }
                })
                           );

            // Miscellaneous lists every MiscellaneousType name, then nests full descriptions only
            // for Ate_config_garden, Get_ate_parameters, Open_leds and the three Switch_
            // sub-commands.
            ApiMessages.Add(
                new GlobalVariables.ApiMessageCommandType(ApiMessageId.Miscellaneous.ToString(),
                                                          (int)ApiMessageId.Miscellaneous,
                                                          Enum.GetNames(typeof(MiscellaneousType)).ToList(),
                                                          null,

                                                          new List<GlobalVariables.ApiMessageCommandType>
                {
                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Ate_config_garden.ToString(),
                                                                  (int)MiscellaneousType.Ate_config_garden,
                                                                  null,
                                                                  new List<GlobalVariables.ApiMessageParameterType>()
                        {
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Garden_type",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(GardenType)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(GardenType)).Cast<int>().ToList(),
                                                                            min_value :     0,
                                                                            max_value :     (int)GardenType.Wire_cut,
                                                                            max_length:     (int)GardenType.B)

                            }
                            ,
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Garden_lenth",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(GardenLength)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(GardenLength)).Cast<int>().ToList(),
                                                                            min_value :     0,
                                                                            max_value :     (int)GardenLength.Zero_garden,
                                                                            max_length:     (int)GardenLength.One_thousand_one_hundred_meter + 1)

                            }
                            ,
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Wire_thickness",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(WireThickness)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(WireThickness)).Cast<int>().ToList(),
                                                                            min_value :     (int)WireThickness.Two_ohm,
                                                                            max_value :     (int)WireThickness.One_ohm,
                                                                            max_length:     (int)WireThickness.Three_ohm)

                            }
                        })

                    },

                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Get_ate_parameters.ToString(),
                                                                  (int)MiscellaneousType.Get_ate_parameters,
                                                                  Enum.GetNames(typeof(AteParametersIndex)).ToList())
                    },

                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Open_leds.ToString(),
                                                                  (int)MiscellaneousType.Open_leds,
                                                                  Enum.GetNames(typeof(AteParametersIndex)).ToList(),
                                                                  new List<GlobalVariables.ApiMessageParameterType>()
                        {
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Leds",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Short,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.Bitmap,
                                                                            list_names:     Enum.GetNames(typeof(AteLeds)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(AteLeds)).Cast<int>().ToList(),
                                                                            min_value :     0,
                                                                            max_value :     1,
                                                                            max_length:     4)

                            }
                            ,
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "open_close",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(GardenState)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(GardenState)).Cast<int>().ToList(),
                                                                            min_value :     (int)GardenState.close,
                                                                            max_value :     (int)GardenState.close,
                                                                            max_length:     (int)GardenState.open)

                            }
                        })

                    },

                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Switch_garden_type.ToString(),
                                                                  (int)MiscellaneousType.Switch_garden_type,
                                                                  null,
                                                                  new List<GlobalVariables.ApiMessageParameterType>()
                        {
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Garden_type",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(GardenType)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(GardenType)).Cast<int>().ToList(),
                                                                            min_value :     0,
                                                                            max_value :     (int)GardenType.Wire_cut,
                                                                            max_length:     (int)GardenType.B)

                            }
                        })

                    },

                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Switch_garden_length.ToString(),
                                                                  (int)MiscellaneousType.Switch_garden_length,
                                                                  null,
                                                                  new List<GlobalVariables.ApiMessageParameterType>()
                        {
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Garden_lenth",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(GardenLength)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(GardenLength)).Cast<int>().ToList(),
                                                                            min_value :     0,
                                                                            max_value :     (int)GardenLength.Zero_garden,
                                                                            max_length:     (int)GardenLength.One_thousand_one_hundred_meter + 1)

                            }
                        })

                    },

                    {
                        new GlobalVariables.ApiMessageCommandType(MiscellaneousType.Switch_wire_thickness.ToString(),
                                                                  (int)MiscellaneousType.Switch_wire_thickness,
                                                                  null,
                                                                  new List<GlobalVariables.ApiMessageParameterType>()
                        {
                            {
                                new GlobalVariables.ApiMessageParameterType(name:           "Wire_thickness",
                                                                            parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                            options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                            list_names:     Enum.GetNames(typeof(WireThickness)).ToList(),
                                                                            list_values:    Enum.GetValues(typeof(WireThickness)).Cast<int>().ToList(),
                                                                            min_value :     (int)WireThickness.Two_ohm,
                                                                            max_value :     (int)WireThickness.One_ohm,
                                                                            max_length:     (int)WireThickness.Three_ohm)

                            }
                        })

                    },

                })
            );
            return ApiMessages;
        }

        /// <summary>
        /// Sends four bytes in this order: garden type, length, wire thickness, and open as 1 or 0
        /// from Convert.ToByte; e.g. (A, Two_hundred_meter) with the defaults gives {1, 2, 1, 1}.
        /// Waits up to 2000 ms and returns the result of Robot_send_miscellaneous.
        /// </summary>
        public bool Ate_config_garden(GardenType garden_type, GardenLength garden_length, WireThickness wire_thicknes = WireThickness.One_ohm, bool open = true)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)garden_type);
            parameters.Add((byte)garden_length);
            parameters.Add((byte)wire_thicknes);
            parameters.Add(Convert.ToByte(open));

            if (Robot_send_miscellaneous((int)MiscellaneousType.Ate_config_garden, parameters, true, 2000))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends the thickness as a single byte under Switch_wire_thickness and waits up to 2000
        /// ms; e.g. Three_ohm sends {3}.
        /// </summary>
        public bool Ate_config_wire(WireThickness wire_thicknes)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)wire_thicknes);

            if (Robot_send_miscellaneous((int)MiscellaneousType.Switch_wire_thickness, parameters, true, 2000))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Overload taking only a length; it sends Switch_garden_length, not Ate_config_garden,
        /// with the length as one byte and a 2000 ms wait.
        /// </summary>
        public bool Ate_config_garden(GardenLength garden_length)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)garden_length);

            if (Robot_send_miscellaneous((int)MiscellaneousType.Switch_garden_length, parameters, true, 2000))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same sub-command and byte as Switch_garden_type, but with a 2000 ms wait instead of 500
        /// ms.
        /// </summary>
        public bool Ate_config_garden_type(GardenType garden_type)
        {
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)garden_type);

            if (Robot_send_miscellaneous((int)MiscellaneousType.Switch_garden_type, parameters, true, 2000))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends no parameters; the handler stores all five values in Response_info at index 22
        /// before signalling, so after a true return they can be read right away.
        /// </summary>
        public bool Get_ate_parameters()
        {
            if (Robot_send_miscellaneous((int)MiscellaneousType.Get_ate_parameters, null, true, 2000))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends an empty parameter list and allows 500 ms for the reply.
        /// </summary>
        public bool Close_all_gardens()
        {
            List<byte> parameters = new List<byte>();

            if (Robot_send_miscellaneous((int)MiscellaneousType.Close_all_garden, parameters, true, 500))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Convert.ToByte takes the enum's underlying value, so GardenType.B sends {2}.
        /// </summary>
        public bool Switch_garden_type(GardenType garden_type)
        {
            List<byte> parameters = new List<byte>()
            {
                Convert.ToByte(garden_type)
            };

            if (Robot_send_miscellaneous((int)MiscellaneousType.Switch_garden_type, parameters, true, 500))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends the low 16 bits of bitmap high byte first, then the open flag; on a little-endian
        /// machine bitmap 5 (Led_2 | Led_4) with open true gives {0, 5, 1}. Bits above 15 are
        /// dropped. Allows 5000 ms, the longest wait in this class.
        /// </summary>
        public bool Open_leds(int bitmap, bool open)
        {
            byte[] bytes = BitConverter.GetBytes(bitmap);
            List<byte> parameters = new List<byte>()
            {
                bytes[1], bytes[0],
                Convert.ToByte(open)
            };

            if (Robot_send_miscellaneous((int)MiscellaneousType.Open_leds, parameters, true, 5000))
                return true;
            else
                return false;
        }

        // ******************************************************
        //
        // Drive_motors_enable
        //
        // ******************************************************
        public override void Drive_motors_enable(byte left_direction, byte right_direction, byte left_pwm, byte right_pwm)
        {
            // The payload interleaves the arguments, putting left direction and PWM before the
            // right pair, to match the drive_motor description rather than the method's parameter
            // order.
            List<byte> parameters = new List<byte>
            {
                left_direction, left_pwm, right_direction, right_pwm
            };

            // Sent as its own drive_motor message, not a Miscellaneous one, and
            // Wait_for_acknowledge is never called, so no reply is awaited.
            Robot_packet_send(
                Robot_prepare_packet_to_send((int)ApiMessageId.drive_motor, 0, 0, parameters, 0, 0, 30));
        }// end of Drive_motors_enable

        // ******************************************************
        //
        // Open_close_ports
        //
        // ******************************************************
        private bool Open_close_ports(List<byte> ports, bool open)
        {
            // The payload is a port count followed by one four-byte entry per port: type byte,
            // port number, a zero byte, and the flag. Ports {3, 5} with open true give {2, 1, 3,
            // 0, 1, 1, 5, 0, 1}.
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)ports.Count);
            for (byte i = 0; i < ports.Count; i++)
            {
                parameters.Add((byte)Port_types.Output);
                parameters.Add(ports.ElementAt(i));
                parameters.Add((byte)0);
                parameters.Add(Convert.ToByte(open));
            }
            if (Robot_send_miscellaneous((int)MiscellaneousType.Set_port_enable_disable, parameters, true, 500))
                return true;
            else
                return false;
        } // end of Open_close_ports

        // ******************************************************
        //
        // Configuration_input_output_ports
        //
        // ******************************************************
        private bool Configuration_input_output_ports(List<byte> ports, bool input)
        {
            // Same count-plus-four-byte layout as Open_close_ports, sent as
            // Set_configuration_port_input_output; the last byte of each entry is the input flag
            // as 1 or 0.
            List<byte> parameters = new List<byte>();
            parameters.Add((byte)ports.Count);
            for (byte i = 0; i < ports.Count; i++)
            {
                parameters.Add((byte)Port_types.Output);
                parameters.Add(ports.ElementAt(i));
                parameters.Add((byte)0);
                parameters.Add(Convert.ToByte(input));
            }
            if (Robot_send_miscellaneous((int)MiscellaneousType.Set_configuration_port_input_output, parameters, true, 500))
                return true;
            else
                return false;
        } // end of Configuration_input_output_ports

        /// <summary>
        /// Sends Inverse_garden with one byte, 1 for true and 0 for false, and waits up to 500 ms.
        /// </summary>
        public bool capsize_garden(bool open)
        {
            List<byte> parameters = new List<byte> { Convert.ToByte(open) };

            if (Robot_send_miscellaneous((int)MiscellaneousType.Inverse_garden, parameters, true, 500))
                return true;
            else
                return false;
        }// end of capsize_garden

        // ******************************************************
        //
        // Analyze_incoming_miscellaneous_message
        //
        // ******************************************************
        public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
        {
            // The sub-command id is the 16-bit value at offset 6; the field layout after it
            // depends on that id.
            MiscellaneousType response_id = (MiscellaneousType)(GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6));

            switch (response_id)
            {
                // These replies carry no data to keep, so they only wake the sender blocked in
                // Wait_for_acknowledge; as an AutoResetEvent it releases one waiter.
                case MiscellaneousType.Set_configuration_port_input_output:
                case MiscellaneousType.Ate_config_garden:
                case MiscellaneousType.Set_port_enable_disable:
                case MiscellaneousType.Close_all_garden:
                case MiscellaneousType.Open_leds:
                case MiscellaneousType.Switch_garden_type:
                case MiscellaneousType.Inverse_garden:
                case MiscellaneousType.Switch_garden_length:
                case MiscellaneousType.Switch_wire_thickness:
                    Acknowledge_recived_auto_reset_event.Set();
                    break;

                case MiscellaneousType.Get_ate_parameters:
                    // Reply layout: bytes 8 to 10 hold garden A state, garden B state and last
                    // garden, followed by 16-bit values at 11 and 13. The packet must therefore
                    // hold at least 15 bytes, and the api_parameters list at index 22 at least
                    // five entries.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)AteParametersIndex.Garden_a_state].parameter = incoming_packet[8];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)AteParametersIndex.Garden_b_state].parameter = incoming_packet[9];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)AteParametersIndex.last_garden].parameter    = incoming_packet[10];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)AteParametersIndex.Mainboard_version].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 11);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)AteParametersIndex.Garden_current].parameter  = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 13);
                    // Signalled only after all five fields are written, so a waiter woken by it
                    // sees complete values.
                    Acknowledge_recived_auto_reset_event.Set();
                    break;

            }
        } // End of Analyze_incoming_miscellaneous_message

        // ******************************************************
        //
        // Analyze_incoming_a2d_message
        //
        // ******************************************************
        public override void Analyze_incoming_a2d_message(byte[] incoming_packet)
        {
            // Byte 6 holds the reading count; a packet of 6 bytes or fewer has no count and is
            // ignored.
            if (incoming_packet == null || incoming_packet.Length <= 6)
                return;
            var parameters_nr = incoming_packet[6];
            // Stops at the announced count, at 14 slots, or when the next two bytes would run past
            // the packet. E.g. count 3 in a 12-byte packet stores two readings, from offsets 7 and
            // 9, because the third would need bytes 11 and 12.
            for (int i = 0; i < parameters_nr && i < A2d_parameters.Length && 7 + (i * 2) + 1 < incoming_packet.Length; i++)
            {
                A2d_parameters[i] = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 7 + (i * 2));
            }
        } // End of Analyze_incoming_a2d_message

        //*********************************************************
        //
        // Wait_for_acknowledge
        //
        //*********************************************************
        public override bool Wait_for_acknowledge(int max_waiting_time = 500)
        {
            // Clears any earlier signal, including the initial one, so only a reply arriving after
            // this point ends the wait.
            Acknowledge_recived_auto_reset_event.Reset();
            // False means no reply came within max_waiting_time milliseconds.
            if (!Acknowledge_recived_auto_reset_event.WaitOne(max_waiting_time))
                return false;
            return true;
        } // End of Wait_for_acknowledge
    } // End of AteAPI
} // end of Namespace
