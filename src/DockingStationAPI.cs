/*
 * Controls a docking station through the shared robot protocol with two Miscellaneous
 * sub-commands: setting the wire signal type and reading a block of status values. Commands go out
 * through the Robot_send_miscellaneous override and block in Wait_for_acknowledge on a static
 * AutoResetEvent. That event is set by any acknowledge message, or by a get_parameters reply once
 * its fields are stored in Response_info at index 22. Wait_for_acknowledge also mirrors the
 * outcome in the shared RobotAPI.Acknowledge_recived flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Server
{
    public class DockingStationAPI : RobotAPI
    {
        //-----------------------------------------------
        // DockingStationAPI interface as singleton
        //-----------------------------------------------
        static private volatile DockingStationAPI instance;
        /// <summary>
        /// Guards first-time creation in Instance.
        /// </summary>
        static private readonly object lockObj = new object();
        /// <summary>
        /// Shared by all instances and replaced on each construction; both Analyze_ handlers set
        /// it.
        /// </summary>
        private static AutoResetEvent Acknowledge_recived_auto_reset_event;

        /// <summary>
        /// The constructor sizes Response_info from the larger of these ids.
        /// </summary>
        public enum ApiMessageId
        {
            Acknowledge     = 4,
            Miscellaneous   = 22,
        }

        /// <summary>
        /// Rebuilt on every Build_api_messages call.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages;

        /// <summary>
        /// Creates the instance on first use under lockObj; afterwards the arguments are ignored
        /// and the existing object is returned.
        /// </summary>
        public static DockingStationAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new DockingStationAPI(connection_type, com_port);
                    }
                }
            }
            return instance;
        }

        public DockingStationAPI(GlobalVariables.ConnectionType connection_type = GlobalVariables.ConnectionType.Serial_port, string com_port = null)
              : base(connection_type, GlobalVariables.DeviceType.Docking_station, GlobalVariables.RobotType.None, com_port)
        {
            // Created signaled; the reset in Wait_for_acknowledge keeps that state from ending the
            // first wait early.
            Acknowledge_recived_auto_reset_event = new AutoResetEvent(true);
            instance = this;
            // The maximum is 22, so the loop adds 23 entries, ids 0 to 22; when the list was empty
            // before, Response_info[22] is the Miscellaneous entry.
            var max_parameters = Enum.GetValues(typeof(ApiMessageId)).Cast<int>().Max();
            for (int index = 0; index <= max_parameters; index++)
            {
                GlobalVariables.ResponseInfoType response_info = new GlobalVariables.ResponseInfoType();
                response_info.api_message_id = index;
                Response_info.Add(response_info);
            }
        } // end of constructor

        /// <summary>
        /// Positions in the Miscellaneous api_parameters list filled from the get_parameters reply.
        /// </summary>
        public enum DockingStationParameters : int
        {
            software_version_release_id = 0,
            software_version_test_id    = 1,
            monitor_get_signal_type     = 2,
            system_mode                 = 3,
            monitor_get_wire_state      = 4,
            amplitude_percent           = 5,
            garden_length               = 6,
            current_rms                 = 7,
            rms_peak                    = 8,
            frequency_peak              = 9
        }

        /// <summary>
        /// Sub-command ids sent as parameter_id and read back at offset 6 of a reply.
        /// </summary>
        public enum MiscellaneousType : int
        {
            set_signal_type                        = 69,
            get_parameters                         = 70,
        };

        /// <summary>
        /// Sends no payload and waits up to 3500 ms. A true return means the event was set, either
        /// by the get_parameters reply after all ten values were stored, or by any acknowledge
        /// message.
        /// </summary>
        public bool Get_docking_station_parameters()
        {
            if (Robot_send_miscellaneous((int)MiscellaneousType.get_parameters, null, true, 3500))
                return true;
            else
                return false;

        }

        // <summary>
        // The Set_signal_type function set docking station signal type
        // </summary>

        public enum WireSignalType : int
        {
            A = 0,
            B = 1,
            C = 2
        }

        /// <summary>
        /// Sends the signal type as one byte and allows 10000 ms, the longest wait here; e.g. C
        /// sends {2}.
        /// </summary>
        public bool Set_signal_type(WireSignalType Signal_type)
        {
            List<byte> parameters = new List<byte>
            {
                (byte)Signal_type
            };
            if (Robot_send_miscellaneous((int)MiscellaneousType.set_signal_type, parameters, true, 10000))
                return true;
            else
                return false;
        } // end of Set_signal_type

        /// <summary>
        /// Takes the top-level message id from Manager's lookup of "Miscellaneous" for
        /// DeviceType.Robot rather than from this class's enum, and passes the sub-command as
        /// parameter_id. With wait_for_ack false it returns true without waiting.
        /// </summary>
        public override bool Robot_send_miscellaneous(int parameter_id, List<byte> parameters, bool wait_for_ack = false, int max_waiting_time = 500)
        {
            Robot_packet_send(Robot_prepare_packet_to_send((int)Manager.Get_api_message_id("Miscellaneous", GlobalVariables.DeviceType.Robot), 0, 0, parameters, parameter_id, 0, 30));
            if (wait_for_ack)
                return Wait_for_acknowledge(max_waiting_time);
            else
                return true;
        }

        // ******************************************************
        //
        // Build_api_messages
        //
        // ******************************************************
        public override List<GlobalVariables.ApiMessageCommandType> Build_api_messages()
        {
            ApiMessages = new List<GlobalVariables.ApiMessageCommandType>();
            // Lists both sub-command names, then nests set_signal_type with its one list parameter
            // and get_parameters with the DockingStationParameters names.
            ApiMessages.Add(
                new GlobalVariables.ApiMessageCommandType(ApiMessageId.Miscellaneous.ToString(),
                                                            (int)ApiMessageId.Miscellaneous,
                                                            Enum.GetNames(typeof(MiscellaneousType)).ToList(),
                                                            null,
                                                            new List<GlobalVariables.ApiMessageCommandType>
                    {
                        {
                            new GlobalVariables.ApiMessageCommandType(MiscellaneousType.set_signal_type.ToString(),
                                                                    (int)MiscellaneousType.set_signal_type,
                                                                    null,
                                                                    new List<GlobalVariables.ApiMessageParameterType>()
                              {
                                  {
                                      new GlobalVariables.ApiMessageParameterType(name:           "Signal_type",
                                                                                  parameter_type: GlobalVariables.ApiMessageParameterType.ParameterType.Byte,
                                                                                  options:        GlobalVariables.ApiMessageParameterType.ParameterOptions.List,
                                                                                  list_names:     Enum.GetNames(typeof(WireSignalType)).ToList(),
                                                                                  list_values:    Enum.GetValues(typeof(WireSignalType)).Cast<int>().ToList())
             
                                  }
                              })

                        },

                        {
                            new GlobalVariables.ApiMessageCommandType(MiscellaneousType.get_parameters.ToString(),
                                                        (int)MiscellaneousType.get_parameters,
                                                        Enum.GetNames(typeof(DockingStationParameters)).ToList())
                        },


            })
            );
            return ApiMessages;
        }

        /// <summary>
        /// Any acknowledge message releases the current waiter, whatever command it answers.
        /// </summary>
        public override void Analyze_incoming_acknowledge_message(byte[] incoming_packet)
        {
            Acknowledge_recived_auto_reset_event.Set();
        }

        // ******************************************************
        //
        // Analyze_incoming_miscellaneous_message
        //
        // ******************************************************
        public override void Analyze_incoming_miscellaneous_message(byte[] incoming_packet)
        {
            // 16-bit sub-command id at offset 6; only get_parameters is handled, and other ids are
            // ignored without signalling.
            var response_id = (MiscellaneousType)GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 6);

            switch (response_id)
            {
                case MiscellaneousType.get_parameters:
                    // Field layout: a 16-bit release id at 8, single bytes at 10 to 14, then
                    // 16-bit values at 15, 17, 19 and 21, so the packet needs at least 23 bytes.
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.software_version_release_id].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 8);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.software_version_test_id].parameter    = incoming_packet[10];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.monitor_get_signal_type].parameter     = incoming_packet[11];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.system_mode].parameter                 = incoming_packet[12];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.monitor_get_wire_state].parameter      = incoming_packet[13];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.amplitude_percent].parameter           = incoming_packet[14];
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.garden_length].parameter               = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 15);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.current_rms].parameter                 = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 17);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.rms_peak].parameter                    = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 19);
                    Response_info[(int)ApiMessageId.Miscellaneous].api_parameters[(int)DockingStationParameters.frequency_peak].parameter              = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, 21);
                    // Signalled only after every field is written.
                    Acknowledge_recived_auto_reset_event.Set();
                    break;
            }
        } // End of message

        // *****************************************************
        //
        // Wait_for_acknowledge
        //
        // *****************************************************
        public override bool Wait_for_acknowledge(int max_waiting_time = 500)
        {
            // Cleared first, so the shared flag reads false while waiting and after a timeout.
            RobotAPI.Acknowledge_recived = false;
            Acknowledge_recived_auto_reset_event.Reset();
            if (!Acknowledge_recived_auto_reset_event.WaitOne(max_waiting_time))
                return false;
            else
            {
                // Set only on success, so RobotAPI.Acknowledge_recived reports the outcome of the
                // last wait.
                RobotAPI.Acknowledge_recived = true;
                return true;
            }
        } // End of Wait_for_acknowledge

    }
} // end of Namespace
