-- Mainboard Versions / ESB: comma separated, ranges as a-b. Cpu Memory Size: RobotCpuMemorySize name.
CREATE TABLE [Software Versions] (
[Robot Type] int NULL, [Configuration] int NULL, [Mainboard Versions] nvarchar(100) NULL,
[Software Version Path] nvarchar(260) NULL, [Software Version Release Id] int NULL,
[Software Version Test Id] int NULL, [ESB] nvarchar(100) NULL, [Comments] nvarchar(max) NULL, [ROM CRC] int NULL,
[Cpu Memory Size] nvarchar(50) NULL
);
INSERT INTO [Software Versions] ([Robot Type], [Configuration], [Mainboard Versions], [Software Version Path], [Software Version Release Id], [Software Version Test Id], [ESB], [Comments], [ROM CRC], [Cpu Memory Size]) VALUES
(3, 2, '4,5', 'Software Versions/RX_300_12.hex', 300, 12, '10,11', 'RX release 300.12', 4660, 'M512KB'),
(3, 2, '6-7', 'Software Versions/RX_310_1.hex', 310, 1, '12', 'RX release 310.1', 8738, 'M512KB'),
(1, 1, '1-3', 'Software Versions/RS_212_4.hex', 212, 4, '20', 'RS release 212.4', 22136, 'M384KB');

-- queried on demand by Get_software_version_table(columns, condition)
CREATE TABLE [Software Version] (
[Robot Type] int NULL, [Software Version Release Id] int NULL, [Software Version Test Id] int NULL,
[Software Version Path] nvarchar(260) NULL, [Release Date] datetime NULL, [Comments] nvarchar(max) NULL
);
INSERT INTO [Software Version] ([Robot Type], [Software Version Release Id], [Software Version Test Id], [Software Version Path], [Release Date], [Comments]) VALUES
(3, 300, 12, 'Software Versions/RX_300_12.hex', '2026-09-14 10:00:00', 'RX release 300.12'),
(1, 212, 4, 'Software Versions/RS_212_4.hex', '2026-03-20 09:30:00', 'RS release 212.4');

