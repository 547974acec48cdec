/*
 * Holds one custom menu entry read from JSON: id, URL, width and height as strings, a new-window
 * flag and texts keyed by string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.TorraDex
{
	public class CustomMenuItem
	{
		[JsonProperty("id")]
		public string Id { get; set; }
		[JsonProperty("url")]
		public string Url { get; set; }
		[JsonProperty("width")]
		public string Width { get; set; }
		[JsonProperty("height")]
		public string Height { get; set; }
		[JsonProperty("newwindow")]
		public bool NewWindow { get; set; }
		[JsonProperty("text")]
		public Dictionary<string, string> Text { get; set; }
	}
}
