-- Schema for the SQL Server stand-in: the tables of one company, DEMO, with just the columns that
-- the program's SQL uses. Dates are written as 'yyyy-MM-dd'.
CREATE TABLE [DEMO$Item] ([No_] TEXT PRIMARY KEY, [Brand] TEXT, [Category] TEXT, [Item Type] TEXT, [Unit Price] DECIMAL);
CREATE TABLE [DEMO$Location$e760f782-6e13-4b73-8ca5-e7661303279a] ([Code] TEXT PRIMARY KEY, [Channel Type] INTEGER);
CREATE TABLE [DEMO$Item Ledger Entry] ([Item No_] TEXT, [Variant Code] TEXT, [Location Code] TEXT, [Posting Date] DATE, [Quantity] DECIMAL);
CREATE TABLE [DEMO$Sales Line] ([No_] TEXT, [Variant Code] TEXT, [Location Code] TEXT, [Shipment Date] DATE, [Outstanding Quantity] DECIMAL);
CREATE TABLE [DEMO$Replenishment Pattern Item] ([Item No] TEXT, [Location Code] TEXT,
  [Pat1] INTEGER, [Pat2] INTEGER, [Pat3] INTEGER, [Pat4] INTEGER, [Pat5] INTEGER, [Pat6] INTEGER, [Pat7] INTEGER,
  PRIMARY KEY ([Item No], [Location Code]));
CREATE TABLE [DEMO$Replenishment Buffer] ([Item No_] TEXT, [Location Code] TEXT, [Repl_ Souurce] TEXT,
  [Variant 1] TEXT, [WH 1] INTEGER, [RO 1] INTEGER, [Variant 2] TEXT, [WH 2] INTEGER, [RO 2] INTEGER,
  [Variant 3] TEXT, [WH 3] INTEGER, [RO 3] INTEGER, [Variant 4] TEXT, [WH 4] INTEGER, [RO 4] INTEGER,
  [Variant 5] TEXT, [WH 5] INTEGER, [RO 5] INTEGER, [Variant 6] TEXT, [WH 6] INTEGER, [RO 6] INTEGER,
  [Variant 7] TEXT, [WH 7] INTEGER, [RO 7] INTEGER,
  PRIMARY KEY ([Item No_], [Location Code], [Repl_ Souurce]));