-- debug rows: <Row Prefix> <Debug Type> <Debug Row Number> <params>
CREATE TABLE [Debug Parameters] (
[product family id] int NULL, [Debug Type] int NULL, [Debug Name] nvarchar(100) NULL,
[Row Prefix] nvarchar(50) NULL, [Debug Row Number] int NULL, [Debug Row Param Count] int NULL,
[Debug String] nvarchar(100) NULL, [Debug Group Name] nvarchar(100) NULL, [Param 1] nvarchar(50) NULL,
[Param 2] nvarchar(50) NULL, [Param 3] nvarchar(50) NULL, [Param 4] nvarchar(50) NULL, [Param 5] nvarchar(50) NULL,
[Param 6] nvarchar(50) NULL, [Param 7] nvarchar(50) NULL, [Param 8] nvarchar(50) NULL, [Param 9] nvarchar(50) NULL,
[Param 10] nvarchar(50) NULL, [Param 11] nvarchar(50) NULL, [Param 12] nvarchar(50) NULL,
[Param 13] nvarchar(50) NULL, [Param 14] nvarchar(50) NULL, [Param 15] nvarchar(50) NULL,
[Param 16] nvarchar(50) NULL, [Param 17] nvarchar(50) NULL, [Param 18] nvarchar(50) NULL,
[Param 19] nvarchar(50) NULL, [Param 20] nvarchar(50) NULL, [Param 21] nvarchar(50) NULL,
[Param 22] nvarchar(50) NULL, [Param 23] nvarchar(50) NULL, [Param 24] nvarchar(50) NULL,
[Param 25] nvarchar(50) NULL, [Param 26] nvarchar(50) NULL, [Param 27] nvarchar(50) NULL,
[Param 28] nvarchar(50) NULL, [Param 29] nvarchar(50) NULL, [Param 30] nvarchar(50) NULL,
[Param 31] nvarchar(50) NULL, [Param 32] nvarchar(50) NULL, [Param 33] nvarchar(50) NULL,
[Param 34] nvarchar(50) NULL, [Param 35] nvarchar(50) NULL, [Param 36] nvarchar(50) NULL,
[Param 37] nvarchar(50) NULL, [Param 38] nvarchar(50) NULL, [Param 39] nvarchar(50) NULL,
[Param 40] nvarchar(50) NULL, [Param 41] nvarchar(50) NULL, [Param 42] nvarchar(50) NULL,
[Param 43] nvarchar(50) NULL, [Param 44] nvarchar(50) NULL, [Param 45] nvarchar(50) NULL,
[Param 46] nvarchar(50) NULL, [Param 47] nvarchar(50) NULL, [Param 48] nvarchar(50) NULL,
[Param 49] nvarchar(50) NULL, [Param 50] nvarchar(50) NULL, [Param 51] nvarchar(50) NULL,
[Param 52] nvarchar(50) NULL, [Param 53] nvarchar(50) NULL, [Param 54] nvarchar(50) NULL,
[Param 55] nvarchar(50) NULL, [Param 56] nvarchar(50) NULL, [Param 57] nvarchar(50) NULL,
[Param 58] nvarchar(50) NULL, [Param 59] nvarchar(50) NULL, [Param 60] nvarchar(50) NULL,
[Param 61] nvarchar(50) NULL, [Param 62] nvarchar(50) NULL, [Param 63] nvarchar(50) NULL,
[Param 64] nvarchar(50) NULL, [Param 65] nvarchar(50) NULL, [Param 66] nvarchar(50) NULL,
[Param 67] nvarchar(50) NULL, [Param 68] nvarchar(50) NULL, [Param 69] nvarchar(50) NULL,
[Param 70] nvarchar(50) NULL, [Param 71] nvarchar(50) NULL, [Param 72] nvarchar(50) NULL,
[Param 73] nvarchar(50) NULL, [Param 74] nvarchar(50) NULL, [Param 75] nvarchar(50) NULL,
[Param 76] nvarchar(50) NULL, [Param 77] nvarchar(50) NULL, [Param 78] nvarchar(50) NULL,
[Param 79] nvarchar(50) NULL, [Param 80] nvarchar(50) NULL, [Param 81] nvarchar(50) NULL,
[Param 82] nvarchar(50) NULL, [Param 83] nvarchar(50) NULL, [Param 84] nvarchar(50) NULL,
[Param 85] nvarchar(50) NULL, [Param 86] nvarchar(50) NULL, [Param 87] nvarchar(50) NULL,
[Param 88] nvarchar(50) NULL, [Param 89] nvarchar(50) NULL, [Param 90] nvarchar(50) NULL,
[Param 91] nvarchar(50) NULL, [Param 92] nvarchar(50) NULL, [Param 93] nvarchar(50) NULL,
[Param 94] nvarchar(50) NULL, [Param 95] nvarchar(50) NULL, [Param 96] nvarchar(50) NULL,
[Param 97] nvarchar(50) NULL, [Param 98] nvarchar(50) NULL, [Param 99] nvarchar(50) NULL,
[Param 100] nvarchar(50) NULL, [Param 101] nvarchar(50) NULL, [Param 102] nvarchar(50) NULL,
[Param 103] nvarchar(50) NULL, [Param 104] nvarchar(50) NULL, [Param 105] nvarchar(50) NULL,
[Param 106] nvarchar(50) NULL, [Param 107] nvarchar(50) NULL, [Param 108] nvarchar(50) NULL,
[Param 109] nvarchar(50) NULL, [Param 110] nvarchar(50) NULL, [Param 111] nvarchar(50) NULL,
[Param 112] nvarchar(50) NULL, [Param 113] nvarchar(50) NULL, [Param 114] nvarchar(50) NULL,
[Param 115] nvarchar(50) NULL, [Param 116] nvarchar(50) NULL, [Param 117] nvarchar(50) NULL,
[Param 118] nvarchar(50) NULL, [Param 119] nvarchar(50) NULL, [Param 120] nvarchar(50) NULL,
[Param 121] nvarchar(50) NULL, [Param 122] nvarchar(50) NULL, [Param 123] nvarchar(50) NULL,
[Param 124] nvarchar(50) NULL, [Param 125] nvarchar(50) NULL, [Param 126] nvarchar(50) NULL,
[Param 127] nvarchar(50) NULL, [Param 128] nvarchar(50) NULL, [Param 129] nvarchar(50) NULL,
[Param 130] nvarchar(50) NULL, [Param 131] nvarchar(50) NULL, [Param 132] nvarchar(50) NULL,
[Param 133] nvarchar(50) NULL, [Param 134] nvarchar(50) NULL, [Param 135] nvarchar(50) NULL,
[Param 136] nvarchar(50) NULL, [Param 137] nvarchar(50) NULL, [Param 138] nvarchar(50) NULL,
[Param 139] nvarchar(50) NULL, [Param 140] nvarchar(50) NULL, [Param 141] nvarchar(50) NULL,
[Param 142] nvarchar(50) NULL, [Param 143] nvarchar(50) NULL, [Param 144] nvarchar(50) NULL,
[Param 145] nvarchar(50) NULL, [Param 146] nvarchar(50) NULL, [Param 147] nvarchar(50) NULL,
[Param 148] nvarchar(50) NULL, [Param 149] nvarchar(50) NULL, [Param 150] nvarchar(50) NULL
);
INSERT INTO [Debug Parameters] ([product family id], [Debug Type], [Debug Name], [Row Prefix], [Debug Row Number], [Debug Row Param Count], [Debug String], [Debug Group Name], [Param 1], [Param 2], [Param 3], [Param 4], [Param 5]) VALUES
(3, 1, 'Wire', '100', 1, 5, 'DBG_WIRE', 'Wire Debug', 'Left Amplitude', 'Right Amplitude', 'Left Gain', 'Right Gain', 'Signal Detect'),
(3, 2, 'Drive', '100', 1, 5, 'DBG_DRIVE', 'Drive Debug', 'Left PWM', 'Right PWM', 'Left Current', 'Right Current', 'Heading');

