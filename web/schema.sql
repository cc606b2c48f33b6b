-- The tables of the data stores on SQLite, written from the statements of the cursor helpers.
-- Each "-- database: <store>" line starts the tables of that data store's database.
-- database: Default
CREATE TABLE IF NOT EXISTS [Parametr] ([ParTabla] NCHAR(10) NOT NULL, [ParParamet] NCHAR(10) NOT NULL, [ParIndice] SMALLINT NOT NULL, [ParValorCa] NCHAR(100), [ParValorNu] DECIMAL(18,4), [ParBinario] BLOB, PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice]));
-- accounting entries (tasient4)
CREATE TABLE IF NOT EXISTS [Asiento] ([AsiId] INT NOT NULL, [AsiDesc] NCHAR(40), [AsiProvisi] NCHAR(1), PRIMARY KEY ([AsiId]));
CREATE TABLE IF NOT EXISTS [Asiento1] ([AsiId] INT NOT NULL, [AsiLin] SMALLINT NOT NULL, [AsiDH] NCHAR(1), [AsiApCC] NCHAR(1), [AsiMarA] NCHAR(1), [AsiMarB] NCHAR(1), [AsiDetalle] NCHAR(40), [AsiUltCorL] SMALLINT, [RubId] DECIMAL(15,0), [CCId] NCHAR(10), PRIMARY KEY ([AsiId], [AsiLin]));
CREATE TABLE IF NOT EXISTS [Asient4] ([AsiId] INT NOT NULL, [AsiLin] SMALLINT NOT NULL, [AsiCorLin] SMALLINT NOT NULL, [AsiCalculo] NCHAR(1), [AsiConGrup] NCHAR(3), [AsiMult] DECIMAL(13,7), [AsiDiv] DECIMAL(13,7), [ConId] SMALLINT, PRIMARY KEY ([AsiId], [AsiLin], [AsiCorLin]));
CREATE TABLE IF NOT EXISTS [Rubros] ([RubId] DECIMAL(15,0) NOT NULL, [RubDesc] NCHAR(40), [RubMon] SMALLINT, [RubIdExt] NCHAR(20), PRIMARY KEY ([RubId]));
CREATE TABLE IF NOT EXISTS [CentroCosto] ([CCId] NCHAR(10) NOT NULL, [CCDesc] NCHAR(40), PRIMARY KEY ([CCId]));
CREATE TABLE IF NOT EXISTS [Conceptos] ([ConId] SMALLINT NOT NULL, [ConDesc] NCHAR(30), PRIMARY KEY ([ConId]));
-- database: Master
-- database: TELLAVIO_MASTER
