/*
 * Periodically exports stored mail items, together with the document, case and type data they
 * belong to, as XML batch files in the configured mail data directory. The scheduler calls
 * Initialize once and then Work on each interval. Work checks the schedule, builds an empty table
 * layout, streams matching mail blobs from the database, fills one row per mail through the
 * ProcessMLDataFromItem overloads, and writes a file every thousand rows. It then dumps lookup
 * tables and per-type field information to a tabledata subdirectory. Extraction and upload dates
 * are cached in fields and persisted to the application configuration, and they drive which
 * records are selected and when each step runs again.
 */
namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
   using System;
   using System.Collections.Specialized;
   using System.Data;
   using System.Diagnostics;
   using System.IO;
   using System.Linq;
   using System.Text;
   using Dorneno.DornenoApp;
   using Dorneno.EvdaBex;
   using Dorneno.GaltaNia;
   using Newtonsoft.Json.Linq;
   using GaltaNia = Dorneno.GaltaNia;

   /// <summary>
   /// Counters and dates live on the instance, so the figures shown in ProcessData add up over
   /// every run of the same object.
   /// </summary>
   public class MailExtractor : DornenoContinuousBackgroundProcess
   {
      /// <summary>
      /// Captured before extraction begins and stored as the new extraction date only after a run
      /// without failure.
      /// </summary>
      private DateTime m_dtSessionStart = DateTime.MinValue;
      /// <summary>
      /// Matches the five attachmentN.name and attachmentN.content column pairs built in
      /// BuildTargetDataSet.
      /// </summary>
      private const int MAXATTACHMENTSTOINCLUDE = 5;
      /// <summary>
      /// DateTime.MinValue means the value has not been loaded from configuration yet, and the
      /// property getter uses that to load it lazily.
      /// </summary>
      private DateTime m_dtLastMailExtractionDate = DateTime.MinValue;
      /// <summary>
      /// Set by OnServiceStop and checked before each extraction stage. A stage that is already
      /// running finishes its loop.
      /// </summary>
      private bool m_bShouldStop = false;
      /// <summary>
      /// Static, so the guard is shared by every MailExtractor in the process, not just by this
      /// instance.
      /// </summary>
      private static bool m_bInstanceRunning = false;
      private DateTime m_dtLastPredictionApiPerformanceUpdateDate = DateTime.MinValue;
      /// <summary>
      /// Reused by ProcessData and cleared and refilled on each read.
      /// </summary>
      System.Collections.Generic.SortedDictionary<string, string> m_sdProcessData = null;
      /// <summary>
      /// Row count at which the current batch is written to its own file and the table is emptied.
      /// </summary>
      private const int BATCHSIZE = 1000;
      /// <summary>
      /// Rebuilt by BuildTargetDataSet at the start of every extraction run, so configuration
      /// changes to item fields show up as columns on the next run.
      /// </summary>
      private DataSet m_dsTargetDataSet;

      /// <summary>
      /// Cumulative for the life of the object. None of these counters is ever reset.
      /// </summary>
      private int m_iTotalExtractedTables = 0;
      private int m_iTotalMailsExtracted = 0;
      private int m_iTotalItemsProcessed = 0;
      private int m_iTotalExtractionFilesCreated = 0;
      /// <summary>
      /// Set by ExtractMailData, FetchBlobRecords returning null, or a failed file write. While it
      /// is true, Work keeps the old extraction date so the same mails are selected again.
      /// </summary>
      private bool m_bMailExtractionFailed = false;

      /// <summary>
      /// When the service is shared online or the classifier is disabled, CanAddService is set to
      /// false and the interval is left unchanged.
      /// </summary>
      public override void Initialize()
      {
         try
         {
            // Unless enabled, server is not licensed or Dorneno online do not activate service
            if (this.SharedDornenoOnlineService || !this.Application.Config.JOINNowClassifierEnabled)
            {
               Trace.WriteLine("Mail extractor for predictions can not be used as it is not enabled or licensed or with dorneno online, Predictions api is not available.");
               this.CanAddService = false;
               return;
            }

            // run mail extraction every 15 minutes.
            this.Interval = 15.0;
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// The order matters: the extraction date is advanced between mail extraction and table
      /// extraction, and the performance upload is checked even when the mail schedule is not due.
      /// </summary>
      public override void Work()
      {
         bool bOwnsGuard = false;
         try
         {
            // If an earlier run is still busy, this call returns at once. bOwnsGuard stays false,
            // so the finally block leaves the other run's flag alone.
            if (m_bInstanceRunning)
            {
               Trace.WriteLine("Mail extractor is already running, not starting another instance");
               return;
            }

            m_bInstanceRunning = true;
            bOwnsGuard = true;

           
            // Taking the start time before the query means mails created while this run is busy
            // are selected next time. For example, if a run starts at 10:00 and takes 20 minutes,
            // an item created at 10:05 has ITEM_CREATED >= 10:00 and is picked up by the following
            // run.
            m_dtSessionStart = DateTime.Now;
            if(ShouldDoMailExtraction(DateTime.Now))
            {
               DornenoBackgroundProcess.WriteToProfiler("Mail extraction started", "Work");
               if (!this.m_bShouldStop)
               {
                  // A fresh data set is built per run, so rows left over from an earlier run are
                  // never written again.
                  this.m_dsTargetDataSet = this.BuildTargetDataSet();
                  this.ExtractMailData();
                  this.StatusText = "Mail extraction completed";
                  // ExtractMailData swallows its own exceptions and records a failure instead.
                  // A failed extraction keeps the date, so the mails are selected again.
                  if (!this.m_bMailExtractionFailed)
                  {
                     this.LastMailExtractionDate = this.m_dtSessionStart;
                  }

                  // Table extraction runs even when mail extraction failed, because it does not
                  // depend on the mail rows.
                  this.StatusText = "Table extraction started";
                  this.ExtractTableData();
                  this.StatusText = "Table extraction completed";
               }
               DornenoBackgroundProcess.WriteToProfiler("Email extraction completed", "Work");
            }
            else
            {
               DornenoBackgroundProcess.WriteToProfiler("Mail extraction schedule is not yet reached", "Work");
            }

            if(ShouldUploadPredictionApiPerformanceData(DateTime.Now))
            {
               UploadPredictionApiPerformanceData();
            }
            else
            {
               DornenoBackgroundProcess.WriteToProfiler("Prediction api performance upload schedule is not yet reached", "Work");
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
         finally
         {
            // Only the call that set the flag clears it, so an early return for an already running
            // instance keeps the guard in place.
            if (bOwnsGuard)
            {
               m_bInstanceRunning = false;
            }
         }
      }

      // Gets or sets the last date of mail export
      public DateTime LastMailExtractionDate
      {
         // Falls back to the training start date when no extraction has been recorded yet. If both
         // are MinValue, IsInTimeRange rejects the date and no extraction is scheduled.
         get
         {
            if (this.m_dtLastMailExtractionDate == DateTime.MinValue)
            {
               this.m_dtLastMailExtractionDate = this.Application.Config.LastMailExtractionDate;
               if (this.m_dtLastMailExtractionDate == DateTime.MinValue)
               {
                  this.m_dtLastMailExtractionDate = this.Application.Config.MailClassificationTrainingStartDate;
               }
            }
            return this.m_dtLastMailExtractionDate;
         }
         set
         {
            this.m_dtLastMailExtractionDate = value;
            // AlwaysWriteGlobalConfigVar is forced to true for this one write and then set back to
            // the earlier value.
            bool bOldCommitSetting = this.Application.Config.AlwaysWriteGlobalConfigVar;
            this.Application.Config.AlwaysWriteGlobalConfigVar = true;
            this.Application.Config.LastMailExtractionDate = value;
            this.Application.Config.AlwaysWriteGlobalConfigVar = bOldCommitSetting;
         }
      }

      /// <summary>
      /// Loaded lazily like LastMailExtractionDate, but its fallback is the configured extraction
      /// date itself, not the training start date.
      /// </summary>
      public DateTime LastPredictionApiPerformanceUploadDate
      {
         get
         {
            if(m_dtLastPredictionApiPerformanceUpdateDate == DateTime.MinValue)
            {
               m_dtLastPredictionApiPerformanceUpdateDate = this.Application.Config.LastPredictionApiPerformanceUploadDate;
               if(m_dtLastPredictionApiPerformanceUpdateDate == DateTime.MinValue)
               {
                  m_dtLastPredictionApiPerformanceUpdateDate = this.Application.Config.LastMailExtractionDate;
               }
            }
            return m_dtLastPredictionApiPerformanceUpdateDate;
         }
         set
         {
            this.m_dtLastPredictionApiPerformanceUpdateDate = value;
            var oldCommitSetting = this.Application.Config.AlwaysWriteGlobalConfigVar;
            this.Application.Config.AlwaysWriteGlobalConfigVar = true;
            this.Application.Config.LastPredictionApiPerformanceUploadDate = value;
            this.Application.Config.AlwaysWriteGlobalConfigVar = oldCommitSetting;
         }
      }

      /// <summary>
      /// Only raises the stop flag; a running Work call checks it between stages.
      /// </summary>
      public override void OnServiceStop()
      {
         // Remember to stop current job
         this.m_bShouldStop = true;
         base.OnServiceStop();
      }

      public override string GetName()
      {
         return "CONTINUOUSBACKGROUNDSERVICE_MAILEXTRACTOR";
      }


      public override string DisplayName
      {
         get
         {
            return "Mail extractor for prediction";
         }
      }

      /// <summary>
      /// The digits after the prefix set the order of entries in the sorted dictionary, for example
      /// 02 before 03 before 05. Returns null if any value cannot be read.
      /// </summary>
      public override System.Collections.Generic.SortedDictionary<string, string> ProcessData
      {
         get
         {
            try
            {
               if (m_sdProcessData == null)
               {
                  m_sdProcessData = new System.Collections.Generic.SortedDictionary<string, string>();
               }

               // Clearing before each Add keeps Add from throwing on keys that already exist from
               // the previous read.
               m_sdProcessData.Clear();
               m_sdProcessData.Add("MAILEXTRACTOR_05STATUS", this.StatusText);
               m_sdProcessData.Add("MAILEXTRACTOR_02TOTALITEMSPROCESSED", m_iTotalItemsProcessed.ToString());
               m_sdProcessData.Add("MAILEXTRACTOR_03TOTALMAILSEXTRACTED", m_iTotalMailsExtracted.ToString());
               m_sdProcessData.Add("MAILEXTRACTOR_04TOTALTRAININGXMLSCREATED", m_iTotalExtractionFilesCreated.ToString());
               m_sdProcessData.Add("MAILEXTRACTOR_07LASTPREDICTIONAPIPERFORMANCEUPLOAD", this.LastPredictionApiPerformanceUploadDate.ToString());
               m_sdProcessData.Add("MAILEXTRACTOR_08TOTALTABLESEXTRACTED", m_iTotalExtractedTables.ToString());
               return m_sdProcessData;
            }
            catch (Exception ex)
            {
               Trace.WriteLine(ex);
            }

            return null;
         }
      }

      /// <summary>
      /// Streams the blob records and turns each into one row. Every failure is logged and marks
      /// the run as failed instead of throwing to Work.
      /// </summary>
      private void ExtractMailData()
      {
         try
         {
            this.m_bMailExtractionFailed = false;
            if (!this.m_bShouldStop)
            {
               this.StatusText = "Email data extraction started";
               Trace.WriteLine(this.StatusText);

               // The Aspose license is set before any message is loaded in ProcessMLDataFromItem.
               Aspose.Email.License l = new Aspose.Email.License();
               Trace.WriteLine("Setting Aspose.Email.License");
               using (Stream stream = Dorneno.EvdaBex.DornenoAspose.LicResourceStream)
               {
                  l.SetLicense(stream);
               }

               this.StatusText = "Fetching blob records";
               using (IDataReader dr = this.FetchBlobRecords())
               {
                  this.StatusText = "Processing blobs";
                  // A null reader means the query could not run, so the run is marked failed and
                  // the extraction date stays unchanged.
                  if (dr == null)
                  {
                     this.m_bMailExtractionFailed = true;
                     return;
                  }

                  while (dr.Read())
                  {
                     string sItemKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                     string sParentKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]);
                     IGaltaNiaBlob biBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, this.Application, "BLOB") as IGaltaNiaBlob;

                     // The SQL keeps blobs whose ITEMPROFILE_KEY2 is null or empty, so these are
                     // checked here against the container's parent. For example, with excluded
                     // keys "B1|B2", a blob with no profile key whose container's parent is B2 is
                     // skipped.
                     bool bExcludedSubBook = biBlob != null && biBlob.ItemDataRow != null && string.IsNullOrEmpty(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(biBlob.ItemDataRow["ITEMPROFILE_KEY2"])) && this.IsExcludedBookKey(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(biBlob.Container.ItemDataRow["IT_PARENT_KEY"]));
                     if (biBlob != null && biBlob.ItemDataRow != null && !bExcludedSubBook)
                     {
                        // The row is created detached and only added to the table after processing
                        // has succeeded.
                        DataRow drTarget = m_dsTargetDataSet.Tables[0].NewRow();
                        int iProcessedBefore = m_iTotalItemsProcessed;
                        this.ProcessMLDataFromItem(biBlob, sParentKey, drTarget);
                        // The counter is incremented inside ProcessMLDataFromItem only when the
                        // item was processed completely, so incomplete rows are not added.
                        if (m_iTotalItemsProcessed > iProcessedBefore)
                        {
                           m_dsTargetDataSet.Tables[0].Rows.Add(drTarget);
                           // Files are cut whenever the batch holds BATCHSIZE (1000) rows, and
                           // the number of items processed so far is put into the file name.
                           if (m_dsTargetDataSet.Tables[0].Rows.Count >= BATCHSIZE)
                           {
                              this.WriteDataSetToDisk(m_iTotalItemsProcessed);
                              m_dsTargetDataSet.Tables[0].Rows.Clear();
                           }
                        }
                     }
                  }

                  // Writes the remaining rows. Here the file name carries the row count instead of
                  // the running total, and WriteDataSetToDisk writes nothing when the table is
                  // empty. On a first run with 2500 processed items, the files end in -1000, -2000
                  // and -500.
                  this.WriteDataSetToDisk(m_dsTargetDataSet.Tables[0].Rows.Count);
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception ends the loop for the whole run, and the unchanged date makes the next
            // run start from the same point.
            this.m_bMailExtractionFailed = true;
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Returns an open reader over blob items ending in .MSG or .EML that were created on or
      /// after LastMailExtractionDate, or null when there is no connection or the query fails.
      /// </summary>
      private IDataReader FetchBlobRecords()
      {
         try
         {
            string sExcludedBooks = App.Config.MailClassificationExcludedBookKeys;
            string sFilter = string.Empty;
            if (sExcludedBooks.Length > 0)
            {
               // Each excluded key becomes a not-equal condition on ITEMPROFILE_KEY2, and empty
               // entries from a leading, trailing or doubled '|' are dropped first.
               sFilter = Dorneno.EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch((from x in sExcludedBooks.Split('|') where !string.IsNullOrEmpty(x) select x).ToList(), this.Application.DataConn.DbType, true, "ITEMPROFILE_KEY2", Dorneno.EvdaBex.DornenoGlobal.FilterQueryOperator.fqoNotEqual, string.Empty); // Enkel bestanden worden opgehaald, die NIET in een van deze mappen staan
            }

            // The patterns are upper case, so the column is passed through UpperWhenNeeded before
            // it is compared with LIKE.
            string sBlobRecordSqlFmt = "SELECT ITEM_KEY, IT_PARENT_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'BLOB' AND ({0} LIKE '%.MSG' OR {0} LIKE '%.EML') AND ITEM_DELETED IS NULL AND ITEM_CREATED >= {1}";
            string sBlobRecordSql = string.Format(sBlobRecordSqlFmt, this.Application.DataConn.UpperWhenNeeded("SUBJECT2"), this.Application.DataConn.DateToSqlRaw(this.LastMailExtractionDate, false, this.Application.DataConn.DbType));
            if (sFilter.Length > 0)
            {
               // The null and empty alternatives keep blobs without a profile key, and
               // ExtractMailData filters those by their container's parent.
               sBlobRecordSql += " AND ( " + sFilter + " OR ITEMPROFILE_KEY2 IS NULL OR ITEMPROFILE_KEY2 = '' )";
            }

            DornenoBackgroundProcess.WriteToProfiler("Query to get mail extraction items " + sBlobRecordSql, "FetchBlobRecords");
            if (this.Application.DataConn.Connection != null)
            {
                var cmd = Application.DataConn.Connection.CreateCommand();
                cmd.CommandText = sBlobRecordSql;
                cmd.Connection.TryOpen();
                // CommandTimeout is in seconds, and 0 means no limit in ADO.NET. An unlimited
                // timeout is left as it is; any other value becomes 600 seconds.
                if (cmd.CommandTimeout != 0) cmd.CommandTimeout = 600;
                // CloseConnection ties the connection's lifetime to the reader, so disposing the
                // reader in ExtractMailData also closes the connection.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }

         return null;
      }

      /// <summary>
      /// iRows only affects the file name. The data written is always the whole current target data
      /// set.
      /// </summary>
      private void WriteDataSetToDisk(int iRows)
      {
         try
         {
            // The name combines a timestamp to the second with iRows, for example MsgMlData
            // followed by the timestamp and -1000.xml.
            string sTargetFileName = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(App.Config.MailClassificationMailDataDirectory, "MsgMlData" + DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + iRows.ToString() + ".xml");
            // An empty table produces no file, so the final call in ExtractMailData is harmless
            // when the last batch was just flushed.
            if (m_dsTargetDataSet.Tables[0].Rows.Count > 0)
            {
               if (!Dorneno.EvdaBex.DornenoFSO.DirectoryExists(App.Config.MailClassificationMailDataDirectory))
               {
                  Dorneno.EvdaBex.DornenoFSO.CreateDirectory(App.Config.MailClassificationMailDataDirectory);
               }

               m_dsTargetDataSet.WriteXml(sTargetFileName);
               m_iTotalExtractionFilesCreated++;
               DornenoBackgroundProcess.WriteToProfiler("Training XML Created +" + sTargetFileName, "WriteDataSetToDisk");
            }
         }
         catch (Exception ex)
         {
            // A failed write marks the run failed, so Work keeps the old extraction date and the
            // rows are exported again later.
            this.m_bMailExtractionFailed = true;
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Fills the mail columns from the file, or from the memo when there is no mail file, then
      /// fills document, case and type columns through the other overloads. m_iTotalItemsProcessed
      /// is incremented only when every step before it completes without throwing, and the caller
      /// relies on that to decide whether to keep the row.
      /// </summary>
      private void ProcessMLDataFromItem(IGaltaNiaBlob diBlob, string sParentKey, DataRow dr)
      {
         try
         {
            if (diBlob != null && diBlob.ItemDataRow != null)
            {
               string sFileName = diBlob.FileName;
               string sMessageBody = string.Empty;
               // Only existing files with a .eml or .msg extension are parsed. Any other blob
               // falls back to its memo text.
               if (Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.Exists(sFileName) && (sFileName.ToLower().EndsWith(".eml") || sFileName.ToLower().EndsWith(".msg")))
               {
                  Aspose.Email.MailMessage msgMessage = Aspose.Email.MailMessage.Load(sFileName);
                  if (msgMessage != null)
                  {
                     sMessageBody = msgMessage.Body;
                     if (msgMessage.Attachments != null && msgMessage.Attachments.Count > 0)
                     {
                        SaveAttachments(diBlob, dr, msgMessage);
                     }

                     // The subject is set here, before the document overload runs, so that
                     // overload fills mail.subject from SUBJECT1 only when the message had none.
                     dr["mail.sender"] = this.ParseEmailAddress(msgMessage.From);
                     dr["mail.to"] = this.ParseMultipleEmailAddresses(msgMessage.To);
                     dr["mail.subject"] = msgMessage.Subject;
                     dr["mail.sentdate"] = msgMessage.Date;
                     m_iTotalMailsExtracted++;
                  }
                  else
                  {
                     DornenoBackgroundProcess.WriteToProfiler("msgMessage is null", "ProcessMLDataFromItem");
                  }
               }
               else
               {
                  // A blob with neither a mail file nor memo text still counts as processed, with
                  // an empty body.
                  string sMemo = diBlob.Memo;
                  if (!string.IsNullOrEmpty(sMemo))
                  {
                     sMessageBody = this.Application.Item.GetMemoText(sMemo);
                     m_iTotalMailsExtracted++;
                  }
               }

               // Bodies are cut to their first 10000 characters.
               if (sMessageBody.Length > 10000)
               {
                  sMessageBody = sMessageBody.Substring(0, 10000);
               }

               dr["mail.body"] = sMessageBody;

               // The document overloads catch their own exceptions, so a missing or failing parent
               // document leaves those columns empty without dropping the row.
               IGaltaNiaDocument docDo = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentKey, this.Application, "DOCUMENT") as IGaltaNiaDocument;
               this.ProcessMLDataFromItem(docDo, dr);
               // Not reached if loading or parsing the message throws, for example when an address
               // cannot be read, so that row is discarded by the caller.
               m_iTotalItemsProcessed++;
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Only existing documents are used. Values are read from the document's own row, its
      /// container (via the string overload) and the first folder it is related to in ITEMREL.
      /// </summary>
      private void ProcessMLDataFromItem(IGaltaNiaDocument diDocument, DataRow dr)
      {
         try
         {
            if (diDocument != null && diDocument.Exists)
            {
               dr["document.description"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow["SUBJECT1"]);
               dr["document.casedocument"] = diDocument.IsExclusiveDocumentItem;
               // DBNull here means the mail supplied no subject, so the document subject is used
               // instead.
               if (dr["mail.subject"] == DBNull.Value)
               {
                  dr["mail.subject"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow["SUBJECT1"]);
               }

               // Copies every document.* column whose upper-cased suffix is a known item field
               // present in the document row. SEQUENCE is skipped because document.sequence is an
               // int column filled from ITEMREL below.
               foreach (DataColumn dc in dr.Table.Columns)
               {
                  string sCName = dc.ColumnName;
                  if (sCName.StartsWith("document."))
                  {
                     string sColumn = sCName.Replace("document.", string.Empty).ToUpper();
                     // Is a standard itemfield
                     if (this.Application.Item.IsItemField(sColumn) && string.Compare(sColumn, "SEQUENCE", true) != 0 && diDocument.ItemDataRow.Table.Columns.Contains(sColumn))
                     {
                        dr[sCName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diDocument.ItemDataRow[sColumn]);
                     }
                  }
               }

               // Recurse up parent
               this.ProcessMLDataFromItem(diDocument.ParentItem, "DOCUMENT", dr);

               // Get case information
               string sSQL = "SELECT PARENT_KEY, SEQUENCE FROM ITEMREL WHERE CHILD_KEY = " + this.Application.DataConn.SqlEncode(diDocument.ItemKey) + " AND PARENT_TYPE = 'FOLDER' AND ITEMREL_DELETED IS NULL";
               // Only the first matching folder relation is used, even if the document belongs to
               // several folders.
               DataRow drRel = this.Application.DataConn.SqlFirstRow(sSQL, DornenoApp.Db.Index.INDEX_57_ITEMREL_PRIMARY);
               if (drRel != null)
               {
                  // The relation's sequence is stored, and the related folder then fills the case
                  // columns.
                  dr["document.sequence"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(drRel["SEQUENCE"]);
                  IGaltaNiaFolder dfFolder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(drRel["PARENT_KEY"]), this.Application, "FOLDER") as IGaltaNiaFolder;
                  this.ProcessMLDataFromItem(dfFolder, dr);
               }
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Fills fixed case columns from the folder row, then copies matching case.* item fields,
      /// then records the folder's container as case type.
      /// </summary>
      private void ProcessMLDataFromItem(IGaltaNiaFolder diFolder, DataRow dr)
      {
         try
         {
            if (diFolder != null && diFolder.Exists)
            {
               dr["case.item_key"] = diFolder.ItemKey;
               dr["case.subject1"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["SUBJECT1"]);
               dr["case.city"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["CITY"]);
               dr["case.company"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["COMPANY"]);
               dr["case.mailaddress"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["MAILADDRESS"]);
               // case.startdate is typed DateTime, so the conversion goes to a date rather than a
               // trimmed string.
               dr["case.startdate"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToDate(diFolder.ItemDataRow["DOCUMENT_DATE"]);
               dr["case.zipcode"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["ZIPCODE"]);
               dr["case.mark"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["MARK"]);
               dr["case.surname"] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow["SURNAME"]);

               // Uses the same SEQUENCE exclusion and column presence check as the document loop,
               // so only columns built from text item fields are overwritten.
               foreach (DataColumn dc in dr.Table.Columns)
               {
                  string sCName = dc.ColumnName;
                  if (sCName.StartsWith("case."))
                  {
                     string sColumn = sCName.Replace("case.", string.Empty).ToUpper();
                     // Is a standard itemfield
                     if (this.Application.Item.IsItemField(sColumn) && string.Compare(sColumn, "SEQUENCE", true) != 0 && diFolder.ItemDataRow.Table.Columns.Contains(sColumn))
                     {
                        dr[sCName] = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(diFolder.ItemDataRow[sColumn]);
                     }
                  }
               }

               // Recurse up parent
               this.ProcessMLDataFromItem(diFolder.ParentItem, "FOLDER", dr);
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// sChildType names the kind of item whose container key is given. Types other than DOCUMENT
      /// and FOLDER, and empty keys, leave the row unchanged.
      /// </summary>
      private void ProcessMLDataFromItem(string sContainerItemKey, string sChildType, DataRow dr)
      {
         try
         {
            if (!string.IsNullOrEmpty(sContainerItemKey))
            {
               switch (sChildType)
               {
                  case "DOCUMENT":
                     dr["documenttype.description"] = this.Application.Item.BookName(sContainerItemKey);
                     dr["documenttype.item_key"] = sContainerItemKey;
                     break;

                  case "FOLDER":
                     dr["casetype.description"] = this.Application.Item.BookName(sContainerItemKey);
                     dr["casetype.item_key"] = sContainerItemKey;
                     break;
               }
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Joins each formatted address with ';' and no separator after the last, so an empty
      /// collection yields an empty string.
      /// </summary>
      private string ParseMultipleEmailAddresses(Aspose.Email.MailAddressCollection alAddresses)
      {
         string sResult = string.Empty;
         foreach (Aspose.Email.MailAddress ma in alAddresses)
         {
            if (sResult.Length > 0)
            {
               sResult += ";";
            }

            sResult += this.ParseEmailAddress(ma);
         }

         return sResult;
      }

      /// <summary>
      /// Trim removes the leading space when the display name is empty, leaving just the bracketed
      /// address.
      /// </summary>
      private string ParseEmailAddress(Aspose.Email.MailAddress oAddress)
      {
         return (oAddress.DisplayName + " <" + oAddress.Address + ">").Trim();
      }

      /// <summary>
      /// Stores the names of the first five attachments in attachment1.name through
      /// attachment5.name.
      /// </summary>
      private static void SaveAttachments(IGaltaNiaBlob itBlob, DataRow dr, Aspose.Email.MailMessage msgMessage)
      {
         int iSequenceNumber = 0;
         foreach (Aspose.Email.Attachment oAttachment in msgMessage.Attachments)
         {
            try
            {
               iSequenceNumber++;
               dr["attachment" + iSequenceNumber.ToString() + ".name"] = oAttachment.Name;

               // Stopping at MAXATTACHMENTSTOINCLUDE keeps the column names within the five pairs
               // the table defines.
               if (iSequenceNumber == MAXATTACHMENTSTOINCLUDE)
               {
                  return;
               }
            }
            catch (Exception ex)
            {
               Trace.WriteLine(ex);
            }
         }
      }

      /// <summary>
      /// Returns true only when a stored extraction date exists before now and either now is at or
      /// after the configured start time, or more than 23 hours have passed. DateTime.Parse of a
      /// time-only string gives that time on the current day. For example, with a last run
      /// yesterday at 02:00 and a start time of 03:00, the check at 01:30 is false because 23.5
      /// hours is more than 23 but ...
      /// </summary>
      public bool ShouldDoMailExtraction(DateTime dtCurrentTime)
      {
         bool bResult = false;
         try
         {
            if(IsInTimeRange(LastMailExtractionDate, dtCurrentTime))
            {
               // For example, with a start time of 03:00 and a last run 20 hours ago at 01:15, a
               // check at 01:30 today is false because neither condition holds. A start time that
               // cannot be parsed throws, which is caught, and the method returns false.
               if (dtCurrentTime >= DateTime.Parse(App.Config.MailExtractorScheduledStartTime) || (dtCurrentTime - LastMailExtractionDate).TotalHours > 23)
               {
                  bResult = true;
               }
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }
         return bResult;
      }

      /// <summary>
      /// Both conditions must hold here, unlike in ShouldDoMailExtraction. For example, with a last
      /// upload yesterday at 03:00 and an upload time of 02:00, a check at 02:15 is true because it
      /// is after 02:00 and 23.25 hours have passed.
      /// </summary>
      public bool ShouldUploadPredictionApiPerformanceData(DateTime dtCurrentTime)
      {
         bool bResult = false;
         try
         {
            if (IsInTimeRange(LastPredictionApiPerformanceUploadDate, dtCurrentTime) && dtCurrentTime >= DateTime.Parse(App.Config.PredictionApiPerformanceUploadTime))
            {
               if((dtCurrentTime - LastPredictionApiPerformanceUploadDate).TotalHours > 23)
               {
                  bResult = true;
               }
            }
         }
         catch(Exception ex)
         {
            Trace.WriteLine(ex);
         }
         return bResult;
      }

      /// <summary>
      /// Wrapping both sides in '|' avoids partial matches. With the list "B1|B22", the key B2 is
      /// not found, because "|B2|" does not occur in "|B1|B22|".
      /// </summary>
      private bool IsExcludedBookKey(string sBookKey)
      {
         // Matches whole keys of the '|' separated list only.
         return !string.IsNullOrEmpty(sBookKey) && ("|" + App.Config.MailClassificationExcludedBookKeys + "|").Contains("|" + sBookKey + "|");
      }

      /// <summary>
      /// MinValue stands for no stored date, and an offset that is not earlier than now also fails,
      /// so future dates block both schedules.
      /// </summary>
      private bool IsInTimeRange(DateTime dtOffset, DateTime dtCurrentTime)
      {
         return dtOffset != DateTime.MinValue && dtOffset < dtCurrentTime;
      }

      /// <summary>
      /// The fixed columns are followed by a case.* and document.* string column for each text item
      /// field, lower-cased, so the name in the written XML matches the field.
      /// </summary>
      private DataSet BuildTargetDataSet()
      {
         this.StatusText = "Building data set";

         // The data set and table names become the root and row element names when WriteXml writes
         // the batch files.
         DataSet dsTargetDataSet = new DataSet("msgmldata");

         DataTable dtTargetItem = new DataTable("item");
         dtTargetItem.Columns.AddRange(new DataColumn[]
                                            {
                                               new DataColumn("casetype.description", typeof(string)),
                                               new DataColumn("casetype.item_key", typeof(string)),
                                               new DataColumn("documenttype.description", typeof(string)),
                                               new DataColumn("documenttype.item_key", typeof(string)),
                                               new DataColumn("document.description", typeof(string)),
                                               new DataColumn("document.casedocument", typeof(bool)),
                                               new DataColumn("document.sequence", typeof(int)),
                                               new DataColumn("case.startdate", typeof(DateTime)),
                                               new DataColumn("mail.sender", typeof(string)),
                                               new DataColumn("mail.to", typeof(string)),
                                               new DataColumn("mail.subject", typeof(string)),
                                               new DataColumn("mail.body", typeof(string)),
                                               new DataColumn("mail.sentdate", typeof(DateTime)),
                                               new DataColumn("case.item_key", typeof(string)),
                                               new DataColumn("attachment1.name", typeof(string)),
                                               new DataColumn("attachment1.content", typeof(string)),
                                               new DataColumn("attachment2.name", typeof(string)),
                                               new DataColumn("attachment2.content", typeof(string)),
                                               new DataColumn("attachment3.name", typeof(string)),
                                               new DataColumn("attachment3.content", typeof(string)),
                                               new DataColumn("attachment4.name", typeof(string)),
                                               new DataColumn("attachment4.content", typeof(string)),
                                               new DataColumn("attachment5.name", typeof(string)),
                                               new DataColumn("attachment5.content", typeof(string))
                                            });

         // Add standard iteminfo fields
         foreach (string sItemField in this.Application.Item.ItemFields.Split(','))
         {
            string sField = sItemField.Trim();
            // Only text item fields get columns, which keeps the ConvertNullAndTrim string values
            // in the copy loops compatible with the column types.
            if (App.ItemFieldType(sField) == DornenoApp.App.FieldType.ftText)
            {
               // The Contains checks stop a field such as SEQUENCE or ITEM_KEY from duplicating a
               // fixed column, which would otherwise throw.
               if (!dtTargetItem.Columns.Contains("case." + sField.ToLower()))
               {
                  dtTargetItem.Columns.Add(new DataColumn("case." + sField.ToLower(), typeof(string)));
               }

               if (!dtTargetItem.Columns.Contains("document." + sField.ToLower()))
               {
                  dtTargetItem.Columns.Add(new DataColumn("document." + sField.ToLower(), typeof(string)));
               }
            }
         }

         dsTargetDataSet.Tables.Add(dtTargetItem);
         return dsTargetDataSet;
      }

      /// <summary>
      /// Reads the performance statistics file, writes it to the event log and records the upload
      /// date. A missing file leaves the date unchanged, so the check repeats on each interval.
      /// </summary>
      private void UploadPredictionApiPerformanceData()
      {
         try
         {
            // The relative part resolves to a Model directory beside the mail data directory.
            string sPerformanceFilePath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(this.Application.Config.MailClassificationMailDataDirectory, @"..\Model\Performance_stats.json");
            if(Dorneno.EvdaBex.DornenoFSO.FileExists(sPerformanceFilePath))
            {
               StatusText = "Uploading prediction api performance data";
               string sPerformanceData = Dorneno.EvdaBex.DornenoFSO.ReadAllText(sPerformanceFilePath);
               // Parsing rejects invalid JSON with an exception before anything is logged, and
               // ToString writes the JSON back indented.
               sPerformanceData = JToken.Parse(sPerformanceData).ToString();
               // The event log write is the upload itself. It passes a fixed source name and event
               // id.
               Dorneno.EvdaBex.DornenoGlobal.WriteEventLog("MailExtactorService", sPerformanceData, EventLogEntryType.Information, 1202);
               StatusText = "Prediction api performance data uploaded";
               // Set only after the log write succeeds, so a failed upload is retried when the
               // schedule next allows.
               LastPredictionApiPerformanceUploadDate = DateTime.Now;
            }
         }
         catch(Exception ex)
         {
            Trace.WriteLine(ex);
         }
      }

      /// <summary>
      /// Writes one XML file per table listed in the TABLEMENU container's data set, then the field
      /// information file. Nothing is written when that container or its data set has no rows.
      /// </summary>
      private void ExtractTableData()
      {
         try
         {
            if(!this.m_bShouldStop)
            {
               IGaltaNiaContainer cdBookTableCatalog = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache("TABLEMENU", this.App, "CONTAINER") as IGaltaNiaContainer;
               if(cdBookTableCatalog != null)
               {
                  cdBookTableCatalog.SetItemFromParent("CONTAINER");
                  DataSet dsTableData = cdBookTableCatalog.ItemDataSet;
                  // ExtractTableFieldInfo runs only when at least one table row exists.
                  if(dsTableData!= null && dsTableData.Tables != null && dsTableData.Tables.Count > 0 && dsTableData.Tables[0].Rows.Count > 0)
                  {
                     string sTableDataDir = this.App.Config.MailClassificationMailDataDirectory + @"\tabledata";
                     if (!Dorneno.EvdaBex.DornenoGlobal.FileSystem.Directory.Exists(sTableDataDir))
                     {
                        Dorneno.EvdaBex.DornenoGlobal.FileSystem.Directory.CreateDirectory(sTableDataDir);
                     }

                     foreach(DataRow drTableSetup in dsTableData.Tables[0].Rows)
                     {
                        // Each table is loaded by its item key from the catalog row.
                        IGaltaNiaTable dtTable = new Dorneno.GaltaNias.OGaltaNiaTable(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(drTableSetup["ITEM_KEY"]), this.App);
                        if(dtTable != null)
                        {
                           try
                           {
                              // The file is named after the table's TEXT1 with illegal directory
                              // characters removed. Tables whose cleaned names are equal share one
                              // file, and the later one overwrites the earlier.
                              string sTargetPath = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(this.App.Config.MailClassificationMailDataDirectory + @"\tabledata", Dorneno.EvdaBex.DornenoGlobal.StripIlligalDirChars(dtTable.ItemDataRow["TEXT1"].ToString()) + ".xml");
                              // WriteAllText replaces any file from an earlier run.
                              Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.WriteAllText(sTargetPath, dtTable.ToXml().OuterXml);
                              m_iTotalExtractedTables++;
                           }
                           catch(Exception e)
                           {
                              Trace.WriteLine(e);
                           }
                        }
                     }

                     // Per-table failures above are caught one by one, so the field information is
                     // still written when some tables fail.
                     this.ExtractTableFieldInfo();
                  }
               }
            }
         }
         catch(Exception e)
         {
            Trace.WriteLine(e);
         }
      }

      /// <summary>
      /// Writes tablefieldinfo.xml, which lists field information for every case type book under
      /// FOLDER and every document type book under DOCUMENT.
      /// </summary>
      private void ExtractTableFieldInfo()
      {
         try
         {
            if (!this.m_bShouldStop)
            {
               string sTargetDir = Dorneno.EvdaBex.DornenoGlobal.AssemblePath(this.App.Config.MailClassificationMailDataDirectory, "tabledata");
               if (!Dorneno.EvdaBex.DornenoGlobal.FileSystem.Directory.Exists(sTargetDir))
               {
                  Dorneno.EvdaBex.DornenoGlobal.FileSystem.Directory.CreateDirectory(sTargetDir);
               }

               // Create tablefieldinfo.xml
               using (Stream xmlStream = Dorneno.EvdaBex.DornenoGlobal.FileSystem.File.Create(sTargetDir + @"\tablefieldinfo.xml"))
               {
                  // Disposing the writer flushes the buffered lines before the stream is closed.
                  using (StreamWriter file = new StreamWriter(xmlStream, Encoding.UTF8))
                  {
                     // The collection receives book keys in depth-first order, parent before
                     // children, but the root key itself is not added.
                     StringCollection sc = new StringCollection();
                     this.GetBookAndSubBooks("FOLDER", ref sc);
                     file.WriteLine(@"<?xml version=""1.0""?>" + Environment.NewLine + @"<tableinfo>");

                     // <casetypes>
                     file.WriteLine(@"<casetypes>");
                     foreach (string sTypeKey in sc)
                     {
                        //  <casetype key ="C_ABC">xml</casetype>
                        string sCaseType = this.GetCaseType(sTypeKey);
                        if (!string.IsNullOrEmpty(sCaseType))
                        {
                           file.WriteLine(sCaseType);
                        }
                     }

                     file.WriteLine(@"</casetypes>");

                     // <documenttypes>
                     file.WriteLine(@"<documenttypes>");
                     // A new collection is used so case type keys are not repeated in the document
                     // type section.
                     sc = new StringCollection();
                     this.GetBookAndSubBooks("DOCUMENT", ref sc);
                     foreach (string sTypeKey in sc)
                     {
                        //  <documenttype key ="C_ABC">xml</documenttype>
                        string sDocumentType = this.GetDocumentType(sTypeKey);
                        if (!string.IsNullOrEmpty(sDocumentType))
                        {
                           file.WriteLine(sDocumentType);
                        }
                     }

                     file.WriteLine(@"</documenttypes>" + Environment.NewLine + @"</tableinfo>");
                  }
               }
            }
         }
         catch (Exception e)
         {
            Trace.WriteLine(e);
         }
      }

      /// <summary>
      /// Adds every undeleted child container of sRootBookKey, ordered by creation time, and
      /// descends only into books whose NUM1 flags include biFilePerCase or biFilePerCaseType.
      /// </summary>
      private void GetBookAndSubBooks(string sRootBookKey, ref StringCollection sc)
      {
         try
         {
            // NUM1 holds the inheritance flags tested below, and TEXT1 is only printed to the
            // console.
            string sSQLFormat = @"SELECT ITEM_KEY, NUM1, TEXT1 FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY='CONTAINER' AND ITEM_DELETED IS NULL ORDER BY ITEM_CREATED";
            string sCaseBooks = string.Format(sSQLFormat, this.Application.DataConn.SqlEncode(sRootBookKey));
            DataSet dsBooks = new DataSet();
            this.Application.DataConn.SqlQuery(sCaseBooks, dsBooks, "BOOKS");
            if (dsBooks != null && dsBooks.Tables.Count > 0 && dsBooks.Tables[0].Rows.Count > 0)
            {
               foreach (DataRow dr in dsBooks.Tables[0].Rows)
               {
                  Console.WriteLine(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]));
                  string sBookKey = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                  sc.Add(sBookKey);
                  int iFlags = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(dr["NUM1"]);

                  // Each flag is tested with a full mask match, so all of its bits must be set in
                  // NUM1.
                  if ((iFlags & Convert.ToInt32(DornenoApp.Book.BookInherited.biFilePerCase)) == Convert.ToInt32(DornenoApp.Book.BookInherited.biFilePerCase) ||
                      (iFlags & Convert.ToInt32(DornenoApp.Book.BookInherited.biFilePerCaseType)) == Convert.ToInt32(DornenoApp.Book.BookInherited.biFilePerCaseType))
                  {
                     this.GetBookAndSubBooks(sBookKey, ref sc);
                  }
               }
            }
         }
         catch (Exception e)
         {
            Trace.WriteLine(e);
         }
      }

      /// <summary>
      /// The wrapper element is always produced. When GetFieldInfo returns null, the body is just a
      /// line break.
      /// </summary>
      private string GetCaseType(string sCaseBookKey)
      {
         return string.Format("<casetype key=\"{0}\">{1}</casetype>", sCaseBookKey, this.GetFieldInfo(sCaseBookKey) + Environment.NewLine);
      }

      private string GetDocumentType(string sDocumentBookKey)
      {
         return string.Format("<documenttype key=\"{0}\">{1}</documenttype>", sDocumentBookKey, this.GetFieldInfo(sDocumentBookKey) + Environment.NewLine);
      }

      /// <summary>
      /// Loads the profile attached to the book and returns a fieldinfo element for each form field
      /// linked to a table outside the excluded set, or null on failure.
      /// </summary>
      private string GetFieldInfo(string sBookKey)
      {
         try
         {
            IGaltaNiaContainer cdBook = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBookKey, this.App, "CONTAINER") as IGaltaNiaContainer;
            if (cdBook != null)
            {
               string sProfileKey = cdBook.ItemProfileKey;
               DornenoProfile dpProfile = new DornenoProfile(this.App, sProfileKey, DornenoProfile.ProfileType.ptUndefined);
               dpProfile.Load();
               StringBuilder fieldInfoBuilder = new StringBuilder();
               foreach (DornenoField df in dpProfile)
               {
                  // Wrapping the table key in '|' matches whole keys only, and fields that are not
                  // shown in the form or have no table key are skipped.
                  if (df.ShowInForm && df.TableKey.Length > 0 && "|USRINFO|USERS|USERMENU|USERROLE|APPLIES_TO|".IndexOf("|" + df.TableKey + "|") == -1)
                  {
                     fieldInfoBuilder.Append("<fieldinfo>" + Environment.NewLine);
                     string sFmt = "<field>{0}</field>" + Environment.NewLine + "<tablekey>{1}</tablekey>" + Environment.NewLine + "<tablelevel>{2}</tablelevel>" + Environment.NewLine + "</fieldinfo>";
                     fieldInfoBuilder.Append(string.Format(sFmt, df.Field, df.TableKey, df.TableLevel));
                  }
               }

               return fieldInfoBuilder.ToString();
            }
         }
         catch (Exception ex)
         {
            Trace.WriteLine(ex);
         }

         // Also reached when the book is not found in the cache.
         return null;
      }

      /// <summary>
      /// Exceptions from the base Dispose are swallowed, so disposing this service never throws.
      /// </summary>
      public override void Dispose()
      {
         try
         {
            base.Dispose();
         }
         catch
         {
         }
      }
   }
}
