/*
 * Carries an error identified by an ID string and turns it into localized text and a transfer
 * object. The ID is the key for lookups in BusinessExceptions.ResourceManager: the bare ID gives
 * the message, and the suffixes _HelpText and _HelpLink give the help entries. ToDto copies these
 * values into a BusinessExceptionDto and derives the category from the ID prefix when none was
 * set. It also flattens the inner exception through GetExceptionMessage, which adds database, web
 * and mail details. Serialization writes and reads the ID, affected element, type and custom
 * dictionary under fixed keys.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;
using System.Text;
using Dorneno.Kcs.Core.Dtos;

using NHibernate;
using NHibernate.Exceptions;
using System.Net;
using System.Net.Mail;

namespace Dorneno.Kcs.Core.Exceptions
{
	[Serializable]
	public class BusinessException : Exception
	{
		private IDictionary data;
		private string uiCulture;
		private string exceptionId = "";
		private string affectedElement = "";
		private ExceptionType exceptionType = ExceptionType.Unknown;

		/// <summary>
		/// Reads back the four values GetObjectData stores, so the key strings must stay identical
		/// in both methods or the lookup throws during deserialization. uiCulture is not among
		/// them, so it is null after a round trip.
		/// </summary>
		protected BusinessException(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context)
		{
			this.exceptionId = serializationInfo.GetString("BusinessException.ExceptionId");
			this.affectedElement = serializationInfo.GetString("BusinessException.AffectedElement");
			this.exceptionType = (ExceptionType)serializationInfo.GetValue("BusinessException.ExceptionType", typeof(ExceptionType));
			this.data = (IDictionary)serializationInfo.GetValue("BusinessException.Data", typeof(IDictionary));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base call comes first so the standard exception fields are written alongside the
			// custom ones.
			base.GetObjectData(info, context);
			info.AddValue("BusinessException.ExceptionId", exceptionId);
			info.AddValue("BusinessException.AffectedElement", affectedElement);
			info.AddValue("BusinessException.ExceptionType", exceptionType, typeof(ExceptionType));
			info.AddValue("BusinessException.Data", data, typeof(IDictionary));
		}

		/// <summary>
		/// The base message is left empty because Message is overridden and built from resources.
		/// </summary>
		public BusinessException() : base("")
		{
		}
		public BusinessException(string exceptionId, Exception innerException) : base("", innerException)
		{
			this.exceptionId = exceptionId;
		}

		public BusinessException(string exceptionId) : base("")
		{
			this.exceptionId = exceptionId;
		}

		/// <summary>
		/// A dictionary passed here replaces the base Data dictionary in the Data getter, and a
		/// null one leaves the base dictionary in effect.
		/// </summary>
		public BusinessException(string exceptionId, IDictionary data) : base("")
		{
			this.exceptionId = exceptionId;
			this.data = data;
		}

		/// <summary>
		/// This holds the dictionary given to the constructor. The other constructors fall back to
		/// the base dictionary.
		/// </summary>
		public override IDictionary Data
		{
			get
			{
				return data ?? base.Data;
			}
		}

		public string UICulture
		{
			get
			{
				return uiCulture;
			}
			// Stores the name and, if CultureInfo accepts it, switches the current thread's UI
			// culture, which ResourceManager.GetString uses for the lookups below. An unknown name
			// is swallowed and leaves the thread culture unchanged. The switch affects the whole
			// thread, not only this exception.
			set
			{
				this.uiCulture = value;

				if (!String.IsNullOrEmpty(uiCulture))
				{
					CultureInfo myci = null;

					try
					{
						myci = new CultureInfo(uiCulture);
					}
					catch
					{
					}

					if (myci != null)
					{
						Thread.CurrentThread.CurrentUICulture = myci;
					}
				}
			}
		}

		public ExceptionType ExceptionType
		{
			get
			{
				return this.exceptionType;
			}
			set
			{
				this.exceptionType = value;
			}
		}

		public override string HelpLink
		{
			get
			{
				// The lookup key is the ID plus a suffix, for example "BE001_HelpLink", and a
				// missing entry yields null.
				return BusinessExceptions.ResourceManager.GetString(exceptionId + "_HelpLink");
			}
		}

		public string HelpText
		{
			get
			{
				return BusinessExceptions.ResourceManager.GetString(exceptionId + "_HelpText");
			}
		}
		public override string Message
		{
			get
			{
                // For example, the ID "VE12" yields the text for "VE12", then " (", the text for
                // "ERRORCODE", a space, "VE12" and ")". A missing resource is concatenated as
                // empty text.
                return BusinessExceptions.ResourceManager.GetString(exceptionId) + " (" + BusinessExceptions.ResourceManager.GetString("ERRORCODE") + " " + exceptionId + ")";
			}
		}

		public string MessageText
		{
			get
			{
				return BusinessExceptions.ResourceManager.GetString(exceptionId);
			}
		}

		public string ExceptionId
		{
			get
			{
				return exceptionId;
			}
		}

		public string AffectedElement
		{
			get
			{
				return affectedElement;
			}
			set
			{
				affectedElement = value;
			}
		}

		/// <summary>
		/// Returns null for null input, otherwise a new DTO filled from this exception's
		/// resource-based properties.
		/// </summary>
		public static BusinessExceptionDto ToDto(BusinessException businessException)
		{
			BusinessExceptionDto businessExceptionDto = null;
			if (businessException != null)
			{
				businessExceptionDto = new BusinessExceptionDto();
				businessExceptionDto.Code = businessException.ExceptionId;
				businessExceptionDto.HelpText = businessException.HelpText;
				businessExceptionDto.Message = businessException.Message;

				if (businessException.InnerException != null)
				{
					businessExceptionDto.InnerExceptionType = businessException.InnerException.GetType().FullName;
					businessExceptionDto.InnerExceptionMessage = GetExceptionMessage(businessException.InnerException);
				}

				businessExceptionDto.AffectedElement = businessException.AffectedElement;

				// The category is inferred from the first two characters of the ID only when no
				// type was set explicitly. For example, "WA7" gives Warning. An ID shorter than
				// two characters, or one with an unlisted prefix, leaves the DTO's type at its
				// default.
				if (businessException.ExceptionType == ExceptionType.Unknown)
				{
					string exceptionIdPrefix = businessException.ExceptionId ?? "";
					switch (exceptionIdPrefix.Length >= 2 ? exceptionIdPrefix.Substring(0, 2) : "")
					{
						case "BE":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.Error;
							break;
						case "VE":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.ValidationError;
							break;
						case "IN":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.Notice;
							break;
						case "WA":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.Warning;
							break;
						case "CE":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.CriticalError;
							break;
						case "HC":
							businessExceptionDto.ExceptionType = Dtos.ExceptionType.HealthCheck;
							break;
						default:
							break;
					}
				}
				else
				{
					// The cast goes by the underlying numeric value, so both enums need matching
					// members at matching numbers.
					businessExceptionDto.ExceptionType = (Dtos.ExceptionType)businessException.ExceptionType;
				}
			}

			return businessExceptionDto;
		}

		/// <summary>
		/// Builds the text for one exception. For ADO, web and SMTP exceptions it recurses into the
		/// inner exception, and each nested call ends with its own "======" line. Other types give
		/// only their message and the closing line.
		/// </summary>
		private static string GetExceptionMessage(Exception ex)
		{
			StringBuilder message = new StringBuilder();
			message.Append(ex.Message);

			// If ex is an Ado Exception, provide extra details
			if (ex is ADOException && !(ex is GenericADOException))
			{
				message.Append("\r\n== Ado Exception Details =====\r\n");

				ADOException adoEx = ex as ADOException;
				if (ex.InnerException != null)
				{
					message.AppendLine("Inner Message: " + GetExceptionMessage(ex.InnerException));
				}

				message.AppendLine("SQL: " + adoEx.SqlString);
			}

			if (ex is GenericADOException)
			{
				message.Append("\r\n== Generic Ado Exception Details =====\r\n");

				GenericADOException genAdoEx = ex as GenericADOException;
				if (ex.InnerException != null)
				{
					message.AppendLine("Inner Message: " + GetExceptionMessage(ex.InnerException));
				}

				message.AppendLine("SQL: " + genAdoEx.SqlString);
			}

			// If ex is an Web Exception, provide extra details
			if (ex is WebException)
			{
				message.Append("\r\n== Web Exception Details =====\r\n");

				WebException webEx = ex as WebException;
				if (ex.InnerException != null)
				{
					message.AppendLine("Inner Message: " + GetExceptionMessage(ex.InnerException));
				}

				message.AppendLine("Status: " + webEx.Status.ToString());
			}

			// If ex is an Smtp Exception, provide extra details
			if (ex is System.Net.Mail.SmtpException)
			{
				message.Append("\r\n== Smtp Exception Details =====\r\n");

				SmtpException smtpEx = ex as SmtpException;
				if (ex.InnerException != null)
				{
					message.AppendLine("Inner Message: " + GetExceptionMessage(ex.InnerException));
				}

				if (!String.IsNullOrEmpty(smtpEx.StatusCode.ToString()))
				{
					message.AppendLine("Status code: " + smtpEx.StatusCode.ToString());
				}
			}

			message.AppendLine("======");

			return message.ToString();
		}
	}
}
