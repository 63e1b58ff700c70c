CREATE TABLE [Test Input Param] (
[Product Family ID] int NULL, [Test ID] int NULL, [Test Name] nvarchar(100) NULL, [Software Release ID] int NULL,
[Software Test ID] int NULL, [Mainboard ID] int NULL, [API version ID] int NULL,
[Input Param 1 Name] nvarchar(50) NULL, [Input Param 1 Value] int NULL, [Input Param 2 Name] nvarchar(50) NULL,
[Input Param 2 Value] int NULL, [Input Param 3 Name] nvarchar(50) NULL, [Input Param 3 Value] int NULL,
[Input Param 4 Name] nvarchar(50) NULL, [Input Param 4 Value] int NULL, [Input Param 5 Name] nvarchar(50) NULL,
[Input Param 5 Value] int NULL, [Input Param 6 Name] nvarchar(50) NULL, [Input Param 6 Value] int NULL,
[Input Param 7 Name] nvarchar(50) NULL, [Input Param 7 Value] int NULL, [Input Param 8 Name] nvarchar(50) NULL,
[Input Param 8 Value] int NULL, [Input Param 9 Name] nvarchar(50) NULL, [Input Param 9 Value] int NULL,
[Input Param 10 Name] nvarchar(50) NULL, [Input Param 10 Value] int NULL, [Input Param 11 Name] nvarchar(50) NULL,
[Input Param 11 Value] int NULL, [Input Param 12 Name] nvarchar(50) NULL, [Input Param 12 Value] int NULL,
[Input Param 13 Name] nvarchar(50) NULL, [Input Param 13 Value] int NULL, [Input Param 14 Name] nvarchar(50) NULL,
[Input Param 14 Value] int NULL, [Input Param 15 Name] nvarchar(50) NULL, [Input Param 15 Value] int NULL,
[Input Param 16 Name] nvarchar(50) NULL, [Input Param 16 Value] int NULL, [Input Param 17 Name] nvarchar(50) NULL,
[Input Param 17 Value] int NULL, [Input Param 18 Name] nvarchar(50) NULL, [Input Param 18 Value] int NULL,
[Input Param 19 Name] nvarchar(50) NULL, [Input Param 19 Value] int NULL, [Input Param 20 Name] nvarchar(50) NULL,
[Input Param 20 Value] int NULL, [Input Param 21 Name] nvarchar(50) NULL, [Input Param 21 Value] int NULL,
[Input Param 22 Name] nvarchar(50) NULL, [Input Param 22 Value] int NULL, [Input Param 23 Name] nvarchar(50) NULL,
[Input Param 23 Value] int NULL, [Input Param 24 Name] nvarchar(50) NULL, [Input Param 24 Value] int NULL,
[Input Param 25 Name] nvarchar(50) NULL, [Input Param 25 Value] int NULL, [Input Param 26 Name] nvarchar(50) NULL,
[Input Param 26 Value] int NULL, [Input Param 27 Name] nvarchar(50) NULL, [Input Param 27 Value] int NULL,
[Input Param 28 Name] nvarchar(50) NULL, [Input Param 28 Value] int NULL, [Input Param 29 Name] nvarchar(50) NULL,
[Input Param 29 Value] int NULL, [Input Param 30 Name] nvarchar(50) NULL, [Input Param 30 Value] int NULL,
[Input Param 31 Name] nvarchar(50) NULL, [Input Param 31 Value] int NULL, [Input Param 32 Name] nvarchar(50) NULL,
[Input Param 32 Value] int NULL, [Input Param 33 Name] nvarchar(50) NULL, [Input Param 33 Value] int NULL,
[Input Param 34 Name] nvarchar(50) NULL, [Input Param 34 Value] int NULL, [Input Param 35 Name] nvarchar(50) NULL,
[Input Param 35 Value] int NULL, [Input Param 36 Name] nvarchar(50) NULL, [Input Param 36 Value] int NULL,
[Input Param 37 Name] nvarchar(50) NULL, [Input Param 37 Value] int NULL, [Input Param 38 Name] nvarchar(50) NULL,
[Input Param 38 Value] int NULL, [Input Param 39 Name] nvarchar(50) NULL, [Input Param 39 Value] int NULL,
[Input Param 40 Name] nvarchar(50) NULL, [Input Param 40 Value] int NULL, [Input Param 41 Name] nvarchar(50) NULL,
[Input Param 41 Value] int NULL, [Input Param 42 Name] nvarchar(50) NULL, [Input Param 42 Value] int NULL,
[Input Param 43 Name] nvarchar(50) NULL, [Input Param 43 Value] int NULL, [Input Param 44 Name] nvarchar(50) NULL,
[Input Param 44 Value] int NULL, [Input Param 45 Name] nvarchar(50) NULL, [Input Param 45 Value] int NULL,
[Input Param 46 Name] nvarchar(50) NULL, [Input Param 46 Value] int NULL, [Input Param 47 Name] nvarchar(50) NULL,
[Input Param 47 Value] int NULL, [Input Param 48 Name] nvarchar(50) NULL, [Input Param 48 Value] int NULL,
[Input Param 49 Name] nvarchar(50) NULL, [Input Param 49 Value] int NULL, [Input Param 50 Name] nvarchar(50) NULL,
[Input Param 50 Value] int NULL
);
INSERT INTO [Test Input Param] ([Product Family ID], [Test ID], [Test Name], [Software Release ID], [Software Test ID], [Mainboard ID], [API version ID], [Input Param 1 Name], [Input Param 1 Value], [Input Param 2 Name], [Input Param 2 Value]) VALUES
(3, 1, 'calibrate_wire', 300, 12, 5, 1, 'Min Wire Amplitude', 20, 'Max Wire Amplitude', 250);

