-- Preset3T: the database that PresetGUI reads and writes through its LINQ to SQL entity classes
-- (Preset3TDBDataContext and the tb* classes in src/). Run once against a SQL Server:
--     sqlcmd -S <server> -E -b -i database/Preset3T.sql
-- It creates the database, every mapped table in dbo (each column as its Column attribute's DbType
-- says, the primary keys, and the foreign keys of the IsForeignKey associations in their key order),
-- and the rows the code relies on: the lookup rows whose ids the code names, the one row each of
-- tbMiscParams, tbScanParams and tbInfoProduct, the file-name parser parts, and a first group and
-- user to log in with (user admin, password admin: change it after the first login).
-- tests/PresetGUI.Tests/SchemaTests.cs checks this file against the entity classes and App's enums.

CREATE DATABASE Preset3T;
GO

USE Preset3T;
GO

-- Tables, parents before children.
-- tbInkZone and tbJobPages take their primary keys in the column order of the foreign keys that
-- refer to them (the same columns as the classes' IsPrimaryKey columns).
-- tbInfoProduct maps no primary key: the program only reads it with First().

CREATE TABLE [dbo].[tbColors] (
    [colorID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [code] VarChar(1) NOT NULL,
    [defaultCurrentValue] Decimal(5,2) NOT NULL,
    [langResName] VarChar(50) NULL,
    CONSTRAINT [PK_tbColors] PRIMARY KEY ([colorID])
);
GO

CREATE TABLE [dbo].[tbCurveProfile] (
    [curveProfID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [lastUpdate] DateTime NULL,
    [active] TinyInt NOT NULL,
    CONSTRAINT [PK_tbCurveProfile] PRIMARY KEY ([curveProfID])
);
GO

CREATE TABLE [dbo].[tbCurveType] (
    [curveTypeID] Int NOT NULL,
    [name] VarChar(50) NOT NULL,
    [langResName] VarChar(50) NULL,
    CONSTRAINT [PK_tbCurveType] PRIMARY KEY ([curveTypeID])
);
GO

CREATE TABLE [dbo].[tbGroups] (
    [groupID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [active] TinyInt NOT NULL,
    [locked] TinyInt NOT NULL,
    CONSTRAINT [PK_tbGroups] PRIMARY KEY ([groupID])
);
GO

CREATE TABLE [dbo].[tbInfoProduct] (
    [version] Decimal(4,2) NULL,
    [comments] VarChar(100) NULL,
    [client] VarChar(100) NULL
);
GO

CREATE TABLE [dbo].[tbInkZoneValueTypes] (
    [inkZoneValueTypeID] Int NOT NULL,
    [name] VarChar(50) NULL,
    CONSTRAINT [PK_tbInkZoneValueTypes] PRIMARY KEY ([inkZoneValueTypeID])
);
GO

CREATE TABLE [dbo].[tbJobPageStatus] (
    [pageStatusID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbJobPageStatus] PRIMARY KEY ([pageStatusID])
);
GO

CREATE TABLE [dbo].[tbJobsFormat] (
    [formatID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbJobsFormat] PRIMARY KEY ([formatID])
);
GO

CREATE TABLE [dbo].[tbJobsPrintModes] (
    [modeID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbJobsPrintModes] PRIMARY KEY ([modeID])
);
GO

CREATE TABLE [dbo].[tbJobsStatus] (
    [statusID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [description] VarChar(100) NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbJobsStatus] PRIMARY KEY ([statusID])
);
GO

CREATE TABLE [dbo].[tbLines] (
    [lineID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [resolution_ctp] Decimal(8,2) NOT NULL,
    [active] TinyInt NOT NULL,
    CONSTRAINT [PK_tbLines] PRIMARY KEY ([lineID])
);
GO

CREATE TABLE [dbo].[tbMiscParams] (
    [paramsID] Int NOT NULL IDENTITY,
    [smb_input_folder] VarChar(100) NULL,
    [smb_thumb_folder] VarChar(100) NULL,
    [smb_backup_folder] VarChar(100) NULL,
    [serverIP] VarChar(16) NOT NULL,
    [serverPort] Int NOT NULL,
    [FirstSection] VarChar(1) NOT NULL,
    [FirstFormer] VarChar(1) NOT NULL,
    CONSTRAINT [PK_tbMiscParams] PRIMARY KEY ([paramsID])
);
GO

CREATE TABLE [dbo].[tbPermissions] (
    [permissionID] Int NOT NULL,
    [name] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbPermissions] PRIMARY KEY ([permissionID])
);
GO

CREATE TABLE [dbo].[tbPublications] (
    [pubCode] VarChar(5) NOT NULL,
    [name] VarChar(50) NOT NULL,
    [active] TinyInt NOT NULL,
    CONSTRAINT [PK_tbPublications] PRIMARY KEY ([pubCode])
);
GO

CREATE TABLE [dbo].[tbScanParams] (
    [paramsID] Int NOT NULL IDENTITY,
    [folder_entry] VarChar(100) NOT NULL,
    [folder_tmp] VarChar(100) NOT NULL,
    [folder_bak] VarChar(100) NULL,
    [folder_thumb] VarChar(100) NULL,
    [wait_time] Int NOT NULL,
    [generate_thumb] TinyInt NOT NULL,
    [maintain_historic] TinyInt NOT NULL,
    CONSTRAINT [PK_tbScanParams] PRIMARY KEY ([paramsID])
);
GO

CREATE TABLE [dbo].[tbScanParserTypes] (
    [typeID] Int NOT NULL,
    [name] VarChar(50) NOT NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbScanParserTypes] PRIMARY KEY ([typeID])
);
GO

CREATE TABLE [dbo].[tbScanPolarity] (
    [polarityID] Int NOT NULL,
    [name] Char(50) NOT NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbScanPolarity] PRIMARY KEY ([polarityID])
);
GO

CREATE TABLE [dbo].[tbScanRotation] (
    [rotationID] Int NOT NULL,
    [name] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbScanRotation] PRIMARY KEY ([rotationID])
);
GO

CREATE TABLE [dbo].[tbScanStatus] (
    [statusID] Int NOT NULL,
    [name] VarChar(50) NULL,
    [description] VarChar(300) NULL,
    [langResName] VarChar(50) NULL,
    CONSTRAINT [PK_tbScanStatus] PRIMARY KEY ([statusID])
);
GO

CREATE TABLE [dbo].[tbSectionMode] (
    [sectModeID] Int NOT NULL,
    [description] VarChar(50) NOT NULL,
    [langResName] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tbSectionMode] PRIMARY KEY ([sectModeID])
);
GO

