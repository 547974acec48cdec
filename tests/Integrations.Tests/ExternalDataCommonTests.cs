using System.Text;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.ExternalData.Common;
using Xunit;

namespace Integrations.Tests
{
    public class ExternalDataCommonTests
    {
        [Fact]
        public void BusinessErrorIsTurnedIntoReplyWithResourceText()
        {
            var request = new RequestMessage { CorrelationId = "c-1" };

            var reply = ExceptionTransmitter.GetMessageUsingException(request, new EdpBusinessException("BE100001"));

            Assert.Equal("c-1", reply.CorrelationId);
            Assert.Equal("BE100001", reply.ExceptionDetails.Code);
            Assert.Contains("System error.", reply.ExceptionDetails.Message);
        }

        [Fact]
        public void XsiNilExtensionRewritesStufNilAttributes()
        {
            var message = new StringBuilder(@"<a StUF:nil=""true""/><b BG:nil=""true""/>");

            var result = new XsiNilExtension().UpdateMessage(message).ToString();

            Assert.Equal(@"<a xsi:nil = ""true""/><b xsi:nil = ""true""/>", result);
        }
    }
}
