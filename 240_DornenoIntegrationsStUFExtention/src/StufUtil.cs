using System;
using System.Reflection;
using System.ServiceModel;
using log4net;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;

namespace Dorneno.Integrations.StUF.Extention
{
    /// <summary>
    /// StUF utility class
    /// </summary>
    public static class StufUtil
    {
        /// <summary>
        /// Resource-backed StUF fault codes from the validator are mapped to StUF reply codes in
        /// GetStUfCode; any other code becomes StUF058.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StufUtil));
        /// <summary>
        /// The same configuration keys the validator reads. Replies built here take these values as
        /// their sender, so they must match what incoming messages are checked against.
        /// </summary>
        private const string RECEIVERAPPLICATION = "ReceiverApplication";
        private const string RECEIVERORGANIZATION = "ReceiverOrganization";

        /// <summary>
        /// Gets the referentienummer from Stuurgegevens object
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static string GetReferentienummer(this BaseStuurgegevens stuurgegevens)
        {
            // A null stuurgegevens yields an empty string rather than null, so callers can test
            // the result with string checks.
            var referentienummer = string.Empty;

            if (stuurgegevens != null) 
                referentienummer = stuurgegevens.referentienummer;

            Logger.DebugFormat("Referentienummer='{0}'", referentienummer);
            return referentienummer;
        }

        /// <summary>
        /// Gets the correlation identifier from Stuurgegevens object
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static string GetCorrelationId(BaseStuurgegevens stuurgegevens)
        {
            var correlationId = GetReferentienummer(stuurgegevens);

            // A whitespace-only referentienummer counts as missing too, so a fresh id is generated
            // rather than passing blanks through as a correlation id.
            if (string.IsNullOrWhiteSpace(correlationId))
            {
                // The "N" format has no hyphens and gives 32 hex characters; ToUpper makes the
                // letters capitals.
                correlationId = Guid.NewGuid().ToString("N").ToUpper(); //Generates 32 digit unique number. Eg- AE1D0F15E037472FA6F7F16928070FC9
                Logger.DebugFormat("Provided Referentienummer is empty. Generated unique CorrelationId.");
            }

            Logger.DebugFormat("CorrelationId='{0}'", correlationId);
            return correlationId;
        }

        /// <summary>
        /// Creates the Fo03 bericht.
        /// </summary>
        /// <param name="beException">The execption message.</param>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static FaultException<Fo03Bericht> CreateFo03BerichtException(this BusinessExceptionMessage beException, BaseStuurgegevens stuurgegevens = null)
        {
            // A null beException returns null rather than a fault, so callers must check before
            // throwing.
            FaultException<Fo03Bericht> exception = null;
            if(beException != null)
                exception = CreateFo03BerichtException(beException.ExceptionDetails, stuurgegevens);

            return exception;
        }

