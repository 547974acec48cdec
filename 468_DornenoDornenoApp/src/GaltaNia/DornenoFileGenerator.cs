// The outside file generator that a server-side template hands its merge data to (IGaltaNiaTemplate.CreateExternalFileGenerator):
// the members its callers use.
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	/// <summary>How a generator answered: Result is the error text (ERROR), the progress id to poll (PROGRESS) or the address of the file (URL).</summary>
	public enum FileGenerationType
	{
		ERROR,
		PROGRESS,
		URL
	}

	public class FileGenerationResult
	{
		public FileGenerationType FileGenerationType { get; set; }
		public string Result { get; set; }
	}

	/// <summary>Generates the file of a blob from a template and the merge data (an XML document).</summary>
	public interface IDornenoFileGenerator
	{
		FileGenerationResult StartFileGeneration(IGaltaNiaBlob diTarget, IGaltaNiaTemplate diTemplate, XmlDocument xdMergeData);
	}
}