INSERT INTO [Test Input Param] ([Product Family ID], [Test ID], [Test Name], [Software Release ID], [Software Test ID], [Mainboard ID], [API version ID], [Input Param 1 Name], [Input Param 1 Value]) VALUES
(3, 3, 'calibrate_bumper', 300, 12, 5, 1, 'Bumper Threshold', 40);

-- RS: a row for each BIT the RS API catalogue lists (RsAPI.get_bit_command), no input parameters
INSERT INTO [Test Input Param] ([Product Family ID], [Test ID], [Test Name], [Software Release ID], [Software Test ID]) VALUES
(1, 1, 'calibrate_wire', 212, 4),
(1, 2, 'calibrate_front_wheel', 212, 4),
(1, 3, 'calibrate_bumper', 212, 4),
(1, 5, 'calibrate_tilt', 212, 4),
(1, 6, 'test_drive', 212, 4),
(1, 7, 'test_mow', 212, 4),
(1, 8, 'test_bumper', 212, 4),
(1, 9, 'test_front_wheel_dropoff', 212, 4),
(1, 10, 'test_tilt', 212, 4),
(1, 11, 'test_humidity', 212, 4),
(1, 12, 'test_ir', 212, 4),
(1, 13, 'test_wire_on', 212, 4),
(1, 14, 'test_wire_off', 212, 4),
(1, 15, 'test_button', 212, 4),
(1, 18, 'test_ui', 212, 4);

CREATE TABLE [Output Param Name] (
[Product Family ID] int NULL, [Test ID] int NULL, [Test Name] nvarchar(100) NULL,
[Output Param 1 Name] nvarchar(50) NULL, [Output Param 2 Name] nvarchar(50) NULL,
[Output Param 3 Name] nvarchar(50) NULL, [Output Param 4 Name] nvarchar(50) NULL,
[Output Param 5 Name] nvarchar(50) NULL, [Output Param 6 Name] nvarchar(50) NULL,
[Output Param 7 Name] nvarchar(50) NULL, [Output Param 8 Name] nvarchar(50) NULL,
[Output Param 9 Name] nvarchar(50) NULL, [Output Param 10 Name] nvarchar(50) NULL,
[Output Param 11 Name] nvarchar(50) NULL, [Output Param 12 Name] nvarchar(50) NULL,
[Output Param 13 Name] nvarchar(50) NULL, [Output Param 14 Name] nvarchar(50) NULL,
[Output Param 15 Name] nvarchar(50) NULL, [Output Param 16 Name] nvarchar(50) NULL,
[Output Param 17 Name] nvarchar(50) NULL, [Output Param 18 Name] nvarchar(50) NULL,
[Output Param 19 Name] nvarchar(50) NULL, [Output Param 20 Name] nvarchar(50) NULL,
[Output Param 21 Name] nvarchar(50) NULL, [Output Param 22 Name] nvarchar(50) NULL,
[Output Param 23 Name] nvarchar(50) NULL, [Output Param 24 Name] nvarchar(50) NULL,
[Output Param 25 Name] nvarchar(50) NULL, [Output Param 26 Name] nvarchar(50) NULL,
[Output Param 27 Name] nvarchar(50) NULL, [Output Param 28 Name] nvarchar(50) NULL,
[Output Param 29 Name] nvarchar(50) NULL, [Output Param 30 Name] nvarchar(50) NULL,
[Output Param 31 Name] nvarchar(50) NULL, [Output Param 32 Name] nvarchar(50) NULL,
[Output Param 33 Name] nvarchar(50) NULL, [Output Param 34 Name] nvarchar(50) NULL,
[Output Param 35 Name] nvarchar(50) NULL, [Output Param 36 Name] nvarchar(50) NULL,
[Output Param 37 Name] nvarchar(50) NULL, [Output Param 38 Name] nvarchar(50) NULL,
[Output Param 39 Name] nvarchar(50) NULL, [Output Param 40 Name] nvarchar(50) NULL,
[Output Param 41 Name] nvarchar(50) NULL, [Output Param 42 Name] nvarchar(50) NULL,
[Output Param 43 Name] nvarchar(50) NULL, [Output Param 44 Name] nvarchar(50) NULL,
[Output Param 45 Name] nvarchar(50) NULL, [Output Param 46 Name] nvarchar(50) NULL,
[Output Param 47 Name] nvarchar(50) NULL, [Output Param 48 Name] nvarchar(50) NULL,
[Output Param 49 Name] nvarchar(50) NULL, [Output Param 50 Name] nvarchar(50) NULL
);
INSERT INTO [Output Param Name] ([Product Family ID], [Test ID], [Test Name], [Output Param 1 Name], [Output Param 2 Name], [Output Param 3 Name], [Output Param 4 Name]) VALUES
(3, 1, 'calibrate_wire', 'Left Amplitude', 'Right Amplitude', 'Left Gain', 'Right Gain');

INSERT INTO [Output Param Name] ([Product Family ID], [Test ID], [Test Name], [Output Param 1 Name], [Output Param 2 Name]) VALUES
(3, 3, 'calibrate_bumper', 'Bumper Offset', 'Bumper State');

CREATE TABLE [Tests Error Messages] (
[Product Family ID] int NULL, [Test ID] int NULL, [Error Bit Number] int NULL, [Message] nvarchar(max) NULL
);
INSERT INTO [Tests Error Messages] ([Product Family ID], [Test ID], [Error Bit Number], [Message]) VALUES
(3, 1, 0, 'Wire signal not detected'),
(3, 1, 1, 'Wire amplitude out of range'),
(3, 3, 0, 'Bumper sensor not responding');
