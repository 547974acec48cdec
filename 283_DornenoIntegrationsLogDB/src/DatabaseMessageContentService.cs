using System;
using Dorneno.Integrations.Common.DB;
using Dorneno.Integrations.DataLayer;
using Dorneno.Integrations.Models;
using log4net;
using Dorneno.Integrations.Common.Extensions;
using System.Linq;
using System.Xml.Linq;

namespace Dorneno.Integrations.Log.DB
{
    /// <summary>
    /// Used to keep message content in the database, works with the table: MessageContent
    /// </summary>
    public class DatabaseMessageContentService : IMessageContentService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DatabaseMessageContentService));
        private IDBContext DbContext;

        public DatabaseMessageContentService(IDBContext dbContext)
        {

            if(dbContext == null)
            {
                throw new ArgumentNullException("dbContext");
            }

            DbContext = dbContext;
        }

        /// <summary>
        /// Writes content of Message to database
        /// </summary>
        public void LogContent(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (string.IsNullOrEmpty(message.SessionId))
            {
                throw new ArgumentException("Invalid sessionid");
            }
            if (string.IsNullOrEmpty(message.Content))
            {
                throw new ArgumentException("Invalid content");
            }

            string content = RemoveFileContent(message.Content);

            string createdOn = DateTime.Now.ToDornenoDateString();

            MessageContent messageContent = new MessageContent()
            {
                SessionId = message.SessionId,
                TimeStamp = createdOn,
                Type = message.Type == MessageType.SAPMessage ? MessageType.SAPMessage.ToString() : MessageType.ConsamMessage.ToString(),
                Content = content
            };

            StoreContent(messageContent);
        }

        /// <summary>
        /// Writes the message content in database
        /// </summary>
        private bool StoreContent(Dorneno.Integrations.Models.MessageContent messageContent)
        {
            bool added = false;
            
            Logger.DebugFormat("Adding message content for [SessionId={0} and Type={1}]", messageContent.SessionId, messageContent.Type);

            string query = string.Format("insert into MessageContent (SessionId,TimeStamp,Type,Content) values ('{0}','{1}','{2}','{3}')",
                EscapeSql(messageContent.SessionId), EscapeSql(messageContent.TimeStamp), EscapeSql(messageContent.Type), EscapeSql(messageContent.Content));
            
            if (DbContext.ExecuteNonQuery(query) > 0)
            {
                added = true;
                Logger.DebugFormat("Successfully added message content for SessionId and Type:{0}-{1}.", messageContent.SessionId, messageContent.Type);
            }
            else
            {
                Logger.ErrorFormat("Error in addding message content for sessionid='{0}'and type='{1}'.", messageContent.SessionId, messageContent.Type);
            }

            return added;
        }

        /// <summary>
        /// Escapes single quotes so the value can be used inside a SQL string literal
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes content of the file that was uploaded using the source interface.
        /// We do this to prevent storing large amounts of data in the log database
        /// </summary>
        private static string RemoveFileContent(string content)
        {
            XElement xml = XElement.Parse(content, LoadOptions.PreserveWhitespace);

            var contentElements = xml.Descendants().Where(e => e.Name.LocalName.ToLower() == "inhoud");

            foreach (XElement element in contentElements)
            {
                element.Value = string.Empty;
            }

            return xml.ToString();
        }
    }
}
