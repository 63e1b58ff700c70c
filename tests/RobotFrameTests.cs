/*
 * Builds a robot frame with `RobotAPI`, corrupts a copy of it, and feeds both bytes straight into
 * the device's receive buffer. Feeding the bytes in the order garbage, bad frame, good frame
 * checks that the decoder resynchronises on the header and drops a frame whose checksum fails.
 * `Feed` is shared with the serial link tests.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("1 Frames")]
    public class RobotFrameTests
    {
        [Fact]
        public void A_frame_built_by_the_robot_api_is_decoded_back_and_a_bad_checksum_is_dropped()
        {
            Manager.Add_new_device(DeviceType.Robot, ConnectionType.Http_client, RobotType.RX_robot);
            RobotAPI robot = Manager.Robot_api;
            int message_id = Manager.Get_api_message_id("eeprom_params_get");
            byte[] frame = robot.Robot_prepare_packet_to_send(message_id, 0, 0, new List<byte> { 0, 0, 0, 42, 0xFF, 0xFF, 0xFF, 0xFE });
            byte[] bad_frame = (byte[])frame.Clone();
            // Changing a byte after the header leaves the checksum wrong, so the decoder must
            // reject this copy.
            bad_frame[9] = 7;
            Assert.Equal(new byte[] { 0xAA, 15, 30, (byte)message_id }, frame.Take(4));

            robot.Api_params_returned.Reset();
            // The two leading bytes are noise before the header, and only the frame that follows
            // the corrupted one may produce a result.
            Feed(robot.Communication_device, new byte[] { 0x55, 0x00 }.Concat(bad_frame).Concat(frame).ToArray());
            Assert.True(robot.Api_params_returned.WaitOne(2000));
            // 42 and -2 are the two four-byte words of the payload read big-endian and signed:
            // 0xFFFFFFFE is -2.
            Assert.Equal(new long[] { 2, 42, -2 }, robot.Response_info[message_id].api_parameters.Take(3).Select(p => p.parameter));

            Feed(robot.Communication_device, bad_frame);
            // A corrupted frame alone must not signal a result within 500 ms.
            Assert.False(robot.Api_params_returned.WaitOne(500));
        }

        /// <summary>Puts the bytes into the link's receive buffer and wakes its reader, as the port's receive handler does.</summary>
        internal static void Feed(CommunicationType link, byte[] bytes)
        {
            // The write index wraps modulo the buffer size, so bytes fed past the end continue at
            // the start of the buffer. The reader is woken once, after all bytes are written.
            foreach (byte data in bytes)
            {
                link.Incomming_buffer[link.Receive_buffer_cyclic_index] = data;
                link.Receive_buffer_cyclic_index = (link.Receive_buffer_cyclic_index + 1) % CommunicationType.COM_INCOMING_BUFFER_BYTES_NUMBER_MAX;
            }
            link.Incoming_byte_auto_reset_event.Set();
        }
    }
}
