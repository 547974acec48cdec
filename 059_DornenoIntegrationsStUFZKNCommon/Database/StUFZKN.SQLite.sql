-- The StUF-ZKN integration database (SQLite) as DBUtility reads and writes it: every row carries its instance.
CREATE TABLE IF NOT EXISTS Event (Identifier TEXT, EventType TEXT, ItemType TEXT, Message TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS CaseStatus (SystemId TEXT, CaseId TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS CaseStatusTrack (CaseId TEXT, StatusDescription TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS CaseDetails (Id TEXT, Status TEXT, StatusModifiedTimestamp TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS LockStatus (CaseId TEXT, IsLocked TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS DocumentStatus (DocumentId TEXT, SystemId TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS DocumentLockStatus (DocumentId TEXT, IsLocked TEXT, InstanceId TEXT);
CREATE TABLE IF NOT EXISTS CheckedOutDocument (CheckedOutId TEXT, ExternalId TEXT, SystemId TEXT, InstanceId TEXT);