CREATE TABLE [dbo].[tbTowerSide] (
    [sideID] Int NOT NULL,
    [name] VarChar(50) NOT NULL,
    [langResName] VarChar(50) NULL,
    CONSTRAINT [PK_tbTowerSide] PRIMARY KEY ([sideID])
);
GO

CREATE TABLE [dbo].[tbCurveCommon] (
    [curveProfID] Int NOT NULL,
    [curveTypeID] Int NOT NULL,
    [valueReaded] Decimal(5,2) NOT NULL,
    [valueCurrent] Decimal(5,2) NULL,
    [calculated] TinyInt NULL,
    CONSTRAINT [PK_tbCurveCommon] PRIMARY KEY ([curveProfID], [curveTypeID], [valueReaded]),
    CONSTRAINT [FK_tbCurveCommon_tbCurveProfile] FOREIGN KEY ([curveProfID]) REFERENCES [dbo].[tbCurveProfile] ([curveProfID]),
    CONSTRAINT [FK_tbCurveCommon_tbCurveType] FOREIGN KEY ([curveTypeID]) REFERENCES [dbo].[tbCurveType] ([curveTypeID])
);
GO

CREATE TABLE [dbo].[tbEdition] (
    [editionCode] VarChar(5) NOT NULL,
    [pubCode] VarChar(5) NOT NULL,
    [description] VarChar(100) NOT NULL,
    [active] TinyInt NOT NULL,
    CONSTRAINT [PK_tbEdition] PRIMARY KEY ([editionCode], [pubCode]),
    CONSTRAINT [FK_tbEdition_tbPublications] FOREIGN KEY ([pubCode]) REFERENCES [dbo].[tbPublications] ([pubCode])
);
GO

