/*
 * Reports the result of creating a representative: an ActionResult, the new representative's key
 * and a source string. No constructor is declared, so the message is built with the implicit
 * parameterless one and filled through the setters.
 */
namespace Dorneno.Kcs.Organizations.Messages
{
    using System;
    using Dorneno.Kcs.Core.Messages;

    [Serializable]
	public partial class CreateRepresentativeResponse : Message
    {
        private ActionResult result;
        private string newRepresentativeKey;
        private string objectSource;

        public ActionResult Result
        {
            get { return result; }
            set { result = value; }
        }

        public string NewRepresentativeKey
        {
            get { return newRepresentativeKey; }
            set { newRepresentativeKey = value; }
        }

        public string ObjectSource
        {
            get { return objectSource; }
            set { objectSource = value; }
        }
    }
}
