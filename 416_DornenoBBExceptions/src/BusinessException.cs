using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Dorneno.BB.Exceptions
{
    [Serializable]
    public class BusinessException : Exception
    {
        /// <summary>
        /// The code and data are read back from the serialization info.
        /// </summary>
        protected BusinessException(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
            this.exceptionId = serializationInfo.GetString("ExceptionId") ?? "";
            this.data = (IDictionary)serializationInfo.GetValue("BusinessData", typeof(IDictionary));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ExceptionId", exceptionId);
            info.AddValue("BusinessData", data, typeof(IDictionary));
        }

        public BusinessException() : base(){}

        public BusinessException(string exceptionId, Exception innerException)
            : base("", innerException)
        {
            this.exceptionId = exceptionId;
        }

        public BusinessException(string exceptionId) : base()
        {
            this.exceptionId = exceptionId;
        }

        /// <summary>
        /// Only this constructor sets data; all others leave Data returning the base dictionary.
        /// </summary>
        public BusinessException(string exceptionId, IDictionary data) : base()
        {
            this.exceptionId = exceptionId;
            this.data = data;
        }

        public override IDictionary Data
        {
            get
            {
                return data ?? base.Data;
            }
        }

        /// <summary>
        /// The resource lookup uses the current UI culture; an unknown code yields just the prefix
        /// and code, since GetString returns null, and so do texts that are not embedded.
        /// </summary>
        public override string Message
        {
            get
            {
                string text = null;
                try
                {
                    text = BusinessExceptions.ResourceManager.GetString(exceptionId);
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                }
                return "Dorneno.BB.Exceptions.BusinessException " + exceptionId + ": " + text;
            }
        }

        public string ExceptionId
        {
            get
            {
                return exceptionId;
            }
        }

        private IDictionary data;
        /// <summary>
        /// Starts empty so the message never concatenates a null code.
        /// </summary>
        private string exceptionId = "";
    }
}
