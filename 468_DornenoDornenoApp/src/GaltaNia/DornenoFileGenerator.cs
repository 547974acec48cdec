// The outside file generator that a server-side template hands its merge data to (IGaltaNiaTemplate.CreateExternalFileGenerator):
// the members its callers use.
using System.Xml;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	/// <summary>How a generator answered: Result is the error text (ERROR), the progress id to poll (PROGRESS) or the address of the file (URL).
	/// A Connect file generator (218) answers with the names of its service (524): an asynchronous start is one to poll.</summary>
	public enum FileGenerationType
	{
		ERROR,
		PROGRESS,
		URL,
		ON_ERROR = ERROR,
		Error = ERROR,
		ImmediateASync = PROGRESS,
		ImmediateSync = URL
	}

	/// <summary>The state of a generation that is polled (the progress window of 011).</summary>
	public enum FileGenerationStatusValue
	{
		InProgress,
		Completed,
		Aborted,
		Postponed,
		UnknownRequestID,
		UnknownTemplate,
		BUSY = InProgress
	}

	public class Status
	{
		public string Description { get; set; }
		public FileGenerationStatusValue FileGenerationStatus { get; set; }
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

		Status FileGenerationStatus(string sReference);
	}

	/// <summary>The base of a file generator outside the engine (a template's pluggable IDornenoFileGenerator).</summary>
	public abstract class BaseExternalFileGenerator : IDornenoFileGenerator
	{
		public abstract FileGenerationResult StartFileGeneration(IGaltaNiaBlob dib, IGaltaNiaTemplate dit, XmlDocument xdGeneratedMetaData);

		public abstract Status FileGenerationStatus(string sReference);
	}
}
