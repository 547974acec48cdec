// The bulk-operation interfaces, which the first commit uses and declares nowhere: written from the
// classes of this part that implement them and the members their callers use.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	/// <summary>Implemented by OPritaNor.</summary>
	public interface IPritaNor
	{
		string SelectedItemKeys { get; set; }
		Dorneno.DornenoApp.App Application { get; set; }
		Dorneno.DornenoApp.BgRequest BgRequest { get; set; }
		BulkProgressData BulkProgressData { get; }
		DornenoRpt.DornenoRpt Report { get; }
		string[] Parameters { get; set; }
		void ExecuteAction();
		event PritaNor.ProgressChanged OnProgressChanged;
		string Status { get; set; }
		string ProgressText { get; }
		string BulkActionResult { get; set; }
		bool ShouldAbort { get; set; }
		string ReportKey { get; set; }
		int Succeeded { get; set; }
		int Failed { get; set; }
		int FailedRights { get; set; }
		int FailedValidation { get; set; }
		int NoMatch { get; set; }
		int AlreadyLinked { get; set; }
		int ArchiveSucceeded { get; set; }
		int ArchiveFailed { get; set; }
	}

	/// <summary>Implemented by PritaNorFactory.</summary>
	public interface IPritaNorFactory
	{
	}

	/// <summary>Implemented by OPritaNorPrintRecords.</summary>
	public interface IPritaNorPrintRecords : IPritaNor
	{
		string BlobItemSelectionKey { get; set; }
		string MetaDataSelectionKey { get; set; }
	}

	/// <summary>Implemented by OPritaNorSignRecords.</summary>
	public interface IPritaNorSignRecords : IPritaNor
	{
		Dorneno.GaltaNias.OGaltaNiaSelection BlobItemSelection { get; set; }
		IniFile DigitalSignFile { get; }
	}

}
