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
