/*
 * Shapes a summarize request whose JSON names are lowercase document, tasks and model.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
namespace Dorneno.Kcs.SystemComponents.Dtos
{
	[Schema(ClassType.Dto)]
	[Serializable]
	public class SummarizeRequestPayloadDto : BaseDto
	{
		#region Public Properties
		[JsonProperty("document")]
		public string Document { get; set; }

		/// <summary>
		/// A JArray, so each task entry is free-form JSON without a fixed type.
		/// </summary>
		[JsonProperty("tasks")]
		public JArray Tasks { get; set; }

		[JsonProperty("model")]
		public string Model { get; set; }
		#endregion Public Properties
	}
}
