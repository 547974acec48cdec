// A workflow of an item type as the workflows endpoint lists it (WorkflowsService), declared nowhere in the first commit.
namespace SydaFen.RestApi.Model
{
	public class Workflow : BaseHateoasObject
	{
		public string Key { get; set; }

		public string WorkflowName { get; set; }
	}
}
