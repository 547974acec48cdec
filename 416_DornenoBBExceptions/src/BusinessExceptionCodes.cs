/*
 * Defines string codes that can be passed as a BusinessException's exceptionId, which also serves
 * as its resource message key.
 */
namespace Dorneno.BB.Exceptions
{
    public class BusinessExceptionCodes
    {
        public const string EMPTY_COLLECTIONIDENTIFIER = "BE000001";
        public const string EMPTY_IDENTIFIER = "BE000002";
        public const string NULL_DOCUMENT = "BE000003";
        public const string NULL_CITIZEN = "BE000004";
        public const string NULL_MESSAGE = "BE000005";
    }
}
