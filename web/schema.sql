-- The tables of the data stores on SQLite, written from the statements of the cursor helpers.
-- Each "-- database: <store>" line starts the tables of that data store's database.
-- database: Default
CREATE TABLE IF NOT EXISTS [Parametr] ([ParTabla] NCHAR(10) NOT NULL, [ParParamet] NCHAR(10) NOT NULL, [ParIndice] SMALLINT NOT NULL, [ParValorCa] NCHAR(100), [ParValorNu] DECIMAL(18,4), [ParBinario] BLOB, PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice]));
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
-- database: Master
-- database: TELLAVIO_MASTER
