/*
 * Holds an image as an in-memory stream of its bytes together with the image's extension as a
 * separate string, with both settable.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Sagas;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;

using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Dtos;
using Rebus.Events;
using Dorneno.Kcs.Email;

namespace Dorneno.Kcs.Email.Send
{
    public class ImageContent
    {
        public System.IO.MemoryStream Content { get; set; }
        public string ImageExtension { get; set; }
    }
}
