-- The StUF-LVO integration database (SQLite): the cases whose link to the portal application
-- has been sent (DBUtility.IsCaseProcessed / SetCaseProcessed).
CREATE TABLE IF NOT EXISTS ProcessedCases (
    OLONumber TEXT NOT NULL,
    TimeStamp TEXT
);
