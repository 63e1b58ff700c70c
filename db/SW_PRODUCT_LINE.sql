CREATE TABLE [Model] (
[product family id] int NULL, [model id] int NULL, [model name] nvarchar(100) NULL,
[product line name] nvarchar(100) NULL
);
INSERT INTO [Model] ([product family id], [model id], [model name], [product line name]) VALUES
(3, 4, 'RX Garden 600', 'Robomow RX'),
(1, 2, 'RS 630', 'Robomow RS'),
(2, 3, 'RC 306', 'Robomow RC');
