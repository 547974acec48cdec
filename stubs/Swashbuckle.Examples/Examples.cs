// Stand-in for Swashbuckle.Examples (request and response examples in Swagger documents), which is not served here: the
// attribute names an action's example request and the provider that makes it; GetExamples answers the example object.
using System;

namespace Swashbuckle.Examples
{
	public interface IExamplesProvider
	{
		object GetExamples();
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class SwaggerRequestExampleAttribute : Attribute
	{
		public SwaggerRequestExampleAttribute(Type requestType, Type examplesProviderType)
		{
			RequestType = requestType;
			ExamplesProviderType = examplesProviderType;
		}

		public Type RequestType { get; private set; }

		public Type ExamplesProviderType { get; private set; }

		/// <summary>The example request that the provider makes.</summary>
		public object GetExample()
		{
			return ((IExamplesProvider)Activator.CreateInstance(ExamplesProviderType)).GetExamples();
		}
	}
}
