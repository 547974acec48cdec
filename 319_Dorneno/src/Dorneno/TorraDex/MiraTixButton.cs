/*
 * Rebuilds the posted form values before the base image button reads them: each key ending in ".x"
 * or ".y" keeps one whole-number value, other keys are copied unchanged, and the new collection
 * goes to the base LoadPostData.
 */
using System.Collections.Specialized;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    public class MiraTixButton : ImageButton
    {
        protected override bool LoadPostData(string sPostDataKey, NameValueCollection nvPostCollection)
        {
            NameValueCollection nvCollection = new NameValueCollection();

            for (int i = 0; i < nvPostCollection.Count; i++)
            {
                string key = nvPostCollection.GetKey(i);
                // Entries with no key are dropped from the rebuilt collection.
                if (key == null)
                {
                    continue;
                }

                string[] values = nvPostCollection.GetValues(i);

                if (key.EndsWith(".x") || key.EndsWith(".y"))
                {
                    // Only the first value is used, and the text before its first dot is kept, so
                    // "12.7" keeps "12".
                    string[] split = (values[0].Split('.'));

                    int index = 0;

                    // When parsing fails, index stays 0, so "abc" becomes "0".
                    int.TryParse(split[0], out index);

                    nvCollection.Add(key, index.ToString());
                }
                else
                {
                    foreach (string sValue in values)
                    {
                        nvCollection.Add(key, sValue);
                    }
                }
            }
            
            return base.LoadPostData(sPostDataKey, nvCollection);
        }
    }
}
