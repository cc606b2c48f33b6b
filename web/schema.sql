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
-- leave plan
CREATE TABLE IF NOT EXISTS [PlanLice] ([PLiCorrel] BIGINT NOT NULL PRIMARY KEY, [FunId] INT, [FunAL] SMALLINT, [TLicId] NCHAR(8), [PLiDias] INT, [PLiFecInic] DATE, [PLiFecFin] DATE, [PLiFecRein] DATE, [PLiEstado] NCHAR(2), [PLiAceptad] NCHAR(1), [PLiObsFun] NVARCHAR(200), [PLiObsSupe] NVARCHAR(200), [PLiFecModi] DATETIME, [PLiAnioGoz] SMALLINT, [PLiCantDia] SMALLINT);
CREATE TABLE IF NOT EXISTS [TipoLice] ([TLicId] NCHAR(8) NOT NULL PRIMARY KEY, [TLicDes] NCHAR(30), [TLicTipo] NCHAR(2), [TLicPermSu] NCHAR(1), [TLicReqAce] NCHAR(1), [TLicCantMa] SMALLINT, [TLicAbrevi] NCHAR(5), [TLicCantDi] BIT, [TLicHMId] SMALLINT);
CREATE TABLE IF NOT EXISTS [Funciona] ([FunId] INT NOT NULL PRIMARY KEY, [FunApeNom] NCHAR(35), [FunNomApe] NCHAR(35), [FunActEgr] NCHAR(1), [FunEmail] NVARCHAR(200));
CREATE TABLE IF NOT EXISTS [CargosFu] ([FunId] INT NOT NULL, [FunAL] SMALLINT NOT NULL, [FunHLTipRe] SMALLINT, [CalFerId] NCHAR(1), [FunFecIngr] DATE, [FunFecBaja] DATE, [DiLId] SMALLINT, [FunHrsDiar] DECIMAL(5,2), [FunMenJor] NCHAR(1), [FunDiasTra] SMALLINT, [FunFecReco] DATE, PRIMARY KEY ([FunId], [FunAL]));
CREATE TABLE IF NOT EXISTS [CalFer] ([CalFerId] NCHAR(1) NOT NULL PRIMARY KEY, [CalFerDsc] NCHAR(30), [CalFerSemI] NCHAR(1), [CalFerDomN] BIT);
CREATE TABLE IF NOT EXISTS [Supervis] ([SupFunId] INT NOT NULL, [SupFunAId] SMALLINT NOT NULL, [SupA] NCHAR(40) NOT NULL, PRIMARY KEY ([SupFunId], [SupFunAId], [SupA]));
CREATE TABLE IF NOT EXISTS [FunAtrib] ([FunAId] SMALLINT NOT NULL PRIMARY KEY, [FunADescri] NCHAR(50));
CREATE TABLE IF NOT EXISTS [FunAtrVa] ([FunId] INT NOT NULL, [FunAL] SMALLINT NOT NULL, [FunAId] SMALLINT NOT NULL, [FunAValF] DATE, [FunAValN] DECIMAL(15,4), [FunAValor] NCHAR(40), PRIMARY KEY ([FunId], [FunAL], [FunAId]));
CREATE TABLE IF NOT EXISTS [Auditori] ([AudCorrela] DECIMAL(18,0) NOT NULL, [AudLinea] SMALLINT NOT NULL, [AudFecha] DATE, [AudHora] NCHAR(8), [UsuNombre] NCHAR(20), [TarCodigo] SMALLINT, [AudDescrip] NVARCHAR(200), [AudFunId] INT, PRIMARY KEY ([AudCorrela], [AudLinea]));
CREATE TABLE IF NOT EXISTS [HorMarca] ([HMId] SMALLINT NOT NULL PRIMARY KEY, [HMDesc] NCHAR(20), [HMHsExtras] DECIMAL(5,2), [HMHIng1] DECIMAL(5,2), [HMHSal1] DECIMAL(5,2), [HMHIng2] DECIMAL(5,2), [HMHSal2] DECIMAL(5,2));
CREATE TABLE IF NOT EXISTS [FunHorar] ([FunId] INT NOT NULL, [FHoDia] SMALLINT NOT NULL, [FHoNroJorn] SMALLINT NOT NULL, [HMId] SMALLINT, PRIMARY KEY ([FunId], [FHoDia], [FHoNroJorn]));
CREATE TABLE IF NOT EXISTS [Cronogra] ([CroFecha] DATE NOT NULL, [CroFunId] INT NOT NULL, [CroNroJorn] SMALLINT NOT NULL, [CroGHId] NVARCHAR(10) NOT NULL, [HMId] SMALLINT, [CroHsExtra] DECIMAL(5,2), [CroHIng1] DECIMAL(5,2), [CroHSal1] DECIMAL(5,2), [CroHIng2] DECIMAL(5,2), [CroHSal2] DECIMAL(5,2), [CroPLiCorr] DECIMAL(10,0), PRIMARY KEY ([CroFecha], [CroFunId], [CroNroJorn], [CroGHId]));
-- database: Master
-- database: TELLAVIO_MASTER
