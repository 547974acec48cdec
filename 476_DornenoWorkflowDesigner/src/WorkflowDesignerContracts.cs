using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Dorneno.GaltaNia;
using Dorneno.Workflow.Designer.Interfaces;

// The designer's data contracts and step interfaces that its classes and service name and no file
// declares; their members are the ones the service, the steps and the designer's client use.
namespace Dorneno.Workflow.Designer.Interfaces
{
	/// <summary>A decision step: it leads on by the values of its decision table.</summary>
	public interface IWorkflowDecisionLink : IWorkflowLink
	{
		string DecisionTableItemkey { get; set; }

		string DecisionTableName { get; }
	}

	public interface IWorkflowActionHandlerLink : IWorkflowLink
	{
	}

	public interface IWorkflowCollectorPointLink : IWorkflowLink
	{
	}

	public interface IWorkflowStartPointLink : IWorkflowLink
	{
	}
}

namespace Dorneno.Workflow.Designer
{
	/// <summary>
	/// The start point of a workflow: the step a new instance begins at.
	/// </summary>
	[DataContract]
	public class WorkflowStartPointLink : WorkflowLink, IWorkflowStartPointLink
	{
		public WorkflowStartPointLink()
		{
			LinkType = LinkTypes.StartPoint;
		}

		public WorkflowStartPointLink(IGaltaNiaWFLink diWFLink) : base(diWFLink)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override LinkTypes LinkType
		{
			get { return LinkTypes.StartPoint; }
			set { base.LinkType = LinkTypes.StartPoint; }
		}
	}

	/// <summary>The WEBCALL_TYPE of a computer action's stored XML: the call methods, then the standard actions that
	/// DefaultComputerActions.asmx runs (numbers after the call methods').</summary>
	public enum ComputerActionCallType
	{
		Default = 0,
		Website = 1,
		WebService = 2,
		StandardAction = 3,
		HtmlEmailing = 4,
		CreateNewItemAndHtmlEmailing = 5,
		CreateItemAndStartWorkflow = 6
	}

	[DataContract]
	public enum WeekOfMonth : sbyte
	{
		[EnumMember] First = 0,
		[EnumMember] Second = 1,
		[EnumMember] Third = 2,
		[EnumMember] Fourth = 3,
		[EnumMember] Last = 4
	}

	/// <summary>
	/// How the designer's property grid shows one property: its editor, category and order, as
	/// the property's PropertyEditor, Category, CategoryOrder and PropertyOrder attributes say.
	/// </summary>
	[DataContract]
	public class PropertyEditorInfo
	{
		[DataMember] public string PropertyName { get; set; }
		[DataMember] public string Category { get; set; }
		[DataMember] public int CategorySortOrder { get; set; }
		[DataMember] public int SortOrder { get; set; }
		[DataMember] public DefaultEditor Editor { get; set; }
		[DataMember] public EditorType EditorToUse { get; set; }
		[DataMember] public bool IsReadOnly { get; set; }

		/// <summary>
		/// One entry per public property that the grid may show (not marked
		/// EditorBrowsable(Never)), by category order, then property order.
		/// </summary>
		public static ObservableCollection<PropertyEditorInfo> GetCollectionFromType(Type t)
		{
			var list = new ObservableCollection<PropertyEditorInfo>();
			foreach (PropertyInfo pi in t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Select(p => new { P = p, I = Create(p) }).Where(x => x.I != null)
				.OrderBy(x => x.I.CategorySortOrder).ThenBy(x => x.I.SortOrder).Select(x => x.P))
			{
				list.Add(Create(pi));
			}
			return list;
		}

		private static PropertyEditorInfo Create(PropertyInfo pi)
		{
			var browsable = (EditorBrowsableAttribute)Attribute.GetCustomAttribute(pi, typeof(EditorBrowsableAttribute));
			if (browsable != null && browsable.State == EditorBrowsableState.Never) return null;
			if (pi.GetIndexParameters().Length > 0) return null;
			var editor = (PropertyEditor)Attribute.GetCustomAttribute(pi, typeof(PropertyEditor));
			var category = (CategoryAttribute)Attribute.GetCustomAttribute(pi, typeof(CategoryAttribute));
			var categoryOrder = (CategoryOrder)Attribute.GetCustomAttribute(pi, typeof(CategoryOrder));
			var order = (PropertyOrder)Attribute.GetCustomAttribute(pi, typeof(PropertyOrder));
			var readOnly = (ReadOnlyAttribute)Attribute.GetCustomAttribute(pi, typeof(ReadOnlyAttribute));
			var info = new PropertyEditorInfo
			{
				PropertyName = pi.Name,
				Category = category != null ? category.Category : string.Empty,
				CategorySortOrder = categoryOrder != null ? categoryOrder.CategorySortOrder : int.MaxValue,
				SortOrder = order != null ? order.SortOrder : int.MaxValue,
				Editor = editor != null ? editor.Editor : null,
				IsReadOnly = !pi.CanWrite || (readOnly != null && readOnly.IsReadOnly)
			};
			// the editor keeps its kind to itself (a protected member)
			info.EditorToUse = info.Editor != null ? (EditorType)typeof(DefaultEditor).GetProperty("EditorToUse", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(info.Editor) : EditorType.Default;
			return info;
		}
	}

	/// <summary>The answer to a step's save: its key (empty when the save failed).</summary>
	[DataContract]
	public class SaveWorkflowLinkResult
	{
		[DataMember] public string ItemKey { get; set; }
		[DataMember] public string SenderId { get; set; }
		[DataMember] public ObservableCollection<AutomaticCondition> Conditions { get; set; }
	}

	/// <summary>A step the designer did not change but moved or renumbered.</summary>
	[DataContract]
	public class UnchangedWorkflowLinkData
	{
		[DataMember] public string ItemKey { get; set; }
		[DataMember] public string ParentKey { get; set; }
		[DataMember] public WFLinkPosition Location { get; set; }
		[DataMember] public int NewSequence { get; set; }
	}
}
