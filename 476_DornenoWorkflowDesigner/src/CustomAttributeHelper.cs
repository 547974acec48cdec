/*
 * Keeps a process-wide string map that property classes write editor settings into by key and read
 * back with an optional default.
 */
using System.Collections.Generic;

namespace Dorneno.Workflow.Designer
{
  public static class CustomAttributeHelper
  {
    private static readonly Dictionary<string, string> dicDynamicConfigs = new Dictionary<string, string>();

    public static void SetDynamicEditorConfig(string propertyName, string configValue)
    {
      // A later write to the same key overwrites the earlier value.
      dicDynamicConfigs[propertyName] = configValue;
    }
    public static string GetDynamicEditorConfig(string propertyName,string defaultValue=null)
    {
      string value;
      return dicDynamicConfigs.TryGetValue(propertyName, out value) ? value : defaultValue;
    }
  }
}
