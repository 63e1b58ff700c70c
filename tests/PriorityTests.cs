/*
 * Checks the ERP link and the software update flow built on it. It covers robot lookups, reading
 * and writing the robot's record, choosing the software-table row for the robot's mainboard,
 * burning the image, the ROM CRC check and the mainboard replacement. The ERP record is read back
 * as field=value strings through Record, which lets the tests see what the manager wrote. Most
 * flows need the database loaded and the relay robot connected first. The robot's power and the
 * ERP server are switched off only inside try/finally, so later tests find them up.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server.API;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("2 Relay robot")]
    public class PriorityTests
    {
        /// <summary>
        /// Returns the text after the first '=' up to any second one; Single throws when the field
        /// is missing or listed twice.
        /// </summary>
        private static string Record(string serial_number, string field)
        {
            return PriorityAPI.Get_all_robot_data_from_priority(serial_number).Single(item => item.StartsWith(field + "=")).Split('=')[1];
        }

        [Fact]
        public void K3_the_erp_knows_its_robots_and_their_platform()
        {
            Assert.True(Manager.Check_priority_connection());
            Assert.True(Manager.Check_robot_serial_vs_priority("RS2209000456"));
            Assert.False(Manager.Check_robot_serial_vs_priority("RS0000000000"));
            // The type comes from the ERP, checked here for serials of two families.
            Assert.Equal(RobotType.RC_robot, Manager.Check_robot_type_vs_priority("RC1751024068"));
            Assert.Equal(RobotType.RK_robot, Manager.Check_robot_type_vs_priority("RK2503000789"));

            // A marker file named after the ERP server's address takes it down until the file is
            // deleted.
            File.WriteAllText("/tmp/priority/127.0.0.10.down", "");
            try
            {
                Assert.False(Manager.Check_priority_connection());
            }
            finally
            {
                File.Delete("/tmp/priority/127.0.0.10.down");
            }
        }

        private static SoftwareUpdatesEvent Software_update()
        {
            // Loads the database and connects the robot, then waits for the update result raised
            // after the mark.
            DatabaseTests.Loaded();
            RelayRobot.Connected();
            int from = Events.Mark();
            Manager.Check_for_software_update();
            return Events.Wait<SoftwareUpdatesEvent>(from);
        }

        [Fact]
        public void H1_the_software_table_row_of_the_robot_mainboard_is_chosen_and_the_erp_learns_the_mainboard()
        {
            DatabaseTests.Loaded();
            // Writes mainboard version 4 into the ERP record through the replacement procedure, so
            // the check below starts from a known value.
            PriorityAPI.Update_priority_parameters(RelayRobot.Serial_number, (int)RobotType.RX_robot, 4, null, PriorityAPI.PriorityUpadateParamsProcedure.Mainboard_replacement);
            Assert.Equal("4", Record(RelayRobot.Serial_number, "MainboardVersion"));
            SoftwareUpdatesEvent update = Software_update();
            Assert.False(update.Check_Fail);
            Assert.False(update.Have_update);
            // The chosen row gives the image path under the current HTTP file-server folder, the
            // expected ROM CRC and the CPU memory size.
            Assert.Equal(Manager.Http_server_folder_path + "Software Versions/RX_300_12.hex", Manager.Robot_info.Software_update_version_path);
            Assert.Equal(4660, Manager.Robot_info.Rom_crc);
            Assert.Equal(RobotCpuMemorySize.M512KB, Manager.Robot_info.Cpu_memory_size);
            // Afterwards the ERP holds 5 and the update procedure's name, so the check wrote a new
            // mainboard version back to the ERP.
            Assert.Equal("5", Record(RelayRobot.Serial_number, "MainboardVersion"));
            Assert.Equal("Update_Software_Version", Record(RelayRobot.Serial_number, "Spare5"));
            // A second check still reports no error now that the ERP already holds the new
            // version.
            Assert.Equal(string.Empty, Software_update().Error_message);
        }

        [Fact]
        public void H2_the_image_is_downloaded_and_burnt_and_the_robot_answers_again()
        {
            Software_update();
            string image = Manager.Application_local_folder_path + @"Software Versions\RX_300_12.hex";
            // Deleting the local image forces the burn to download it first.
            File.Delete(image);
            // The count of dummy frames before burning; a higher count afterwards shows the robot
            // answered again.
            int dummies = RelayRobot.Received("Dummy");
            int from = Events.Mark();
            Manager.Robot_burnning(RobotType.RX_robot, "57600");
            // Burning can take long, so the wait is 60 s, with no filter.
            BurningResponseEvent burnt = Events.Wait<BurningResponseEvent>(from, null, 60000);
            Assert.True(burnt.Success);
            // The progress events after the same mark must include the download step.
            Assert.NotNull(Events.Wait<UpdateProgressBarEvent>(from, e => e.Message == "Download Burning File"));
            // The downloaded image must equal the repository copy byte for byte.
            Assert.Equal(File.ReadAllBytes("../../../files/Software Versions/RX_300_12.hex"), File.ReadAllBytes(image));
            Assert.True(RelayRobot.Received("Dummy") > dummies);
        }

        [Fact]
        public void H3_the_robot_rom_crc_is_compared_with_its_software_row()
        {
            Software_update();
            int from = Events.Mark();
            Manager.Robot_check_rom_crc();
            RomCrcTestEvent crc = Events.Wait<RomCrcTestEvent>(from);
            Assert.True(crc.Pass);
            // The CRC reported is the robot's own value from robot.json.
            Assert.Equal((int)RelayRobot.Data["rom_crc"], crc.Rom_crc_result);

            // Shifting the expected CRC by one makes the comparison fail; it is set back right
            // after, so later tests compare against the real value.
            Manager.Robot_info.Rom_crc = crc.Rom_crc_result + 1;
            from = Events.Mark();
            Manager.Robot_check_rom_crc();
            Assert.False(Events.Wait<RomCrcTestEvent>(from).Pass);
            Manager.Robot_info.Rom_crc = crc.Rom_crc_result;

            // Powering the robot off on the relay makes the CRC check report no connection.
            RelayRobot.State("power?on=0");
            try
            {
                from = Events.Mark();
                Manager.Robot_check_rom_crc();
                Assert.Equal("No Connection to Robot", Events.Wait<RomCrcTestEvent>(from).Message);
            }
            finally
            {
                RelayRobot.State("power?on=1");
            }
        }

        [Fact]
        public void H4_a_mainboard_replacement_updates_the_erp_and_writes_the_robot()
        {
            DatabaseTests.Loaded();
            RelayRobot.Connected();
            int from = Events.Mark();
            // An empty serial is refused with a message asking for it again.
            Manager.Robot_mainboard_replacement("");
            Assert.Contains("Insert robot serial number again", Events.Wait<MainboardReplecementEvent>(from).Message);

            from = Events.Mark();
            Manager.Robot_mainboard_replacement(RelayRobot.Serial_number);
            Assert.StartsWith("Mainboard Replacement procedure Finished Successfully.", Events.Wait<MainboardReplecementEvent>(from).Message);
            // The ERP learns the mainboard serial, which is robot string 3, and the procedure's
            // name.
            Assert.Equal((string)RelayRobot.Data["strings"]["3"], Record(RelayRobot.Serial_number, "MainboardSN"));
            Assert.Equal("Mainboard_replacement", Record(RelayRobot.Serial_number, "Spare5"));
            string model = Record(RelayRobot.Serial_number, "Model");
            // The ERP model is written to the robot as both its software-version and model-id
            // parameters, read back by their enum indexes.
            Assert.Equal(model, Manager.Get_robot_eeprom_parameter_value_by_index((short)Manager.Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_SOFTWARE_VERSION")).ToString());
            Assert.Equal(model, Manager.Get_robot_eeprom_parameter_value_by_index((short)Manager.Get_index_of_enum_value("EepromParameterId", "API_EEPROM_PARAM_ID_ROBOT_MODEL_ID")).ToString());
        }
    }
}
