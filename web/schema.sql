-- The tables of the data stores on SQLite, written from the statements of the cursor helpers.
-- Each "-- database: <store>" line starts the tables of that data store's database.
-- database: Default
CREATE TABLE IF NOT EXISTS [Parametr] ([ParTabla] NCHAR(10) NOT NULL, [ParParamet] NCHAR(10) NOT NULL, [ParIndice] SMALLINT NOT NULL, [ParValorCa] NCHAR(100), [ParValorNu] DECIMAL(18,4), [ParBinario] BLOB, PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice]));
-- business components: training plan header, lines, courses, employee training, mail records
CREATE TABLE IF NOT EXISTS [CapaCab] ([CapaCabId] DECIMAL(10) NOT NULL PRIMARY KEY, [CapaCabNom] NCHAR(100) NOT NULL, [CapaFecIni] DATE, [CapaFecFin] DATE, [CapaFecMax] DATE, [CabOrigen] NVARCHAR(3), [CabFecCreacion] DATETIME, [CabFecUltModif] DATETIME);
CREATE TABLE IF NOT EXISTS [CapaLin] ([CapaCabId] DECIMAL(10) NOT NULL, [CapaLinId] DECIMAL(10) NOT NULL, [CurId] DECIMAL(10) NOT NULL, PRIMARY KEY ([CapaCabId], [CapaLinId]));
CREATE TABLE IF NOT EXISTS [CapaCurs] ([CurId] DECIMAL(15) NOT NULL PRIMARY KEY, [CurNom] NVARCHAR(100) NOT NULL, [CurObjetivo] NVARCHAR(30), [CurTemas] NVARCHAR(2048), [CurInterno] BIT NOT NULL, [CurModalidad] NCHAR(6) NOT NULL, [CurModalid] NCHAR(6) GENERATED ALWAYS AS ([CurModalidad]) VIRTUAL, [CurChoraria] INT, [CurValor] DECIMAL(9,2), [CurAnotacion] SMALLINT, [CurOrigen] NVARCHAR(3), [CurFecCreado] DATETIME, [CurFecUltModificado] DATETIME);
CREATE TABLE IF NOT EXISTS [EdFunCap] ([FunId] INT NOT NULL, [CapaCabId] DECIMAL(10) NOT NULL, [CapaLinId] DECIMAL(10) NOT NULL, PRIMARY KEY ([FunId], [CapaCabId], [CapaLinId]));
CREATE TABLE IF NOT EXISTS [Funciona] ([FunId] INT NOT NULL PRIMARY KEY);
CREATE TABLE IF NOT EXISTS [EnvCorreo] ([ECoId] INTEGER PRIMARY KEY AUTOINCREMENT, [ECoFec] DATETIME NOT NULL, [ECoAsunto] NVARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS [EnvCorr1] ([ECoId] INT NOT NULL, [ECoId1] SMALLINT NOT NULL, [ECoFec1] DATETIME NOT NULL, [ECoCorreoDest] NVARCHAR(100) NOT NULL, [ECoNombreDest] NVARCHAR(100) NOT NULL, [ECoCuerpo] NVARCHAR(2048) NOT NULL, [ECoEstado] SMALLINT NOT NULL, [ECoTextAux] NVARCHAR(200) NOT NULL, PRIMARY KEY ([ECoId], [ECoId1]));
-- query info, uploads, REST status service
CREATE TABLE IF NOT EXISTS [CAMPANIAS] ([CamId] SMALLINT NOT NULL, [CamTipo] NCHAR(1), [CamPLEdici] NCHAR(20), PRIMARY KEY ([CamId]));
-- database: Master
-- database: TELLAVIO_MASTER
