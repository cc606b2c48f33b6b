-- The tables of the data stores on SQLite, written from the statements of the cursor helpers.
-- Each "-- database: <store>" line starts the tables of that data store's database.
-- database: Default
CREATE TABLE IF NOT EXISTS [Parametr] ([ParTabla] NCHAR(10) NOT NULL, [ParParamet] NCHAR(10) NOT NULL, [ParIndice] SMALLINT NOT NULL, [ParValorCa] NCHAR(100), [ParValorNu] DECIMAL(18,4), [ParBinario] BLOB, PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice]));
-- query info, uploads, REST status service
CREATE TABLE IF NOT EXISTS [CAMPANIAS] ([CamId] SMALLINT NOT NULL, [CamTipo] NCHAR(1), [CamPLEdici] NCHAR(20), PRIMARY KEY ([CamId]));
-- database: Master
-- database: TELLAVIO_MASTER
