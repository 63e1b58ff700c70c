CREATE TABLE [Edge End Reasons] (
[edge end reason id] int NULL, [edge end reason description] nvarchar(100) NULL
);
INSERT INTO [Edge End Reasons] ([edge end reason id], [edge end reason description]) VALUES
(1, 'Edge time completed'),
(2, 'Wire signal lost'),
(3, 'Bumper activated');

CREATE TABLE [Stop Reasons] (
[product family type] int NULL, [stop reason id] int NULL, [stop reason description] nvarchar(100) NULL,
[operation status id] int NULL, [user message] nvarchar(max) NULL, [Stop Alert] smallint NULL
);
INSERT INTO [Stop Reasons] ([product family type], [stop reason id], [stop reason description], [operation status id], [user message], [Stop Alert]) VALUES
(3, 1, 'Operation completed', 1, 'Mowing completed', 0),
(3, 4, 'Lift', 2, 'Robot lifted', 1),
(1, 1, 'Operation completed', 1, 'Mowing completed', 0),
(4, 1, 'Operation completed', 1, 'Mowing completed', 0),
(4, 4, 'Lift', 2, 'Robot lifted', 1);

CREATE TABLE [Text Messages] (
[product family type] int NULL, [text message id] int NULL, [text message description] nvarchar(max) NULL
);
INSERT INTO [Text Messages] ([product family type], [text message id], [text message description]) VALUES
(3, 7, 'Blade blocked'),
(1, 7, 'Blade blocked');

CREATE TABLE [Edge Near Wire End Reasons] (
[product family type] int NULL, [near wire end reason id] int NULL,
[near wire end reason description] nvarchar(100) NULL
);
INSERT INTO [Edge Near Wire End Reasons] ([product family type], [near wire end reason id], [near wire end reason description]) VALUES
(3, 1, 'Near wire distance completed'),
(3, 2, 'Wire crossed'),
(1, 1, 'Near wire distance completed'),
(1, 2, 'Wire crossed'),
(1, 3, 'Near wire signal lost'),
(2, 1, 'Near wire distance completed'),
(2, 2, 'Wire crossed'),
(2, 3, 'Near wire signal lost'),
(4, 1, 'Near wire distance completed'),
(4, 2, 'Wire crossed'),
(4, 3, 'Near wire signal lost');

CREATE TABLE [Departure Disable Reasons] (
[product family type] int NULL, [ds departure disable reason id] int NULL,
[ds departure disable reason short description] nvarchar(100) NULL,
[ds departure disable reason description] nvarchar(max) NULL
);
INSERT INTO [Departure Disable Reasons] ([product family type], [ds departure disable reason id], [ds departure disable reason short description], [ds departure disable reason description]) VALUES
(3, 1, 'Rain', 'Departure disabled by the rain sensor'),
(3, 2, 'Battery', 'Battery not charged enough to depart');

CREATE TABLE [Operation Stop States] (
[operation stop state id] int NULL, [operation stop state description] nvarchar(100) NULL
);
INSERT INTO [Operation Stop States] ([operation stop state id], [operation stop state description]) VALUES
(1, 'Stopped'),
(2, 'Paused');

CREATE TABLE [Operation Stop Event Types] (
[operation stop event type id] int NULL, [operation stop event type description] nvarchar(100) NULL
);
INSERT INTO [Operation Stop Event Types] ([operation stop event type id], [operation stop event type description]) VALUES
(1, 'User stop'),
(2, 'Safety stop');

CREATE TABLE [Operation Zones Area] (
[zone area id] int NULL, [area square meter] nvarchar(50) NULL, [area square feet] nvarchar(50) NULL,
[area square meter min] int NULL, [area square feet min] int NULL, [area square meter max] int NULL,
[area square feet max] int NULL
);
INSERT INTO [Operation Zones Area] ([zone area id], [area square meter], [area square feet], [area square meter min], [area square feet min], [area square meter max], [area square feet max]) VALUES
(1, '0-100', '0-1076', 0, 0, 100, 1076),
(2, '100-300', '1076-3229', 100, 1076, 300, 3229),
(3, '300-600', '3229-6458', 300, 3229, 600, 6458);
