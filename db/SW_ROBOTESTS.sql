-- [Test ID] is IDENTITY: Insert_new_test inserts without it and reads @@IDENTITY
CREATE TABLE [Test Types] (
[Test ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Test Name] nvarchar(100) NULL, [Robot Type] int NULL,
[Robot Configuration] nvarchar(50) NULL, [Software Release ID] int NULL, [Software Test ID] int NULL,
[Mainboard ID] int NULL, [API version ID] int NULL, [Button Text] nvarchar(100) NULL,
[Button Image Path] nvarchar(260) NULL, [Show In Tests] bit NULL, [Show In Calibrations] bit NULL,
[Show In Bit Tests] bit NULL, [Show In Bit Calibration] bit NULL, [Test Image Path] nvarchar(260) NULL,
[Test Message] nvarchar(max) NULL, [Show On Debug Mode] bit NULL, [Required Loops] int NULL,
[Required Time] time NULL, [Show On Beta Version] bit NULL, [Show On Release Version] bit NULL,
[Show On Dev Version] bit NULL, [Indication Id] int NULL
);
INSERT INTO [Test Types] ([Test Name], [Robot Type], [Robot Configuration], [Software Release ID], [Software Test ID], [Mainboard ID], [API version ID], [Button Text], [Button Image Path], [Show In Tests], [Show In Calibrations], [Show In Bit Tests], [Show In Bit Calibration], [Test Image Path], [Test Message], [Show On Debug Mode], [Required Loops], [Required Time], [Show On Beta Version], [Show On Release Version], [Show On Dev Version], [Indication Id]) VALUES
('RX Quick Check', 3, '1,2', 300, 12, 5, 1, 'Quick Check', 'Buttons Icon/quick_check.png', 1, 0, 0, 0, 'Test Images/rx_quick_check.png', 'Battery, software version and wire check.', 0, 1, '00:05:00', 1, 1, 1, 0),
('RX Wire Calibration', 3, '1,2', 300, 12, 5, 1, 'Wire Calibration', 'Buttons Icon/wire_calibration.png', 0, 1, 0, 1, NULL, 'Place the robot inside the wire.', 0, 1, '00:02:00', 1, 1, 1, 0);

-- Device Type: DeviceType (0 Robot, 1 Ate, 2 Docking_station, 3 Mulitimeter, 4 Gsm)
CREATE TABLE [Test Devices] (
[Test ID] int NULL, [Device ID] int NULL, [Device Type] int NULL, [Robot Type] int NULL,
[Device Name] nvarchar(100) NULL, [Default Com] nvarchar(50) NULL
);
INSERT INTO [Test Devices] ([Test ID], [Device ID], [Device Type], [Robot Type], [Device Name], [Default Com]) VALUES
(1, 1, 0, 3, 'RX Robot', 'COM3'),
(2, 1, 0, 3, 'RX Robot', 'COM3');

CREATE TABLE [Test Commands] (
[Test Id] int NULL, [Command Id] int NULL, [Loop Id] int NULL, [Command Function Id] int NULL,
[Command Name] nvarchar(100) NULL, [API Message ID] int NULL, [Api Message Type] int NULL,
[Sub Api Message Type] tinyint NULL, [Wait For Result] bit NULL, [Parameters] nvarchar(max) NULL,
[User Message] nvarchar(max) NULL, [Image Path] nvarchar(260) NULL, [Pass Next Command] int NULL,
[Fail Next Command] nvarchar(100) NULL, [Pass User Message] nvarchar(max) NULL,
[Fail User Message] nvarchar(max) NULL, [Pass Image Path] nvarchar(260) NULL, [Fail Image Path] nvarchar(260) NULL,
[Ok Button Text] nvarchar(50) NULL, [Cancel Button Text] nvarchar(50) NULL, [Internal Command ID] int NULL,
[Internal Test ID] int NULL, [Max Communication Retry] int NULL, [Delay] int NULL,
[Is Cancel Button Stop Test] bit NULL, [Device Id] int NULL
);
INSERT INTO [Test Commands] ([Test Id], [Command Id], [Loop Id], [Command Function Id], [Command Name], [API Message ID], [Api Message Type], [Sub Api Message Type], [Wait For Result], [User Message], [Pass Next Command], [Fail Next Command], [Pass User Message], [Fail User Message], [Fail Image Path], [Ok Button Text], [Cancel Button Text], [Internal Test ID], [Max Communication Retry], [Delay], [Is Cancel Button Stop Test], [Device Id]) VALUES
(1, 1, 1, 1, 'Place Robot', 0, 0, 0, 0, 'Place the robot on a flat surface.', 2, '-1', NULL, 'Test canceled.', NULL, 'Ok', 'Cancel', 0, 1, 0, 1, 1),
(1, 2, 1, 3, 'Read Telemetry', 2, 0, 0, 1, NULL, 3, '-1', NULL, 'Telemetry out of range.', NULL, 'None', 'None', 0, 3, 200, 0, 1),
(1, 3, 1, 0, 'Wire Calibration', 0, 0, 0, 0, NULL, -1, '-1', 'Quick check passed.', 'Wire calibration failed.', NULL, 'None', 'None', 2, 1, 0, 0, 1),
(2, 1, 1, 3, 'Calibrate Wire', 3, 1, 1, 1, 'Calibrating the wire, please wait.', -1, '{0,1:2,2}', 'Wire calibration done.', 'Wire calibration failed.', 'Test Images/rx_wire_fail.png', 'None', 'None', 0, 1, 0, 0, 1),
(2, 2, 1, 2, 'Check Wire', 0, 0, 0, 0, 'Check the perimeter wire.', -1, '-1', NULL, 'Wire check failed.', NULL, 'Ok', 'Cancel', 0, 1, 0, 1, 1);

CREATE TABLE [Test Results] (
[Test Id] int NULL, [Command Id] int NULL, [Result Index] int NULL, [Loop Id] int NULL,
[Result Name] nvarchar(100) NULL, [Min Expected Value] int NULL, [Max Expected Value] int NULL,
[Analize Function] int NULL, [Sampling Time] int NULL, [Sampling Number] int NULL, [Sampling Delay] int NULL,
[Sampling Timeout] int NULL, [Required Value Min] int NULL, [Required Value Max] int NULL,
[Expected Values] nvarchar(100) NULL
);
INSERT INTO [Test Results] ([Test Id], [Command Id], [Result Index], [Loop Id], [Result Name], [Min Expected Value], [Max Expected Value], [Sampling Time], [Sampling Number], [Sampling Timeout], [Expected Values]) VALUES
(1, 1, 0, 1, 'User Confirmation', NULL, NULL, 0, 0, NULL, NULL),
(1, 2, 33, 1, 'Battery Voltage', 22000, 29400, 100, 1, NULL, NULL),
(1, 2, 5, 1, 'Software Version', NULL, NULL, 0, 1, NULL, '300'),
(1, 2, 45, 1, 'Mainboard Temperature', -10, 70, 0, 1, NULL, NULL),
(1, 3, 0, 1, 'Wire Calibration Result', NULL, NULL, 0, 0, NULL, NULL),
(2, 1, 0, 1, 'Wire Calibration', NULL, NULL, 0, 0, 10000, NULL),
(2, 2, 0, 1, 'User Confirmation', NULL, NULL, 0, 0, NULL, NULL);
