/*
 * Wraps DotLiquid rendering. The static constructor registers DomainDto and DomainFieldDataDto as
 * safe types exposing their public readable properties. Because it runs before any member is first
 * used, those types are registered before RenderDomain renders the configured domain template with
 * the DTO under the key "DomainDto".
 */
using DotLiquid;
using System.Linq;
using System.Reflection;

namespace Dorneno.Kcs.Baskets.Native
{
	public static class TemplateHelper
	{
		static TemplateHelper()
		{
			RegisterTemplateType<Dorneno.Kcs.Domains.Dtos.DomainDto>();
			RegisterTemplateType<Dorneno.Kcs.Domains.Dtos.DomainFieldDataDto>();
			// Templates then refer to members by their declared C# names instead of the default
			// lower-case underscore form.
			Template.NamingConvention = new DotLiquid.NamingConventions.CSharpNamingConvention();
		}

		public static void RegisterTemplateType<T>()
		{
			Template.RegisterSafeType(typeof(T), GetMemberNames<T>());
		}

		public static string[] GetMemberNames<T>()
		{
			return typeof(T)
				.GetProperties()
				.Where(x => x.CanRead && x.GetMethod.IsPublic)
				.Select(x => x.Name)
				.ToArray();
		}

		public static string Render(this string rawTemplate, Hash variables)
		{
			var template = Template.Parse(rawTemplate);
			return template.Render(variables);
		}

		public static string RenderDomain(Dorneno.Kcs.Domains.Dtos.DomainDto domainDto)
		{
			var hash = new Hash();
			hash.Add(nameof(Dorneno.Kcs.Domains.Dtos.DomainDto), domainDto);
			return HandlerSettings.DomainTemplate.Render(hash);
		}
	}
}
