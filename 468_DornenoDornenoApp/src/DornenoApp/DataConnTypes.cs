// The table and full-text interfaces of the data layer, which the first commit uses and declares
// nowhere: written from TableInfo and FullText (297) and the members their callers use.
using System;

namespace Dorneno.DornenoApp
{
	[Flags]
	public enum FieldAttributes
	{
		cfNothing = 0,
		cfNull = 1,
		cfPrimaryKey = 2,
		cfUnique = 4
	}

	public static class DbFullText
	{
		public delegate void DbFullTextStatusEvent(object sender, string sStatus);
		public delegate void DbFullTextProgressEvent(object sender, string sProgressType, int iProgressValue, int iProgressMaximum);
	}

	/// <summary>Implemented by FullText.</summary>
	public interface IDbFullText
	{
		event DbFullText.DbFullTextStatusEvent DbFullTextStatus;
		event DbFullText.DbFullTextProgressEvent DbFullTextProgress;
		bool ShouldConvertMemoField { get; }
		void EnableFullText(string sCtxSysPassword, bool bSkipMemo, DateTime dtScheduleStartTime, DateTime dtScheduleEndTime);
		void SchedulePopulation(bool bFullPopulation, DateTime dtScheduleStartTime, DateTime dtScheduleEndTime);
		bool ExecuteScheduledPopulation();
		bool IndexCreationIsScheduled { get; }
		void ConvertMemo();
	}

	/// <summary>Implemented by TableInfo.</summary>
	public interface ITableInfo
	{
		object[] PrimaryKey { get; }
		string ServerVersion { get; set; }
		string ToQuery();
		void CreateTriggerQuery(IElsaRio conn);
		void AddField(string fieldName, Type fieldType, int fieldSize, FieldAttributes fieldAttrib);
		string TableName { get; set; }
	}

}
