using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Messages;
using Xunit;

namespace Kcs.SocialMedia.Tests
{
    /// <summary>
    /// A tweet that mentions the account reaches a SignalR client of the web part through a
    /// search of the Twitter connector, and an answer to it is tweeted in reply.
    /// </summary>
    [Collection("SocialMediaPrograms")]
    public class TwitterTests
    {
        readonly SocialMediaPrograms _programs;

        public TwitterTests(SocialMediaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task NewSearchFindsTheMentionAndTheReplyIsTweetedInAnswerToIt()
        {
            var text = "@townhall is the pool open? " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var tweet = _programs.Twitter.Tweet("visitor", text);

            var found = await _programs.SearchThroughTheHub(SocialMediaType.Twitter, text);
            Assert.Equal("townhall|" + (string)tweet["id_str"], (string)found["Id"]);
            Assert.Equal("visitor", (string)found["User"]["ScreenName"]);

            var answer = "@visitor yes, until 22:00 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var reply = new SocialMediaReplyMessageDto { Message = answer, ParentMessageId = (string)found["Id"], Type = SocialMediaType.Twitter, DateTime = DateTime.Now };
            var replied = await _programs.Ask<ReplyMessageResponse>(new ReplyMessageRequest(reply, null, SocialMediaType.Twitter) { UserId = "u-1", LogOnName = "agent", SessionId = "s-1" }, r => r.ReplyMessage != null && r.ReplyMessage.Message == answer);

            var posted = _programs.Twitter.Tweets.Values.Single(t => (string)t["text"] == answer);
            Assert.Equal((string)tweet["id_str"], (string)posted["in_reply_to_status_id_str"]);
            Assert.Equal("townhall|" + (string)posted["id_str"], replied.ReplyMessage.Id);
        }
    }
}
