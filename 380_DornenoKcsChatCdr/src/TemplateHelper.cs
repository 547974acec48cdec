/*
 * Renders chat history into text with DotLiquid. The static constructor registers the public
 * readable properties of ChatDto and ChatHistoryDto as safe types so templates may read them, and
 * sets the C# naming convention so templates use property names as written. RenderChatHistory
 * sorts the rows by MessageDateTime and renders the template text held in HandlerSettings.
 */
using System.Collections.Generic;
using System.Linq;
using DotLiquid;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Chat.Cdr
{
    public static class TemplateHelper
    {
        static TemplateHelper()
        {
            RegisterTemplateType<ChatDto>();
            RegisterTemplateType<ChatHistoryDto>();
            Template.NamingConvention = new DotLiquid.NamingConventions.CSharpNamingConvention();
        }

        public static void RegisterTemplateType<T>()
        {
            Template.RegisterSafeType(typeof(T), GetMemberNames<T>());
        }

        public static string[] GetMemberNames<T>()
        {
            return typeof(T).GetProperties()
                .Where(p => p.CanRead && p.GetMethod.IsPublic)
                .Select(p => p.Name).ToArray();
        }

        public static string Render(this string rawTemplate, Hash variables)
        {
            // The template is parsed again on every call.
            var template = Template.Parse(rawTemplate);
            return template.Render(variables);
        }

        public static string RenderChatHistory(List<ChatHistoryDto> chatHistoryList)
        {
            var variables = new Hash();
            variables.Add("ChatHistoryList", chatHistoryList.OrderBy(x => x.MessageDateTime).ToList());
            return HandlerSettings.ChatHistoryTemplate.Render(variables);
        }
    }
}
