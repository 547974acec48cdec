// Stand-in for CsXmpToolkit (a wrapper of Adobe's native XMP toolkit), which is not served here: opening a file fails as the wrapper does when its native XMP library is missing, so callers run without embedded metadata.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SE.Halligang.CsXmpToolkit
{
	public enum XmpFileMode { Read, ReadWrite }

	[Flags]
	public enum PropertyFlags { None = 0 }

	public sealed class Xmp : IDisposable
	{
		private Xmp() { }

		public XmpCore XmpCore { get; private set; }

		public static Xmp FromFile(string file, XmpFileMode mode)
		{
			throw new DllNotFoundException("Unable to load DLL 'XmpToolkit': the native XMP toolkit is not installed.");
		}

		public bool Save() { return false; }

		public void Dispose() { }
	}

	public sealed class XmpCore
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public bool GetProperty(string schemaNS, string propName, out DateTime value, out PropertyFlags options)
		{
			object o;
			options = PropertyFlags.None;
			value = properties.TryGetValue(schemaNS + propName, out o) ? (DateTime)o : DateTime.MinValue;
			return o != null;
		}

		public void SetProperty(string schemaNS, string propName, DateTime value, PropertyFlags options)
		{
			properties[schemaNS + propName] = value;
		}
	}

	public class XmpArray<T> : IEnumerable<T>
	{
		private readonly List<T> items = new List<T>();
		public void Clear() { items.Clear(); }
		public void Add(T item) { items.Add(item); }
		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class LangAlt
	{
		public string DefaultValue { get; set; }
		public void Clear() { DefaultValue = null; }
	}
}

namespace SE.Halligang.CsXmpToolkit.Schemas
{
	public class DublinCore
	{
		public DublinCore(Xmp xmp) { }
		public LangAlt Title { get; } = new LangAlt();
		public LangAlt Description { get; } = new LangAlt();
		public LangAlt Rights { get; } = new LangAlt();
		public string Type { get; set; }
		public string Format { get; set; }
		public string Source { get; set; }
		public string Coverage { get; set; }
		public string Identifier { get; set; }
		public XmpArray<string> Creator { get; } = new XmpArray<string>();
		public XmpArray<string> Subject { get; } = new XmpArray<string>();
		public XmpArray<string> Publisher { get; } = new XmpArray<string>();
		public XmpArray<string> Contributor { get; } = new XmpArray<string>();
		public XmpArray<string> Language { get; } = new XmpArray<string>();
		public XmpArray<string> Relation { get; } = new XmpArray<string>();
	}
}
