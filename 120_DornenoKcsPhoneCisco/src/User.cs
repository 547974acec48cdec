/*
 * Represents a Finesse user. FromXml reads the user document's fields and derives CurrentStatus
 * from its state, and Command writes a User request with state, loginId and extension through the
 * base XmlFormat.
 */
using Dorneno.Kcs.Core.Global;
using System.Xml;

namespace Dorneno.Kcs.Phone.Cisco
{
    public class User : BaseCiscoFinesseObject
    {

        #region Constants
        /// <summary>
        /// Only indexes 1, 2 and 4 appear, which in Command's argument order are State, LoginId and
        /// Extension. Url, LoginName, FirstName and LastName are passed but do not reach the
        /// output.
        /// </summary>
        private const string _command = "<User><state>{1}</state><loginId>{2}</loginId><extension>{4}</extension></User>";

        #endregion Constants

        #region Properties
        public string State { get; set; }
        /// <summary>
        /// Set only by FromXml, so it stays null on an instance built with the parameterless
        /// constructor.
        /// </summary>
        public PhoneStatusEnum? CurrentStatus { get; private set; }
        public string Extension { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Url { get; set; }

        #endregion

        #region Constructors
        public User()
        {

        }

        public User(string xml):base(xml)
        {

        }
        #endregion

        public override string Command
        {
            get
            {
                return XmlFormat(_command, Url, State, LoginId, LoginName, Extension, FirstName, LastName);
            }
        }


        public override void FromXml(string xml)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            var root = xmlDocument.DocumentElement.Name;

            Url = GetXPathValue(xmlDocument, root + "/uri");
            State = GetXPathValue(xmlDocument, root + "/state");
            Extension = GetXPathValue(xmlDocument, root + "/extension");
            LoginId = GetXPathValue(xmlDocument, root + "/loginId");
            LoginName = GetXPathValue(xmlDocument, root + "/loginName");
            FirstName = GetXPathValue(xmlDocument, root + "/firstName");
            LastName = GetXPathValue(xmlDocument, root + "/lastName");

            // Only the exact upper-case states READY and LOGOUT map to OPEN and CLOSED. Any other
            // value, including a missing state, leaves UNKNOWN.
            CurrentStatus = PhoneStatusEnum.UNKNOWN;

            switch (State)
            {
                case "READY":
                    CurrentStatus = PhoneStatusEnum.OPEN;
                    break;
                case "LOGOUT":
                    CurrentStatus = PhoneStatusEnum.CLOSED;
                    break;
            }
        }

    }
}
