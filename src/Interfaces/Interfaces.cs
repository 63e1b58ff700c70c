namespace Server.Interfaces
{
    /// <summary>Marker of a device API (DeviceTypeAPI)</summary>
    public interface IDeviceType { }

    /// <summary>Marker of a robot API (RobotAPI)</summary>
    public interface IRobotAPI { }

    /// <summary>Marker of a communication link (CommunicationType)</summary>
    public interface ICommunicationType { }
}