CREATE TABLE [Test Types] (
[Test ID] int NOT NULL PRIMARY KEY, [Test Name] nvarchar(100) NULL, [Robot Type] int NULL,
[Robot Configuration] nvarchar(50) NULL, [Software Release ID] int NULL, [Software Test ID] int NULL,
[Mainboard ID] int NULL, [API version ID] int NULL, [Button Text] nvarchar(100) NULL,
[Button Image Path] nvarchar(260) NULL, [Show In Tests] bit NULL, [Show In Calibrations] bit NULL,
[Show In Bit Tests] bit NULL, [Show In Bit Calibration] bit NULL, [Test Image Path] nvarchar(260) NULL,
[Test Message] nvarchar(max) NULL, [Show On Debug Mode] bit NULL, [Required Loops] int NULL,
[Required Time] time NULL, [Show On Beta Version] bit NULL, [Show On Release Version] bit NULL,
[Show On Dev Version] bit NULL, [Indication Id] int NULL
);
INSERT INTO [Test Types] ([Test ID], [Test Name], [Robot Type], [Robot Configuration], [Software Release ID], [Software Test ID], [Mainboard ID], [API version ID], [Button Text], [Button Image Path], [Show In Tests], [Show In Calibrations], [Show In Bit Tests], [Show In Bit Calibration], [Test Image Path], [Test Message], [Show On Debug Mode], [Required Loops], [Required Time], [Show On Beta Version], [Show On Release Version], [Show On Dev Version], [Indication Id]) VALUES
(1, 'RX Quick Check', 3, '1,2', 300, 12, 5, 1, 'Quick Check', 'Buttons Icon/quick_check.png', 1, 0, 0, 0, 'Test Images/rx_quick_check.png', 'Battery, software version and wire check.', 0, 1, '00:05:00', 1, 1, 1, 0),
(2, 'RX Wire Calibration', 3, '1,2', 300, 12, 5, 1, 'Wire Calibration', 'Buttons Icon/wire_calibration.png', 0, 1, 0, 1, NULL, 'Place the robot inside the wire.', 0, 1, '00:02:00', 1, 1, 1, 0),
(3, 'RX Settings Check', 3, '1,2', 300, 12, 5, 1, 'Settings Check', NULL, 1, 0, 0, 0, NULL, 'Reads the settings twice, then the charge.', 0, 2, '00:01:00', 1, 1, 1, 0);