        /// <summary>
        /// Creates the Fo03 bericht.
        /// </summary>
        /// <param name="beException">The execption message.</param>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static FaultException<Fo03Bericht> CreateFo03BerichtException(BusinessExceptionDto beException, BaseStuurgegevens stuurgegevens = null)
        {
            FaultException<Fo03Bericht> exception = null;
            if (beException != null)
            {
                var fo03bericht = new Fo03Bericht
                {
                    body = GetFoutbericht(beException),
                    stuurgegevens = PrepareStuurgegevens<Fo03BerichtStuurgegevens>(stuurgegevens, Berichtcode.Fo03)
                };
                // The fault reason is empty and the action URI names the Fo03 message, so clients
                // tell the fault type by the action and the detail body, not the reason text.
                exception = new FaultException<Fo03Bericht>(fo03bericht, string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo03Bericht");
            }
            return exception;
        }

        /// <summary>
        /// Creates the Fo02 bericht.
        /// </summary>
        /// <param name="beException">The message exception.</param>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static FaultException<Fo02Bericht> CreateFo02BerichtException(this BusinessExceptionMessage beException, BaseStuurgegevens stuurgegevens = null)
        {
            FaultException<Fo02Bericht> exception = null;
            if(beException != null)
                exception = CreateFo02BerichtException(beException.ExceptionDetails, stuurgegevens);

            return exception;
        }

        /// <summary>
        /// Creates the Fo02 bericht.
        /// </summary>
        /// <param name="beException">The message exception.</param>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static FaultException<Fo02Bericht> CreateFo02BerichtException(BusinessExceptionDto beException, BaseStuurgegevens stuurgegevens = null)
        {
            FaultException<Fo02Bericht> exception = null;
            if (beException != null)
            {
                var fo02bericht = new Fo02Bericht
                {
                    body = GetFoutbericht(beException),
                    stuurgegevens = PrepareStuurgegevens<Fo02BerichtStuurgegevens>(stuurgegevens, Berichtcode.Fo02)
                };
                // Same pattern as the Fo03 fault, but with the Fo02 action URI used for
                // synchronous replies.
                exception = new FaultException<Fo02Bericht>(fo02bericht, string.Empty, new FaultCode("Sender"), "http://www.egem.nl/StUF/StUF0301/Fo02Bericht");
            }
            return exception;
        }

        /// <summary>
        /// Prepares the bv03 bericht.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static Bv03Bericht GetBv03Bericht(this BaseStuurgegevens stuurgegevens)
        {
            // Only stuurgegevens is set. The acknowledgement carries no body and always takes the
            // configured sender, never the incoming receiver.
            return new Bv03Bericht
            {
                stuurgegevens = PrepareStuurgegevens<Bv03BerichtStuurgegevens>(stuurgegevens, Berichtcode.Bv03)
            };
        }

        /// <summary>
        /// Prepares the bv02 bericht.
        /// </summary>
        /// <param name="stuurgegevens">The stuurgegevens.</param>
        /// <returns></returns>
        public static Bv02Bericht GetBv02Bericht(BaseStuurgegevens stuurgegevens)
        {
            return new Bv02Bericht
            {
                stuurgegevens = PrepareStuurgegevens<Bv02BerichtStuurgegevens>(stuurgegevens, Berichtcode.Bv02)
            };
        }

        /// <summary>
        /// Create a general exception for async bericht
        /// </summary>
        /// <param name="stuurgegevens"></param>
        /// <returns></returns>
        public static FaultException<Fo03Bericht> CreateUnknownErrorExceptionAsynch(BaseStuurgegevens stuurgegevens = null)
        {
            // The code BE000001 is not handled in GetStUfCode, so this fault always goes out as
            // StUF058.
            return CreateFo03BerichtException(GetUnknownErrorException(), stuurgegevens);
        }

        /// <summary>
        /// Create a general exception for sync bericht
        /// </summary>
        /// <param name="stuurgegevens"></param>
        /// <returns></returns>
        public static FaultException<Fo02Bericht> CreateUnknownErrorExceptionSynch(BaseStuurgegevens stuurgegevens = null)
        {
            return CreateFo02BerichtException(GetUnknownErrorException(), stuurgegevens);
        }

        /// <summary>
        /// Gets unknown exception
        /// </summary>
        /// <returns></returns>
        private static BusinessExceptionDto GetUnknownErrorException()
        {
            return new BusinessExceptionDto
            {
                Code = "BE000001", Message = "Unknown error"
            };
        }

        /// <summary>
        /// Gets the stuf sender details whose firing the request.
        /// </summary>
        private static Systeem GetSenderDetails()
        {
            // Both values may be null if the keys are not configured. They are passed through
            // unchecked into the reply's zender.
            string application = Configuration.BootStraper.configurationSettingManager.GetStringValue(RECEIVERAPPLICATION);
            string organization = Configuration.BootStraper.configurationSettingManager.GetStringValue(RECEIVERORGANIZATION);

            return new Systeem
            {
                applicatie = application, organisatie = organization
            };
        }
        
        /// <summary>
        /// Gets sender details from provided reciever details
        /// </summary>
        /// <returns></returns>
        private static Systeem GetSenderDetails(Systeem receiver)
        {
            // With a null receiver the result is a Systeem with both fields null, not a null
            // Systeem.
            return new Systeem{
                applicatie = receiver?.applicatie,
                organisatie = receiver?.organisatie
            };
        }

        /// <summary>
        /// Gets the foutbericht.
        /// </summary>
        /// <param name="beException">The be exception.</param>
        /// <returns></returns>
        private static Foutbericht GetFoutbericht(BusinessExceptionDto beException)
        {
            // GetStUfCode uses a switch on string, so a null Code falls to the default branch
            // instead of throwing.
            string stUfCode = GetStUfCode(beException.Code);

            var foutBericht = new Foutbericht()
            {
                omschrijving = beException.Message,
                code = stUfCode,
                plek = Foutplek.C, //We always generate request
                detailsXML = new FoutdetailsXML() //Skipped to populate the exception details as we cannot do anything even we do
            };
            // Logged at error level each time a fault body is built, even when the caller never
            // throws the fault.
            Logger.ErrorFormat("Sending exception. Code:{0} , Message: {1}", stUfCode, beException.Message);

            return foutBericht;
        }

        /// <summary>
        /// Gets the stuf code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        private static string GetStUfCode(string code)
        {
            string result;
            switch (code)
            {
                //Teleport deviations to appropriate stuf codes 
                case "StUF0003":
                // Wrong receiver organisation (StUF0003) and wrong receiver application (StUF0004)
                // both map to the same reply code.
                case "StUF0004":
                    result = "StUF010"; break;
                case "StUF0002":
                    result = "StUF013"; break;
                default:
                    result = "StUF058"; break;
            }
             
            return result;
        }

        /// <summary>
        /// Prepare new Stuurgegevens from the provided source object
        /// </summary>
        /// <param name="source"></param>
        /// <param name="code"></param>
        /// <param name="useRecieverAsSender"></param>
        /// <returns></returns>
        public static T PrepareStuurgegevens<T>(BaseStuurgegevens source, Berichtcode code, bool useRecieverAsSender = false) where T : BaseStuurgegevens, new()
        {
            // The source's zender becomes the reply's ontvanger, and the source's referentienummer
            // becomes crossRefnummer, linking the reply to the request. With a null source,
            // ontvanger is an empty Systeem and crossRefnummer is null.
            T duplicate = new T()
            {
                berichtcode = code,
                zender = useRecieverAsSender ? GetSenderDetails(source?.ontvanger) : GetSenderDetails(),
                ontvanger = source?.zender ?? new Systeem(),
                tijdstipBericht = DateTime.Now.ToString(@"yyyyMMddHHmmssfff"),
                referentienummer = Guid.NewGuid().ToString(),
                crossRefnummer = source?.referentienummer
            };
            return duplicate;
        }

        /// <summary>
        /// Gets the value held by the property Value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">Object</param>
        /// <param name="noValue">The default value to return if StUFDataType.noValue is specified.</param>
        /// <returns></returns>
        public static T GetValue<T>(this Object obj, T noValue = default(T))
        {
            // A noValue marker other than nietOndersteund or onbekend yields default(T), not the
            // caller's noValue.
            T result = default(T); //default
            if (obj != null)
            {
                // The marker is checked before Value is read, because a field flagged this way
                // carries no meaningful Value.
                if (IsNoValueSpecified(obj))
                {
                    var noValueAttr = GetNoValue(obj);
                    if (noValueAttr == NoValue.nietOndersteund || noValueAttr == NoValue.onbekend)
                        result = noValue;
                }
                else
                    result = GetPropertyValue<T>(obj, "Value");
            }
            return result;
        }

        /// <summary>
        /// Tries to gets the value held by the property Value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">Object</param>
        /// <param name="value">Value of the obj.Value</param>
        /// <returns>false, if exception or obj is null or NoValueSpecified</returns>
        public static bool TryGetValue<T>(this Object obj, out T value)
        {
            bool result = false;
            value = default(T);

            try
            {
                // A noValue marker returns false here. The overload that takes a noValue argument
                // returns true in that case instead.
                if (obj != null && !IsNoValueSpecified(obj))
                {
                    value = GetPropertyValue<T>(obj, "Value");
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // All exceptions are swallowed, including a missing property or a failed cast, and
                // surface only as false plus a log entry.
                Logger.Error(ex, ex);
            }
            return result;
        }

        /// <summary>
        /// Tries to gets the value held by the property Value.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">Object</param>
        /// <param name="value">Value of the obj.Value</param>
        /// <param name="noValue">The default value to return if StUFDataType.noValue is specified.</param>
        /// <returns>false, if exception or obj is null</returns>
        public static bool TryGetValue<T>(this Object obj, out T value, T noValue)
        {
            bool result = false;
            value = default(T);

            try
            {
                value = GetValue<T>(obj, noValue);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

            return result;
        }

        /// <summary>
        /// Gets the NoValueProperty
        /// </summary>
        /// <param name="obj">Object</param>
        public static NoValue GetNoValue(Object obj)
        {
            return GetPropertyValue<NoValue>(obj, "noValue");
        }

        /// <summary>
        /// Determines whether NoValue property is specified
        /// </summary>
        /// <param name="obj">Object</param>
        public static bool IsNoValueSpecified(Object obj)
        {
            return GetPropertyValue<bool>(obj, "noValueSpecified");
        }

        /// <summary>
        /// Reflection works on any generated field type that has the named property. A null obj
        /// throws NullReferenceException from GetType, which only the TryGetValue callers catch.
        /// </summary>
        private static T GetPropertyValue<T>(object obj, string name)
        {
            PropertyInfo pi = obj.GetType().GetProperty(name);
            if (pi == null)
                throw new ArgumentException($"The provided object of type '{obj.GetType().Name}' is not valid. It doesn't contain '{name}' Value property");

            // An unboxing cast: T must match the property type exactly, for example a bool
            // property cannot be read as bool? or int.
            return (T)pi.GetValue(obj);
        }
    }
}
