-- The tables of the data stores on SQLite, written from the statements of the cursor helpers.
-- Each "-- database: <store>" line starts the tables of that data store's database.
-- database: Default
CREATE TABLE IF NOT EXISTS [Parametr] ([ParTabla] NCHAR(10) NOT NULL, [ParParamet] NCHAR(10) NOT NULL, [ParIndice] SMALLINT NOT NULL, [ParValorCa] NCHAR(100), [ParValorNu] DECIMAL(18,4), [ParBinario] BLOB, PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice]));
-- business components: training plan header, lines, courses, employee training, mail records
CREATE TABLE IF NOT EXISTS [CapaCab] ([CapaCabId] DECIMAL(10) NOT NULL PRIMARY KEY, [CapaCabNom] NCHAR(100) NOT NULL, [CapaFecIni] DATE, [CapaFecFin] DATE, [CapaFecMax] DATE, [CabOrigen] NVARCHAR(3), [CabFecCreacion] DATETIME, [CabFecUltModif] DATETIME);
CREATE TABLE IF NOT EXISTS [CapaLin] ([CapaCabId] DECIMAL(10) NOT NULL, [CapaLinId] DECIMAL(10) NOT NULL, [CurId] DECIMAL(10) NOT NULL, PRIMARY KEY ([CapaCabId], [CapaLinId]));
CREATE TABLE IF NOT EXISTS [CapaCurs] ([CurId] DECIMAL(15) NOT NULL PRIMARY KEY, [CurNom] NVARCHAR(100) NOT NULL, [CurObjetivo] NVARCHAR(30), [CurTemas] NVARCHAR(2048), [CurInterno] BIT NOT NULL, [CurModalidad] NCHAR(6) NOT NULL, [CurModalid] NCHAR(6) GENERATED ALWAYS AS ([CurModalidad]) VIRTUAL, [CurChoraria] INT, [CurValor] DECIMAL(9,2), [CurAnotacion] SMALLINT, [CurOrigen] NVARCHAR(3), [CurFecCreado] DATETIME, [CurFecUltModificado] DATETIME);
CREATE TABLE IF NOT EXISTS [EdFunCap] ([FunId] INT NOT NULL, [CapaCabId] DECIMAL(10) NOT NULL, [CapaLinId] DECIMAL(10) NOT NULL, PRIMARY KEY ([FunId], [CapaCabId], [CapaLinId]));
CREATE TABLE IF NOT EXISTS [EnvCorreo] ([ECoId] INTEGER PRIMARY KEY AUTOINCREMENT, [ECoFec] DATETIME NOT NULL, [ECoAsunto] NVARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS [EnvCorr1] ([ECoId] INT NOT NULL, [ECoId1] SMALLINT NOT NULL, [ECoFec1] DATETIME NOT NULL, [ECoCorreoDest] NVARCHAR(100) NOT NULL, [ECoNombreDest] NVARCHAR(100) NOT NULL, [ECoCuerpo] NVARCHAR(2048) NOT NULL, [ECoEstado] SMALLINT NOT NULL, [ECoTextAux] NVARCHAR(200) NOT NULL, PRIMARY KEY ([ECoId], [ECoId1]));
-- query info, uploads, REST status service
CREATE TABLE IF NOT EXISTS [CAMPANIAS] ([CamId] SMALLINT NOT NULL, [CamTipo] NCHAR(1), [CamPLEdici] NCHAR(20), PRIMARY KEY ([CamId]));
-- payroll
CREATE TABLE IF NOT EXISTS [Configur] ([CfId] SMALLINT NOT NULL PRIMARY KEY, [CfEmpresa] NCHAR(50), [CfRUC] NCHAR(14));
CREATE TABLE IF NOT EXISTS [Funciona] ([FunId] INT NOT NULL PRIMARY KEY, [FunApeNom] NCHAR(35), [FunNomApe] NCHAR(35), [FunDocumNr] NCHAR(15), [CobId] SMALLINT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS [Concept] ([ConId] SMALLINT NOT NULL PRIMARY KEY, [ConDesc] NCHAR(30), [ConClase] NCHAR(1));
CREATE TABLE IF NOT EXISTS [Aportes] ([ConId] SMALLINT NOT NULL, [AporId] SMALLINT NOT NULL, [AporConId] SMALLINT NOT NULL, [AporPorGra] DECIMAL(7,4), PRIMARY KEY ([ConId], [AporId]));
CREATE TABLE IF NOT EXISTS [TipLiqui] ([TLId] NCHAR(1) NOT NULL PRIMARY KEY, [TLDesc] NCHAR(20), [TLAdelanto] NCHAR(1));
CREATE TABLE IF NOT EXISTS [HisLiq] ([HLCorLiq] INT NOT NULL PRIMARY KEY, [HLFch] DATE NOT NULL, [HLTLId] NCHAR(1) NOT NULL, [HLDesc] NCHAR(40) NOT NULL);
CREATE TABLE IF NOT EXISTS [HisLiqFun] ([HLFCorLiq] INT NOT NULL, [FunId] INT NOT NULL, [HLFRecElec] NVARCHAR(1024), PRIMARY KEY ([HLFCorLiq], [FunId]));
CREATE TABLE IF NOT EXISTS [Historia] ([FunId] INT NOT NULL, [HCorLiq] INT NOT NULL, [HCorLin] SMALLINT NOT NULL, [TLId] NCHAR(1) NOT NULL, [HPLFch] DATE NOT NULL, [HConId] SMALLINT NOT NULL, [HMovImp] DECIMAL(14,2) NOT NULL, [HMovImpGrI] DECIMAL(14,2) NOT NULL DEFAULT 0, PRIMARY KEY ([FunId], [HCorLiq], [HCorLin]));
CREATE TABLE IF NOT EXISTS [Auditori] ([AudCorrela] DECIMAL(18,0) NOT NULL, [AudLinea] SMALLINT NOT NULL, [AudFecha] DATE, [AudHora] NVARCHAR(8), [UsuNombre] NVARCHAR(20), [TarCodigo] SMALLINT, [AudDescrip] NVARCHAR(200), [AudFunId] INT, PRIMARY KEY ([AudCorrela], [AudLinea]));
CREATE TABLE IF NOT EXISTS [TipoLice] ([TLicId] NCHAR(8) NOT NULL PRIMARY KEY, [TLicDes] NCHAR(30), [TLicTipo] NCHAR(1));
CREATE TABLE IF NOT EXISTS [PlanLice] ([PLiCorrel] DECIMAL(10,0) NOT NULL PRIMARY KEY, [FunId] INT, [FunAL] SMALLINT, [TLicId] NCHAR(8), [PLiFecInic] DATE, [PLiFecFin] DATE, [PLiDias] SMALLINT, [PLiEstado] NCHAR(2), [PLiAceptad] NCHAR(1), [PLiAnioGoz] SMALLINT);
-- accounting entries (tasient4)
CREATE TABLE IF NOT EXISTS [Asiento] ([AsiId] INT NOT NULL, [AsiDesc] NCHAR(40), [AsiProvisi] NCHAR(1), PRIMARY KEY ([AsiId]));
CREATE TABLE IF NOT EXISTS [Asiento1] ([AsiId] INT NOT NULL, [AsiLin] SMALLINT NOT NULL, [AsiDH] NCHAR(1), [AsiApCC] NCHAR(1), [AsiMarA] NCHAR(1), [AsiMarB] NCHAR(1), [AsiDetalle] NCHAR(40), [AsiUltCorL] SMALLINT, [RubId] DECIMAL(15,0), [CCId] NCHAR(10), PRIMARY KEY ([AsiId], [AsiLin]));
CREATE TABLE IF NOT EXISTS [Asient4] ([AsiId] INT NOT NULL, [AsiLin] SMALLINT NOT NULL, [AsiCorLin] SMALLINT NOT NULL, [AsiCalculo] NCHAR(1), [AsiConGrup] NCHAR(3), [AsiMult] DECIMAL(13,7), [AsiDiv] DECIMAL(13,7), [ConId] SMALLINT, PRIMARY KEY ([AsiId], [AsiLin], [AsiCorLin]));
CREATE TABLE IF NOT EXISTS [Rubros] ([RubId] DECIMAL(15,0) NOT NULL, [RubDesc] NCHAR(40), [RubMon] SMALLINT, [RubIdExt] NCHAR(20), PRIMARY KEY ([RubId]));
CREATE TABLE IF NOT EXISTS [CentroCosto] ([CCId] NCHAR(10) NOT NULL, [CCDesc] NCHAR(40), PRIMARY KEY ([CCId]));
-- database: Master
-- database: TELLAVIO_MASTER
