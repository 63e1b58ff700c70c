/*
 * Event arguments announcing the connected robot type together with how it is connected.
 */
namespace Server.Events
{
    public class ConnectedRobotChangeEvent : BaseEventArgs
    {
        public GlobalVariables.RobotType Robot_type;
        public GlobalVariables.ConnectionType Communication_type;

        /// <summary>
        /// When the caller omits the connection type it defaults to Serial_port.
        /// </summary>
        public ConnectedRobotChangeEvent(GlobalVariables.RobotType robot_type, GlobalVariables.ConnectionType communication_type = GlobalVariables.ConnectionType.Serial_port)
        {
            Robot_type = robot_type;
            Communication_type = communication_type;
        }
     }
}
