/*
 * Dispatches on the action argument. PreUpgrade and CheckUpgrade write a fixed status line to the
 * output file. Any other value runs each IInstallationCheck type in this assembly against one
 * settings dictionary read from XML, and writes the results as rows of an HTML table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Reflection;

namespace Dorneno.Kcs.PrerequisiteCheck
{
	public class Program
	{
		public static string OutputDirectory = System.AppDomain.CurrentDomain.BaseDirectory;

		static void Main(string[] args)
		{
			//the first argument is the action (e.g. 'PreUpgrade'), the second the settings file and the third the output file.
			if (string.Compare(args[0], "PreUpgrade", StringComparison.OrdinalIgnoreCase) == 0)
			{
				//Perform PreUpgrade opertion
				StreamWriter upw = new StreamWriter(args[2]);
				upw.WriteLine("NoConfigurationRequired");
				upw.Flush();
				upw.Close();
			}
			else if (string.Compare(args[0], "CheckUpgrade", StringComparison.OrdinalIgnoreCase) == 0)
			{
				//Perform CheckUpgrade operation
				StreamWriter upw = new StreamWriter(args[2]);
				Dictionary<string, string> settings = ReadSettings(args[1]);
				upw.WriteLine("SuccessTest");
				upw.Flush();
				upw.Close();
			}
			else
			{
				StreamWriter sw = new StreamWriter(args[2]);
				Dictionary<string,string> settings = ReadSettings(args[1]);
				sw.WriteLine("<table class=\"prerequisites\">");
				// Checks are found by reflection, so a new IInstallationCheck class runs without
				// being registered. It needs a parameterless constructor for
				// Activator.CreateInstance, and rows appear in the order GetTypes returns the
				// types.
				foreach (Type type in typeof(Program).Assembly.GetTypes())
				{
					if (type.GetInterfaces().Contains(typeof(IInstallationCheck)))
					{
						IInstallationCheck instance = Activator.CreateInstance(type) as IInstallationCheck;
						// Every check receives the same dictionary instance, so a change one check
						// makes to it is seen by the checks that run after it.
						instance.Settings = settings;
						InstallationCheckresult result = instance.Check();
						// Null or skipped results produce no row.
						if (result != null && !result.Skipped)
						{
							WriteResult(result, sw);
						}
					}
				}
				sw.WriteLine("</table>");
				sw.Flush();
				sw.Close();
			}
		}

		/// <summary>
		/// Read all the settings from the given file
		/// </summary>
		private static Dictionary<string,string> ReadSettings(string file)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			// The path is relative to the document, so only formElement children of a root element
			// named root are read.
			foreach (XmlNode element in doc.SelectNodes("root/formElement"))
			{
				XmlNode elemName = element.Attributes.GetNamedItem("name");
				XmlNode elemValue = element.Attributes.GetNamedItem("value");
				if (elemName != null && elemValue != null && !string.IsNullOrEmpty(elemName.Value))
				{
					// When a name repeats, the first value is kept and later ones are ignored;
					// entries without a name or value attribute, or with an empty name, were
					// already dropped above.
					if (!result.ContainsKey(elemName.Value))
					{
						result.Add(elemName.Value, elemValue.Value);
					}
				}
			}
			return result;
		}

		private static void WriteResult(InstallationCheckresult result, StreamWriter sw)
		{
			sw.WriteLine("<tr><td><span class=\"prerequisiteTitle\">" + result.CheckName + "</span><br/><span class=\"prerequisiteDescription\">" + result.CheckDescription + "</span></td>");
			// bool.ToString gives "True" or "False", so the image is images/successTrue.png or
			// images/successFalse.png.
			sw.WriteLine("<td><img src=\"images/success" + result.Success.ToString() + ".png\" /></td></tr>");
			// The details row is written only for failures, so Details on a passing result is
			// never shown.
			if (!result.Success)
			{
				sw.WriteLine("<tr><td colspan=\"2\" class=\"prerequisiteDetails\">" + result.Details + "</td></tr>");
			}
		}
	}
}
