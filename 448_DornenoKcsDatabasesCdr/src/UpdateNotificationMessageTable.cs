/*
 * Inside one transaction, deletes every note whose NoteEntity.Status is 1 together with the
 * notification and related rows that point at it. It then adds nullable HandlerId and HandlerType
 * columns to NotificationMessage and fills them. Each statement runs in its own
 * ScriptExecuter.Try. The fill first copies handler values from NotificationMessageHandler, then
 * gives messages with PublishTo 0 the note's CreatedBy and type 0. SqlServer and MySql share one
 * form of these statements, and Oracle has its own.
 */
using Dorneno.Kcs.Databases.Logger;
using Migrator.Framework;
using System.Data;

namespace Dorneno.Kcs.Databases.Cdr
{
    [Migration(20162906181000)]
    public class UpdateNotificationMessageTable : Migration
    {
        public override void Down()
        {
        }


        public override void Up()
        {
            try
            {
                Database.BeginTransaction();

                //To remove draft and send later notification message
                //NotificationMessageHandler

                ScriptExecuter.Try(
                    delegate
                    {
                        // Handler and viewer rows go first: their subqueries reach the notes
                        // through NotificationMessage, so those message rows must still exist.
                        Database.ExecuteNonQuery("delete from NotificationMessageHandler where NotificationMessageId in (Select NotificationMessageId from NotificationMessage where NoteEntityId in (select NoteEntityId from NoteEntity where Status = 1))");
                    });

                //NotificationMessageViewer
                ScriptExecuter.Try(
                    delegate
                    {
                        Database.ExecuteNonQuery("delete from NotificationMessageViewer where NotificationMessageId in (Select NotificationMessageId from NotificationMessage where NoteEntityId in (select NoteEntityId from NoteEntity where Status = 1))");
                    });

                //NotificationMessage
                ScriptExecuter.Try(
                    delegate
                    {
                        // Messages and related-entity rows are removed before NoteEntity, since
                        // their subqueries pick the notes by Status = 1 and would match nothing
                        // once those notes are gone.
                        Database.ExecuteNonQuery("delete from NotificationMessage where NoteEntityId in (select NoteEntityId from NoteEntity where Status = 1)");
                    });

                //NoteRelatedEntity
                ScriptExecuter.Try(
                    delegate
                    {
                        Database.ExecuteNonQuery("delete from NoteRelatedEntity where NoteEntityId in (select NoteEntityId from NoteEntity where Status = 1)");
                    });

                //NoteEntity
                ScriptExecuter.Try(
                    delegate
                    {
                        Database.ExecuteNonQuery("delete from NoteEntity where Status = 1");
                    });

                //To add the Columns
                ScriptExecuter.Try(
                    delegate
                    {
                        // The column is nullable, so existing messages need no value when it is
                        // added.
                        Database.AddColumn("NotificationMessage", "HandlerId", DbType.String, 64, ColumnProperty.Null);
                    });
                ScriptExecuter.Try(
                    delegate
                    {
                        Database.AddColumn("NotificationMessage", "HandlerType", DbType.Int16, ColumnProperty.Null);
                    });

                //To update the NotificationMessage with Handler ID and handler Type for Published and Scheduled Message
                ScriptExecuter.Try(
                    delegate
                    {
                        // Copies HandlerId and HandlerType from each message's handler row. A
                        // message with no handler row is not touched by this statement.
                        Database["SqlServer"].ExecuteNonQuery("update NM SET NM.HandlerId = NMH.HandlerId, NM.HandlerType = NMH.HandlerType FROM NotificationMessageHandler as NMH LEFT JOIN NotificationMessage as NM ON NMH.NotificationMessageId = NM.NotificationMessageId");
                    });

                ScriptExecuter.Try(
                    delegate
                    {
                        Database["MySql"].ExecuteNonQuery("update NM SET NM.HandlerId = NMH.HandlerId, NM.HandlerType = NMH.HandlerType FROM NotificationMessageHandler as NMH LEFT JOIN NotificationMessage as NM ON NMH.NotificationMessageId = NM.NotificationMessageId");
                    });

                //To update the NotificationMessage with Handler ID and handler Type for Draft Message
                ScriptExecuter.Try(
                    delegate
                    {
                        // This runs after the handler copy, so for PublishTo 0 messages these
                        // values replace any copied ones. The RIGHT JOIN keeps messages with no
                        // matching note, and for those HandlerId becomes NULL.
                        Database["SqlServer"].ExecuteNonQuery("update NM SET NM.HandlerId = NE.CreatedBy, NM.HandlerType = 0 FROM NoteEntity as NE RIGHT JOIN NotificationMessage as NM ON NE.NoteEntityId = NM.NoteEntityId where NM.PublishTo = 0");
                    });

                ScriptExecuter.Try(
                    delegate
                    {
                        Database["MySql"].ExecuteNonQuery("update NM SET NM.HandlerId = NE.CreatedBy, NM.HandlerType = 0 FROM NoteEntity as NE RIGHT JOIN NotificationMessage as NM ON NE.NoteEntityId = NM.NoteEntityId where NM.PublishTo = 0");
                    });

                //Oracle:
                //To update the NotificationMessage with Handler ID and handler Type for All Messages

                ScriptExecuter.Try(
                    delegate
                    {
                        // Oracle sets both columns together with a tuple assignment from a
                        // subquery instead of the join form above.
                        Database["Oracle"].ExecuteNonQuery("update NotificationMessage NM SET (handlerid , handlertype) = (select NMH.handlerid, NMH.handlertype From NotificationMessageHandler NMH LEFT JOIN NotificationMessage NM ON NMH.NotificationMessageId = NM.NotificationMessageId)");
                    });

                ScriptExecuter.Try(
                    delegate
                    {
                        // The subquery is correlated on NoteEntityId, so each message takes its
                        // own note's creator, with handler type 0.
                        Database["Oracle"].ExecuteNonQuery("update NotificationMessage NM SET (handlerid , handlertype) = (select createdby , 0 from noteentity NB where NB.NoteEntityId = NM.NoteEntityId and NM.PublishTo = 0)");
                    });
            }
            catch
            {

            }
        }
    }
}