-- Device Id is NULL here: Robotools loads no [Test Devices] table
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
(1, 1, 1, 1, 'Place Robot', 0, 0, 0, 0, 'Place the robot on a flat surface.', 2, '-1', NULL, 'Test canceled.', NULL, 'Ok', 'Cancel', 0, 1, 0, 1, NULL),
(1, 2, 1, 3, 'Read Telemetry', 2, 0, 0, 1, NULL, 3, '-1', NULL, 'Telemetry out of range.', NULL, 'None', 'None', 0, 3, 200, 0, NULL),
(1, 3, 1, 0, 'Wire Calibration', 0, 0, 0, 0, NULL, -1, '-1', 'Quick check passed.', 'Wire calibration failed.', NULL, 'None', 'None', 2, 1, 0, 0, NULL),
(2, 1, 1, 3, 'Calibrate Wire', 3, 1, 1, 1, 'Calibrating the wire, please wait.', -1, '{0,1:2,2}', 'Wire calibration done.', 'Wire calibration failed.', 'Test Images/rx_wire_fail.png', 'None', 'None', 0, 1, 0, 0, NULL),
(2, 2, 1, 2, 'Check Wire', 0, 0, 0, 0, 'Check the perimeter wire.', -1, '-1', NULL, 'Wire check failed.', NULL, 'Ok', 'Cancel', 0, 1, 0, 1, NULL);
-- Function 4 saves the EEPROM parameter named in Parameters; an Eeprom_param_get (6) names its id as two bytes
INSERT INTO [Test Commands] ([Test Id], [Command Id], [Loop Id], [Command Function Id], [Command Name], [API Message ID], [Parameters], [Pass Next Command], [Fail Next Command], [Fail User Message], [Ok Button Text], [Cancel Button Text], [Max Communication Retry], [Delay]) VALUES
(3, 1, 1, 4, 'Save Debug Bitmap', 0, 'API_EEPROM_PARAM_ID_DEBUG_MISC_BITMAP', 2, '-1', NULL, 'None', 'None', 1, 0),
(3, 2, 1, 3, 'Read GSM Enable', 6, '{0,1:1,49}', -1, '-1', 'GSM is disabled.', 'None', 'None', 1, 0),
(3, 1, 2, 4, 'Save GSM Enable', 0, 'API_EEPROM_PARAM_ID_ENABLE_GSM', 2, '-1', NULL, 'None', 'None', 1, 0),
(3, 2, 2, 3, 'Check Charge', 2, NULL, -1, '-1', 'Charge the battery before the test.', 'None', 'None', 1, 0);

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
(2, 2, 0, 1, 'User Confirmation', NULL, NULL, 0, 0, NULL, NULL),
(3, 1, 0, 1, 'Debug Bitmap', NULL, NULL, 0, 0, NULL, NULL),
(3, 2, 305, 1, 'GSM Enabled', NULL, NULL, 0, 1, NULL, '1'),
(3, 1, 0, 2, 'GSM Enable', NULL, NULL, 0, 0, NULL, NULL),
(3, 2, 33, 2, 'Battery Full', 26000, 29400, 0, 1, NULL, NULL);

-- Message Type: 0 User_message, 1 System_failure, 2 Stop_reason
CREATE TABLE [Robot Messages] (
[Message Type] int NULL, [Robot Type] int NULL, [Message Id] int NULL, [Message] nvarchar(max) NULL
);
INSERT INTO [Robot Messages] ([Message Type], [Robot Type], [Message Id], [Message]) VALUES
(0, 3, 7, 'Blade blocked'),
(1, 3, 2, 'Drive motor failure'),
(2, 3, 4, 'Robot lifted'),
(0, 1, 7, 'Blade blocked');

