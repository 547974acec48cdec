/*
 * Serializable subtype of BusinessExceptionMessage with no added members.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.News.Messages
{
    [Serializable]
    public class NewsBusinessExceptionMessage:BusinessExceptionMessage
    {
    }
}