CREATE TABLE [dbo].[tbFolders] (
    [folderID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [active] TinyInt NOT NULL,
    [lineID] Int NULL,
    [layout_order] Int NOT NULL,
    CONSTRAINT [PK_tbFolders] PRIMARY KEY ([folderID]),
    CONSTRAINT [FK_tbFolders_tbLines] FOREIGN KEY ([lineID]) REFERENCES [dbo].[tbLines] ([lineID])
);
GO

CREATE TABLE [dbo].[tbGroupsPermissions] (
    [permissionID] Int NOT NULL,
    [groupID] Int NOT NULL,
    CONSTRAINT [PK_tbGroupsPermissions] PRIMARY KEY ([permissionID], [groupID]),
    CONSTRAINT [FK_tbGroupsPermissions_tbGroups] FOREIGN KEY ([groupID]) REFERENCES [dbo].[tbGroups] ([groupID]),
    CONSTRAINT [FK_tbGroupsPermissions_tbPermissions] FOREIGN KEY ([permissionID]) REFERENCES [dbo].[tbPermissions] ([permissionID])
);
GO

CREATE TABLE [dbo].[tbScanFiles] (
    [fileID] BigInt NOT NULL IDENTITY,
    [name_source] VarChar(100) NOT NULL,
    [name_historic] VarChar(100) NULL,
    [read_date] DateTime NULL,
    [statusID] Int NULL,
    CONSTRAINT [PK_tbScanFiles] PRIMARY KEY ([fileID]),
    CONSTRAINT [FK_tbScanFiles_tbScanStatus] FOREIGN KEY ([statusID]) REFERENCES [dbo].[tbScanStatus] ([statusID])
);
GO

CREATE TABLE [dbo].[tbScanParser] (
    [orderPart] Int NOT NULL,
    [typeID] Int NOT NULL,
    [format] VarChar(50) NULL,
    [locked] TinyInt NOT NULL,
    CONSTRAINT [PK_tbScanParser] PRIMARY KEY ([orderPart]),
    CONSTRAINT [FK_tbScanParser_tbScanParserTypes] FOREIGN KEY ([typeID]) REFERENCES [dbo].[tbScanParserTypes] ([typeID])
);
GO

CREATE TABLE [dbo].[tbScanProfiles] (
    [profileID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [lineID] Int NOT NULL,
    [tiff_width_px] Int NOT NULL,
    [tiff_height_px] Int NOT NULL,
    [scan_ini_x_mm] Decimal(8,2) NOT NULL,
    [scan_ini_y_mm] Decimal(8,2) NOT NULL,
    [scan_width_mm] Decimal(8,2) NOT NULL,
    [scan_height_mm] Decimal(8,2) NOT NULL,
    [scan_number_strips] Int NOT NULL,
    [polarityID] Int NOT NULL,
    [mirror] SmallInt NOT NULL,
    [rotationID] Int NOT NULL,
    [active] SmallInt NOT NULL,
    CONSTRAINT [PK_tbScanProfiles] PRIMARY KEY ([profileID]),
    CONSTRAINT [FK_tbScanProfiles_tbLines] FOREIGN KEY ([lineID]) REFERENCES [dbo].[tbLines] ([lineID]),
    CONSTRAINT [FK_tbScanProfiles_tbScanPolarity] FOREIGN KEY ([polarityID]) REFERENCES [dbo].[tbScanPolarity] ([polarityID]),
    CONSTRAINT [FK_tbScanProfiles_tbScanRotation] FOREIGN KEY ([rotationID]) REFERENCES [dbo].[tbScanRotation] ([rotationID])
);
GO

CREATE TABLE [dbo].[tbTowers] (
    [towerID] Int NOT NULL IDENTITY,
    [name] VarChar(50) NOT NULL,
    [formerNum] Int NOT NULL,
    [sectionNum] Int NOT NULL,
    [inkZoneNum] Int NOT NULL,
    [inkZoneLenght] Decimal(8,2) NOT NULL,
    [active] TinyInt NOT NULL,
    [layout_order] Int NOT NULL,
    [lineID] Int NULL,
    CONSTRAINT [PK_tbTowers] PRIMARY KEY ([towerID]),
    CONSTRAINT [FK_tbTowers_tbLines] FOREIGN KEY ([lineID]) REFERENCES [dbo].[tbLines] ([lineID])
);
GO

CREATE TABLE [dbo].[tbUsers] (
    [userID] Int NOT NULL IDENTITY,
    [userName] VarChar(10) NULL,
    [password] VarChar(35) NULL,
    [name] VarChar(20) NULL,
    [groupID] Int NULL,
    [languageCod] VarChar(10) NULL,
    [active] TinyInt NULL,
    CONSTRAINT [PK_tbUsers] PRIMARY KEY ([userID]),
    CONSTRAINT [FK_tbUsers_tbGroups] FOREIGN KEY ([groupID]) REFERENCES [dbo].[tbGroups] ([groupID])
);
GO

CREATE TABLE [dbo].[tbFoldersTowers] (
    [folderID] Int NOT NULL,
    [towerID] Int NOT NULL,
    CONSTRAINT [PK_tbFoldersTowers] PRIMARY KEY ([folderID], [towerID]),
    CONSTRAINT [FK_tbFoldersTowers_tbFolders] FOREIGN KEY ([folderID]) REFERENCES [dbo].[tbFolders] ([folderID]),
    CONSTRAINT [FK_tbFoldersTowers_tbTowers] FOREIGN KEY ([towerID]) REFERENCES [dbo].[tbTowers] ([towerID])
);
GO

CREATE TABLE [dbo].[tbInkZone] (
    [towerID] Int NOT NULL,
    [sideID] Int NOT NULL,
    [colorID] Int NOT NULL,
    [inkZoneID] Int NOT NULL,
    [section] Int NOT NULL,
    CONSTRAINT [PK_tbInkZone] PRIMARY KEY ([towerID], [sideID], [inkZoneID], [colorID]),
    CONSTRAINT [FK_tbInkZone_tbColors] FOREIGN KEY ([colorID]) REFERENCES [dbo].[tbColors] ([colorID]),
    CONSTRAINT [FK_tbInkZone_tbTowerSide] FOREIGN KEY ([sideID]) REFERENCES [dbo].[tbTowerSide] ([sideID]),
    CONSTRAINT [FK_tbInkZone_tbTowers] FOREIGN KEY ([towerID]) REFERENCES [dbo].[tbTowers] ([towerID])
);
GO

CREATE TABLE [dbo].[tbJobs] (
    [jobID] Int NOT NULL IDENTITY,
    [statusID] Int NOT NULL,
    [date] DateTime NOT NULL,
    [pubCode] VarChar(5) NOT NULL,
    [editionCode] VarChar(5) NOT NULL,
    [subproduct] Int NOT NULL,
    [lineID] Int NULL,
    [folderID] Int NULL,
    [formatID] Int NULL,
    [pageNum] Int NULL,
    [curveProfID] Int NULL,
    [modeID] Int NULL,
    CONSTRAINT [PK_tbJobs] PRIMARY KEY ([jobID]),
    CONSTRAINT [FK_tbJobs_tbCurveProfile] FOREIGN KEY ([curveProfID]) REFERENCES [dbo].[tbCurveProfile] ([curveProfID]),
    CONSTRAINT [FK_tbJobs_tbEdition] FOREIGN KEY ([editionCode], [pubCode]) REFERENCES [dbo].[tbEdition] ([editionCode], [pubCode]),
    CONSTRAINT [FK_tbJobs_tbFolders] FOREIGN KEY ([folderID]) REFERENCES [dbo].[tbFolders] ([folderID]),
    CONSTRAINT [FK_tbJobs_tbJobsFormat] FOREIGN KEY ([formatID]) REFERENCES [dbo].[tbJobsFormat] ([formatID]),
    CONSTRAINT [FK_tbJobs_tbLines] FOREIGN KEY ([lineID]) REFERENCES [dbo].[tbLines] ([lineID]),
    CONSTRAINT [FK_tbJobs_tbJobsPrintModes] FOREIGN KEY ([modeID]) REFERENCES [dbo].[tbJobsPrintModes] ([modeID]),
    CONSTRAINT [FK_tbJobs_tbPublications] FOREIGN KEY ([pubCode]) REFERENCES [dbo].[tbPublications] ([pubCode]),
    CONSTRAINT [FK_tbJobs_tbJobsStatus] FOREIGN KEY ([statusID]) REFERENCES [dbo].[tbJobsStatus] ([statusID])
);
GO

CREATE TABLE [dbo].[tbScanResumes] (
    [fileID] BigInt NOT NULL,
    [profileID] Int NOT NULL,
    [thumb_name] VarChar(100) NULL,
    [data_resume] Binary(1000) NULL,
    [data_size] NChar(10) NULL,
    CONSTRAINT [PK_tbScanResumes] PRIMARY KEY ([fileID], [profileID]),
    CONSTRAINT [FK_tbScanResumes_tbScanFiles] FOREIGN KEY ([fileID]) REFERENCES [dbo].[tbScanFiles] ([fileID]),
    CONSTRAINT [FK_tbScanResumes_tbScanProfiles] FOREIGN KEY ([profileID]) REFERENCES [dbo].[tbScanProfiles] ([profileID])
);
GO

CREATE TABLE [dbo].[tbCurveCurrent] (
    [towerID] Int NOT NULL,
    [sideID] Int NOT NULL,
    [colorID] Int NOT NULL,
    [inkZoneID] Int NOT NULL,
    [curveProfID] Int NOT NULL,
    [valueReaded] Decimal(5,2) NOT NULL,
    [valueCurrent] Decimal(5,2) NULL,
    [modifyDate] DateTime NULL,
    CONSTRAINT [PK_tbCurveCurrent] PRIMARY KEY ([towerID], [sideID], [colorID], [inkZoneID], [curveProfID], [valueReaded]),
    CONSTRAINT [FK_tbCurveCurrent_tbColors] FOREIGN KEY ([colorID]) REFERENCES [dbo].[tbColors] ([colorID]),
    CONSTRAINT [FK_tbCurveCurrent_tbCurveProfile] FOREIGN KEY ([curveProfID]) REFERENCES [dbo].[tbCurveProfile] ([curveProfID]),
    CONSTRAINT [FK_tbCurveCurrent_tbTowerSide] FOREIGN KEY ([sideID]) REFERENCES [dbo].[tbTowerSide] ([sideID]),
    CONSTRAINT [FK_tbCurveCurrent_tbTowers] FOREIGN KEY ([towerID]) REFERENCES [dbo].[tbTowers] ([towerID]),
    CONSTRAINT [FK_tbCurveCurrent_tbInkZone] FOREIGN KEY ([towerID], [sideID], [inkZoneID], [colorID]) REFERENCES [dbo].[tbInkZone] ([towerID], [sideID], [inkZoneID], [colorID])
);
GO

CREATE TABLE [dbo].[tbJobInkZone] (
    [jobID] Int NOT NULL,
    [towerID] Int NOT NULL,
    [sideID] Int NOT NULL,
    [colorID] Int NOT NULL,
    [inkZoneID] Int NOT NULL,
    [inkZoneValueTypeID] Int NOT NULL,
    [value] Decimal(5,2) NOT NULL,
    CONSTRAINT [PK_tbJobInkZone] PRIMARY KEY ([jobID], [towerID], [sideID], [colorID], [inkZoneID], [inkZoneValueTypeID]),
    CONSTRAINT [FK_tbJobInkZone_tbInkZoneValueTypes] FOREIGN KEY ([inkZoneValueTypeID]) REFERENCES [dbo].[tbInkZoneValueTypes] ([inkZoneValueTypeID]),
    CONSTRAINT [FK_tbJobInkZone_tbJobs] FOREIGN KEY ([jobID]) REFERENCES [dbo].[tbJobs] ([jobID]),
    CONSTRAINT [FK_tbJobInkZone_tbInkZone] FOREIGN KEY ([towerID], [sideID], [inkZoneID], [colorID]) REFERENCES [dbo].[tbInkZone] ([towerID], [sideID], [inkZoneID], [colorID])
);
GO

CREATE TABLE [dbo].[tbJobPages] (
    [jobID] Int NOT NULL,
    [colorID] Int NOT NULL,
    [pageNum] Int NOT NULL,
    [coupleNum] Int NOT NULL,
    [fileNameEstimated] VarChar(100) NOT NULL,
    [pageOnFile] Int NOT NULL,
    [filePart] Int NOT NULL,
    [towerID] Int NOT NULL,
    [sideID] Int NOT NULL,
    [section] Int NOT NULL,
    [plate] Int NOT NULL,
    [pageStatusID] Int NOT NULL,
    [fileID] BigInt NULL,
    [scanProfileID] Int NULL,
    [date] DateTime NULL,
    [userID] Int NULL,
    CONSTRAINT [PK_tbJobPages] PRIMARY KEY ([jobID], [pageNum], [colorID]),
    CONSTRAINT [FK_tbJobPages_tbColors] FOREIGN KEY ([colorID]) REFERENCES [dbo].[tbColors] ([colorID]),
    CONSTRAINT [FK_tbJobPages_tbScanResumes] FOREIGN KEY ([fileID], [scanProfileID]) REFERENCES [dbo].[tbScanResumes] ([fileID], [profileID]),
    CONSTRAINT [FK_tbJobPages_tbJobs] FOREIGN KEY ([jobID]) REFERENCES [dbo].[tbJobs] ([jobID]),
    CONSTRAINT [FK_tbJobPages_tbJobPageStatus] FOREIGN KEY ([pageStatusID]) REFERENCES [dbo].[tbJobPageStatus] ([pageStatusID]),
    CONSTRAINT [FK_tbJobPages_tbTowerSide] FOREIGN KEY ([sideID]) REFERENCES [dbo].[tbTowerSide] ([sideID]),
    CONSTRAINT [FK_tbJobPages_tbTowers] FOREIGN KEY ([towerID]) REFERENCES [dbo].[tbTowers] ([towerID]),
    CONSTRAINT [FK_tbJobPages_tbUsers] FOREIGN KEY ([userID]) REFERENCES [dbo].[tbUsers] ([userID])
);
GO

CREATE TABLE [dbo].[tbJobsTowers] (
    [towerID] Int NOT NULL,
    [jobID] Int NOT NULL,
    [former] Int NOT NULL,
    CONSTRAINT [PK_tbJobsTowers] PRIMARY KEY ([towerID], [jobID]),
    CONSTRAINT [FK_tbJobsTowers_tbJobs] FOREIGN KEY ([jobID]) REFERENCES [dbo].[tbJobs] ([jobID]),
    CONSTRAINT [FK_tbJobsTowers_tbTowers] FOREIGN KEY ([towerID]) REFERENCES [dbo].[tbTowers] ([towerID])
);
GO

CREATE TABLE [dbo].[tbJobPageInkZone] (
    [jobID] Int NOT NULL,
    [pageNum] Int NOT NULL,
    [towerID] Int NOT NULL,
    [sideID] Int NOT NULL,
    [colorID] Int NOT NULL,
    [inkZoneID] Int NOT NULL,
    [valueScanned] Decimal(5,2) NOT NULL,
    CONSTRAINT [PK_tbJobPageInkZone] PRIMARY KEY ([jobID], [pageNum], [towerID], [sideID], [colorID], [inkZoneID]),
    CONSTRAINT [FK_tbJobPageInkZone_tbJobPages] FOREIGN KEY ([jobID], [pageNum], [colorID]) REFERENCES [dbo].[tbJobPages] ([jobID], [pageNum], [colorID]),
    CONSTRAINT [FK_tbJobPageInkZone_tbInkZone] FOREIGN KEY ([towerID], [sideID], [inkZoneID], [colorID]) REFERENCES [dbo].[tbInkZone] ([towerID], [sideID], [inkZoneID], [colorID])
);
GO

CREATE TABLE [dbo].[tbJobsTowSecs] (
    [towerID] Int NOT NULL,
    [jobID] Int NOT NULL,
    [sectNum] Int NOT NULL,
    [sectModeID] Int NOT NULL,
    CONSTRAINT [PK_tbJobsTowSecs] PRIMARY KEY ([towerID], [jobID], [sectNum]),
    CONSTRAINT [FK_tbJobsTowSecs_tbJobs] FOREIGN KEY ([jobID]) REFERENCES [dbo].[tbJobs] ([jobID]),
    CONSTRAINT [FK_tbJobsTowSecs_tbSectionMode] FOREIGN KEY ([sectModeID]) REFERENCES [dbo].[tbSectionMode] ([sectModeID]),
    CONSTRAINT [FK_tbJobsTowSecs_tbJobsTowers] FOREIGN KEY ([towerID], [jobID]) REFERENCES [dbo].[tbJobsTowers] ([towerID], [jobID])
);
GO

-- Lookup rows. Ids as App.xaml.cs's enums and the views use them; langResName names the
-- src/Resources/ResLang.resx key that shows each row.

-- App.TowerColor. code is the colour's letter in estimated file names; defaultCurrentValue is the
-- value a new job's ink zones start with (System parameters > Colors).
INSERT INTO [dbo].[tbColors] ([colorID], [name], [code], [defaultCurrentValue], [langResName]) VALUES
    (1, 'Cyan', 'C', 50.00, 'txtPm_Cyan'),
    (2, 'Magenta', 'M', 50.00, 'txtPm_Magenta'),
    (3, 'Yellow', 'Y', 50.00, 'txtPm_Yellow'),
    (4, 'Black', 'K', 50.00, 'txtPm_Black');
GO

-- App.TowerSide (1 is the side VcJobsModify calls "In").
INSERT INTO [dbo].[tbTowerSide] ([sideID], [name], [langResName]) VALUES
    (1, 'Front', 'txtPm_Front'),
    (2, 'Back', 'txtPm_Back');
GO

-- VcCurvesModify.CurveType / VcCurvesEdit.CurveType.
INSERT INTO [dbo].[tbCurveType] ([curveTypeID], [name], [langResName]) VALUES
    (1, 'Initial', 'txtCv_Initial'),
    (2, 'Upper', 'txtCv_UpperTolerance'),
    (3, 'Lower', 'txtCv_LowerTolerance');
GO

-- App.InkZoneValueType: 2 is the applied value, 3 the calculated one (VcJobsModify, VcJobsReports).
INSERT INTO [dbo].[tbInkZoneValueTypes] ([inkZoneValueTypeID], [name]) VALUES
    (1, 'Readed'),
    (2, 'Applied'),
    (3, 'Calculated');
GO

-- Job status as VcJobsModify's changeAccessForm and saveViewChanges use it (App.JobStatus ids).
INSERT INTO [dbo].[tbJobsStatus] ([statusID], [name], [description], [langResName]) VALUES
    (1, 'New', 'Draft: every field can be edited', 'txtJb_New'),
    (2, 'Confirmed', 'Publication, edition, date and subproduct checked against other jobs', 'txtJb_Confirmed'),
    (3, 'Printing', 'Pages created and monitored', 'txtJb_Printing'),
    (4, 'Canceled', 'Pages, towers and ink zones removed', 'txtJb_Canceled');
GO

-- App.JobPageStatus: 1 for new pages, 2 rejected, 3 scanned (VcJobsModify).
INSERT INTO [dbo].[tbJobPageStatus] ([pageStatusID], [name], [langResName]) VALUES
    (1, 'Missing', 'txtJb_Missing'),
    (2, 'Rejected', 'txtJb_Rejected'),
    (3, 'Scanned', 'txtJb_Scanned'),
    (4, 'Erroneous', 'txtJb_Erroneous');
GO

-- App.ScanStatus. A file whose job is cancelled goes back to 1 (VcJobsModify).
INSERT INTO [dbo].[tbScanStatus] ([statusID], [name], [description], [langResName]) VALUES
    (1, 'Valid', 'Valid file, free to be assigned to a job', 'txtJb_Valid'),
    (2, 'Not processed', 'Not processed yet', 'txtJb_NoProcess'),
    (3, 'Processed', 'Processed', 'txtJb_Processed'),
    (4, 'Not valid', 'Not valid', 'txtJb_NoValid'),
    (5, 'Process error', 'Error while processing', 'txtJb_ProcessError');
GO

-- App.SectionMode: front/back colour or black; 5 is a section not used.
INSERT INTO [dbo].[tbSectionMode] ([sectModeID], [description], [langResName]) VALUES
    (1, 'Color color', 'txtJb_ColorColor'),
    (2, 'Color black', 'txtJb_ColorBlack'),
    (3, 'Black color', 'txtJb_BlackColor'),
    (4, 'Black black', 'txtJb_BlackBlack'),
    (5, 'Not used', 'txtJb_NotUsed');
GO

-- App.PrintFormat.
INSERT INTO [dbo].[tbJobsFormat] ([formatID], [name], [langResName]) VALUES
    (1, 'Tabloid', 'txtJb_Tabloid'),
    (2, 'Broadsheet', 'txtJb_Broadsheet');
GO

-- App.PrintMode.
INSERT INTO [dbo].[tbJobsPrintModes] ([modeID], [name], [langResName]) VALUES
    (1, 'Acumulated', 'txtJb_Acumulated'),
    (2, 'Double production', 'txtJb_DoubleProd');
GO

-- App.ParserType.
INSERT INTO [dbo].[tbScanParserTypes] ([typeID], [name], [langResName]) VALUES
    (1, 'Constant', 'txtSp_TypeConstant'),
    (2, 'Date', 'txtSp_TypeDate'),
    (3, 'Publication', 'txtSp_TypePub'),
    (4, 'Edition', 'txtSp_TypeEdition'),
    (5, 'Subproduct', 'txtSp_TypeSubprod'),
    (6, 'First page', 'txtSp_TypeFirstPage'),
    (7, 'Color', 'txtSp_TypeColor'),
    (8, 'Padding', 'txtSp_TypePadding');
GO

-- App.Permissions, the five menus a group can be given (MainWindow, VcGroupModify).
INSERT INTO [dbo].[tbPermissions] ([permissionID], [name]) VALUES
    (1, 'Jobs'),
    (2, 'Curves'),
    (3, 'System parameters'),
    (4, 'Press machine'),
    (5, 'Users / Groups');
GO

-- Choices of the scanner (tiff) profiles: polarity and rotation.
INSERT INTO [dbo].[tbScanPolarity] ([polarityID], [name], [langResName]) VALUES
    (1, 'Positive', 'txtSp_Positive'),
    (2, 'Negative', 'txtSp_Negative');
GO

INSERT INTO [dbo].[tbScanRotation] ([rotationID], [name]) VALUES
    (1, '0'),
    (2, '90'),
    (3, '180'),
    (4, '270');
GO

-- Configuration, one row each, read with First(). serverIP is the server the program sends its UDP
-- messages to (a literal address: this machine until it is changed); the smb_ folders are where
-- the program puts and finds files (smb_input_folder ends with a separator); FirstSection and
-- FirstFormer say how sections and formers are numbered ('0', '1' or a first letter).
INSERT INTO [dbo].[tbMiscParams] ([smb_input_folder], [smb_thumb_folder], [smb_backup_folder], [serverIP], [serverPort], [FirstSection], [FirstFormer]) VALUES
    ('\\localhost\Preset3T\entry\', '\\localhost\Preset3T\thumb', '\\localhost\Preset3T\backup', '127.0.0.1', 7000, '1', '1');
GO

-- The scanning server's folders; wait_time in seconds.
INSERT INTO [dbo].[tbScanParams] ([folder_entry], [folder_tmp], [folder_bak], [folder_thumb], [wait_time], [generate_thumb], [maintain_historic]) VALUES
    ('C:\Preset3T\entry\', 'C:\Preset3T\tmp\', 'C:\Preset3T\backup\', 'C:\Preset3T\thumb\', 60, 1, 1);
GO

-- client is printed on the job reports.
INSERT INTO [dbo].[tbInfoProduct] ([version], [comments], [client]) VALUES
    (1.00, 'Preset3T', 'Print shop');
GO

-- File-name parser: orderPart runs 1..n, and the one First page part (type 6) holds the format of
-- the page number. VcJobsModify builds each page's estimated file name from these parts in order,
-- for example LV_20250115_ED_1_001C for publication LV, edition ED, subproduct 1, page 1, cyan
-- (the Padding type adds nothing to it). The First page and Color parts are locked.
INSERT INTO [dbo].[tbScanParser] ([orderPart], [typeID], [format], [locked]) VALUES
    (1, 3, NULL, 0),
    (2, 1, '_', 0),
    (3, 2, 'yyyyMMdd', 0),
    (4, 1, '_', 0),
    (5, 4, NULL, 0),
    (6, 1, '_', 0),
    (7, 5, '0', 0),
    (8, 1, '_', 0),
    (9, 6, '000', 1),
    (10, 7, NULL, 1);
GO

-- A first group with all five permissions and one active user in it, to log in with.
-- User admin, password admin (password holds Utils.md5 of it): change it after the first login.
SET IDENTITY_INSERT [dbo].[tbGroups] ON;
INSERT INTO [dbo].[tbGroups] ([groupID], [name], [active], [locked]) VALUES
    (1, 'Administrators', 1, 1);
SET IDENTITY_INSERT [dbo].[tbGroups] OFF;
GO

INSERT INTO [dbo].[tbGroupsPermissions] ([permissionID], [groupID]) VALUES
    (1, 1),
    (2, 1),
    (3, 1),
    (4, 1),
    (5, 1);
GO

SET IDENTITY_INSERT [dbo].[tbUsers] ON;
INSERT INTO [dbo].[tbUsers] ([userID], [userName], [password], [name], [groupID], [languageCod], [active]) VALUES
    (1, 'admin', '21232f297a57a5a743894a0e4a801fc3', 'Administrator', 1, 'en', 1);
SET IDENTITY_INSERT [dbo].[tbUsers] OFF;
GO
