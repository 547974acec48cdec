-- The integration admin database's log tables that the DSO service writes (SQLite): the message
-- log of each request with its details (EF Core's ServiceContext), and the application log
-- (ApplicationLogTraceListener, in ApplicationLog.s3db beside it).
CREATE TABLE IF NOT EXISTS MessageLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SessionId TEXT,
    ModuleId TEXT,
    TimeStamp TEXT,
    InstanceId TEXT,
    Status INTEGER,
    ResponseTimeStamp TEXT,
    Operation TEXT,
    RequestPath TEXT,
    ResponsePath TEXT
);
CREATE TABLE IF NOT EXISTS MessageLogDetail (
    MessageLogId INTEGER PRIMARY KEY,
    StUFMessageType TEXT,
    SenderApplication TEXT,
    SenderOrganization TEXT,
    ReceiverApplication TEXT,
    ReceiverOrganization TEXT,
    UniqueId1 TEXT,
    UniqueId2 TEXT
);
CREATE TABLE IF NOT EXISTS ApplicationLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Timestamp TEXT,
    Level TEXT,
    Logger TEXT,
    Message TEXT,
    Source TEXT,
    SessionId TEXT,
    InstanceId TEXT,
    ThreadName TEXT
);
-- The admin's settings, installed integrations and their modules (the integration admin's
-- services and background service, 021 and 016, through 014's EF6 contexts).
CREATE TABLE IF NOT EXISTS GlobalVar (
    sessionVariable TEXT PRIMARY KEY,
    SessionValue TEXT
);
CREATE TABLE IF NOT EXISTS Integration (
    GUID TEXT PRIMARY KEY,
    IntegrationId TEXT,
    Name TEXT,
    Version TEXT,
    InstanceName TEXT,
    InstallPath TEXT,
    PackagePath TEXT,
    MetadataXml TEXT,
    IsDeleted TEXT
);
CREATE TABLE IF NOT EXISTS Module (
    ShortName TEXT PRIMARY KEY,
    Name TEXT,
    ProductId TEXT,
    IsServer INTEGER,
    MessageLogPath TEXT
);
-- The progress of the admin's jobs and their audit, the products offered for installation, the
-- message contents and the parent/child relations of message sessions, and the citizens and
-- companies listed for a clean-up (014's IntegrationEntities; the entities in 586 and 484).
CREATE TABLE IF NOT EXISTS Progress (
    ID TEXT PRIMARY KEY,
    ProcessId TEXT,
    ProgressPercentage INTEGER,
    Message TEXT,
    timestamp TEXT,
    Status TEXT,
    Remark TEXT
);
CREATE TABLE IF NOT EXISTS IntegrationAudit (
    ProcessId TEXT PRIMARY KEY,
    Action TEXT,
    Status TEXT,
    Timestamp TEXT,
    Remark TEXT
);
CREATE TABLE IF NOT EXISTS Product (
    ProductID TEXT PRIMARY KEY,
    Name TEXT,
    FTPPath TEXT
);
CREATE TABLE IF NOT EXISTS MessageContent (
    Id INTEGER PRIMARY KEY AUTOINCREMENT
);
CREATE TABLE IF NOT EXISTS MessageLogRel (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ParentSessionID TEXT,
    ChildSessionID TEXT
);
CREATE TABLE IF NOT EXISTS ItemCleanUp (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    "Key" TEXT,
    DornenoUniqueId TEXT,
    Identifier TEXT,
    Name TEXT,
    Status TEXT,
    EntityType INTEGER
);