-- Feedback Type: MailFeedbackType (1 Comments, 2 Bug_report, 3 Questions). Max Size: bytes (5 MB)
CREATE TABLE [Mail Configuration] (
[Application Type] nvarchar(50) NULL, [Feedback Type] int NULL, [Source Mail] nvarchar(100) NULL,
[User Name] nvarchar(100) NULL, [Password] nvarchar(100) NULL, [Port] int NULL, [Smtp] nvarchar(100) NULL,
[Mail Adresses] nvarchar(max) NULL, [Max Size] int NULL
);
INSERT INTO [Mail Configuration] ([Application Type], [Feedback Type], [Source Mail], [User Name], [Password], [Port], [Smtp], [Mail Adresses], [Max Size]) VALUES
('Robotools', 1, 'robotools@mail.example', 'robotools', 'mailpass', 587, 'smtp.mail.example', 'support@mail.example,dev@mail.example', 5242880),
('Robotools', 2, 'robotools@mail.example', 'robotools', 'mailpass', 587, 'smtp.mail.example', 'support@mail.example,dev@mail.example', 5242880),
('Robotools', 3, 'robotools@mail.example', 'robotools', 'mailpass', 587, 'smtp.mail.example', 'support@mail.example,dev@mail.example', 5242880);

CREATE TABLE [Robotools Translate Users] (
[User Name] nvarchar(100) NULL, [Password] nvarchar(100) NULL, [Active] bit NULL, [Translate Tab] bit NULL,
[Version Managemant Tab] bit NULL, [Admin Managment] bit NULL, [Admin Name] nvarchar(100) NULL, [German] bit NULL,
[Danish] bit NULL, [French] bit NULL, [Italian] bit NULL, [Norwegian] bit NULL, [Swedish] bit NULL,
[Dutch] bit NULL, [English Validation] bit NULL, [Language Option] bit NULL, [Export To Excel] bit NULL,
[Controller Column] bit NULL
);
INSERT INTO [Robotools Translate Users] ([User Name], [Password], [Active], [Translate Tab], [Version Managemant Tab], [Admin Managment], [Admin Name], [German], [Danish], [French], [Italian], [Norwegian], [Swedish], [Dutch], [English Validation], [Language Option], [Export To Excel], [Controller Column]) VALUES
('translator', 'transpass', 1, 1, 0, 0, 'admin', 1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0);

-- [Index] is IDENTITY: Insert_new_traslations adds rows without it
CREATE TABLE [Translations] (
[English] nvarchar(max) NULL, [German] nvarchar(max) NULL, [Dutch] nvarchar(max) NULL, [French] nvarchar(max) NULL,
[Swedish] nvarchar(max) NULL, [Norwegian] nvarchar(max) NULL, [Danish] nvarchar(max) NULL,
[Italian] nvarchar(max) NULL, [Controller Name] nvarchar(100) NULL, [Max Width] float NULL,
[Index] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Font Weight] nvarchar(50) NULL, [Font Family] nvarchar(50) NULL,
[Font Style] nvarchar(50) NULL, [Font Stretch] nvarchar(50) NULL, [Font Size] float NULL,
[English Validation] bit NULL
);
INSERT INTO [Translations] ([English], [German], [French], [Controller Name], [Max Width], [Font Weight], [Font Family], [Font Style], [Font Stretch], [Font Size], [English Validation]) VALUES
('Connect', 'Verbinden', 'Connecter', 'Connect_button', 120.0, 'Bold', 'Segoe UI', 'Normal', 'Normal', 14.0, 1),
('Settings', 'Einstellungen', NULL, 'Settings_tab', 150.0, 'Normal', 'Segoe UI', 'Normal', 'Normal', 12.0, 1),
('Battery Voltage', 'Batteriespannung', NULL, 'Battery_voltage_label', NULL, 'Normal', 'Segoe UI', 'Normal', 'Normal', 12.0, 1),
('Send Feedback', NULL, NULL, 'Feedback_button', 140.0, 'Normal', 'Segoe UI', 'Italic', 'Normal', 12.0, 0);
