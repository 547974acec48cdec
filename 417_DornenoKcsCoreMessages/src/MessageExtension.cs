using Dorneno.Kcs.Core.Global;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Core.Messages
{
    public static class MessageExtension
    {
        /// <summary>
        /// Fills a reply from the incoming message and returns the same instance so the call can be
        /// chained.
        /// </summary>
        public static TResult InstantiateFrom<TSource, TResult>(this TResult message, TSource source)
            where TSource : Message
            where TResult : Message
        {

            // Set only when empty, so a handler name or id assigned before this call is kept; the
            // reply's full type name is the fallback.
            message.Handler = message.Handler ?? message.GetType().FullName;
            // Falls back to the Rebus correlation header, so this must run inside a message
            // handler where MessageContext.Current is not null.
            message.MessageId = message.MessageId ?? MessageContext.Current.Headers["rbs2-corr-id"];
            // Session, user and correlation data are copied from the source only where the reply
            // leaves them null.
            message.ApmCorrelationData = message.ApmCorrelationData ?? source.ApmCorrelationData;
            message.UniqueId = message.UniqueId ?? source.UniqueId;
            message.SessionId = message.SessionId ?? source.SessionId;
            message.UserId = message.UserId ?? source.UserId;

            return message;
        }

        /// <summary>
        /// Fills a reply with the values of a prepared one (each property the two types share),
        /// then from the incoming message as above.
        /// </summary>
        public static TResult InstantiateFrom<TPrepared, TSource, TResult>(this TResult message, TPrepared prepared, TSource source)
            where TPrepared : Message
            where TSource : Message
            where TResult : Message
        {
            foreach (var property in typeof(TPrepared).GetProperties())
            {
                var target = typeof(TResult).GetProperty(property.Name);
                if (target != null && target.CanWrite && property.CanRead && target.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    target.SetValue(message, property.GetValue(prepared));
                }
            }
            return message.InstantiateFrom(source);
        }

        /// <summary>
        /// The same, with the prepared reply of the reply's own type.
        /// </summary>
        public static TResult InstantiateFrom<TSource, TResult>(this TResult message, TResult prepared, TSource source)
            where TSource : Message
            where TResult : Message
        {
            return message.InstantiateFrom<TResult, TSource, TResult>(prepared, source);
        }

        /// <summary>
        /// A new reply of the given type, filled from the incoming message as above.
        /// </summary>
        public static TResult InstantiateFrom<TSource, TResult>(this TSource source)
            where TSource : Message
            where TResult : Message, new()
        {
            return new TResult().InstantiateFrom(source);
        }
    }
}
