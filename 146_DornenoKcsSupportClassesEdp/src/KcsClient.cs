namespace Dorneno.Kcs.SupportClasses.Edp
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class KcsClient : System.ServiceModel.ClientBase<IKcs>, IKcs
	{
		
		public KcsClient()
		{
		}
		
		public KcsClient(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}
		
		public KcsClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public KcsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public KcsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		
		public SearchResultDto Query(SearchRequestDto searchData)
		{
			return base.Channel.Query(searchData);
		}
	}
}
