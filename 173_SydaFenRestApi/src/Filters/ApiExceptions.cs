// The services' exceptions, declared nowhere in the first commit and written from their callers: RestExceptionFilter answers
// NotFoundException 404, ForbiddenException 403 and BusinessException 400 (with its type's number and message).
using System;

namespace SydaFen.RestApi.Filters
{
	public class NotFoundException : Exception
	{
		public NotFoundException() : base("Not found") { }
		public NotFoundException(string sMessage) : base(sMessage) { }
	}

	public class ForbiddenException : Exception
	{
		public ForbiddenException() : base("Forbidden") { }
		public ForbiddenException(string sMessage) : base(sMessage) { }
	}

	public class BusinessException : Exception
	{
		public BusinessExceptionType Type { get; private set; }

		public string Language { get; private set; }

		public BusinessException(BusinessExceptionType type, string sLanguage) : this(type, sLanguage, type.ToString()) { }

		public BusinessException(BusinessExceptionType type, string sLanguage, string sMessage) : base(sMessage)
		{
			Type = type;
			Language = sLanguage;
		}
	}
}
