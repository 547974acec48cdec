/*
 * Extends ScriptManager so that WebForms.js, TreeView.js and the MicrosoftAjax and
 * AjaxControlToolkit scripts are fetched from a Dorneno.TorraDex.Javascript path instead of their
 * embedded resources. OnInit registers the two web-form scripts and OnLoad creates the tracking
 * lists. OnResolveScriptReference runs for each reference, rewrites the streamable ones and
 * records the others. The lists exist only after a successful OnInit, so the order OnInit, OnLoad,
 * then resolve is required.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Diagnostics;
using AjaxControlToolkit;

namespace Dorneno.TorraDex
{
    [Themeable(true)]
    public class DornenoBaseScriptManager : ScriptManager
    {
        /// <summary>
        /// Identifies a script by assembly and name; Loaded marks it as covered by a load that is
        /// already planned.
        /// </summary>
        class ScriptEntry
        {
            public readonly string Assembly;
            public readonly string Name;
            public readonly string Culture;
            public bool Loaded;

            public ScriptEntry(string assembly, string name, string culture)
            {
                Assembly = assembly;
                Name = name;
                Culture = culture;
            }
            public ScriptEntry(ScriptReference scriptReference)
                : this(scriptReference.Assembly, scriptReference.Name, null)
            {
            }

            /// <summary>
            /// Equality ignores Culture, so List.Contains treats two cultures of one script as the
            /// same entry.
            /// </summary>
            public override bool Equals(object obj)
            {
                ScriptEntry o = (ScriptEntry)obj;
                return o.Assembly == this.Assembly && o.Name == this.Name;
            }

            public override int GetHashCode()
            {
                // Entries are created only after both values are checked non-empty, so neither is
                // null here.
                return Assembly.GetHashCode() ^ Name.GetHashCode();
            }
        }

        List<ScriptEntry> _scriptEntries;
        private string m_sDornenoScriptUrl = null;

	    List<ScriptReference> _disabledScriptReferences;
        List<ScriptReference> _uncombinableScriptReferences;  

        bool m_bInitSucceeded = false;
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // If OnInit failed, base.OnLoad is skipped and the lists stay null.
                if (m_bInitSucceeded)
                {
                    _disabledScriptReferences = new List<ScriptReference>();
                    _uncombinableScriptReferences = new List<ScriptReference>();
                    _scriptEntries = new List<ScriptEntry>();
                    base.OnLoad(e);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            try
            {
                base.OnInit(e);
                // Both resources are embedded in System.Web, which defines these types, and both
                // names are on the streamable list.
                AddClientScriptReference(typeof(System.Web.UI.Page), "WebForms.js");
                AddClientScriptReference(typeof(System.Web.UI.WebControls.TreeView), "TreeView.js");
                m_bInitSucceeded = true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private void AddClientScriptReference(Type type, string sScriptName)
        {
            try
            {
                // The URL comes from the embedded resource. Assembly and Name are then set so
                // OnResolveScriptReference can match the reference by name.
                ScriptReference sr = new ScriptReference(Page.ClientScript.GetWebResourceUrl(type, sScriptName));
                sr.Assembly = type.Assembly.FullName;
                sr.Name = sScriptName;
                this.Scripts.Add(sr);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        // Streams and combines scripts through the WAPL script handler.
        protected override void OnResolveScriptReference(ScriptReferenceEventArgs e)
        {
            try
            {
                base.OnResolveScriptReference(e);

                if (TorraDexCanStreamScript(e.Script.Name))
                {
                    // Stored in a field but read only below, in the same call and under the same
                    // test. For example, "TreeView.js" becomes
                    // "Dorneno.TorraDex.Javascript.TreeView.js" followed by the configured
                    // postfix.
                    m_sDornenoScriptUrl = "Dorneno.TorraDex.Javascript." + e.Script.Name + Dorneno.EvdaBex.CommonWeb.DornenoScriptPostfix;
                }
                if (!string.IsNullOrEmpty(e.Script.Assembly) && !string.IsNullOrEmpty(e.Script.Name))
                {
                    ScriptReference sr = e.Script;
                    ScriptEntry entry = new ScriptEntry(sr);

                    if (TorraDexCanStreamScript(e.Script.Name))
                    {
                        // Contains uses ScriptEntry.Equals, so each assembly and name pair is
                        // recorded once.
                        if (!_scriptEntries.Contains(entry))
                        {
                            _scriptEntries.Add(entry);
                        }

                        // With Name and Assembly cleared, the reference is served from Path.
                        sr.Name = string.Empty;
                        sr.Assembly = string.Empty;
                        sr.Path = m_sDornenoScriptUrl;
                        _disabledScriptReferences.Add(sr);
                    }
                    else
                    {
                        bool bFound = false;
                        foreach (ScriptReference isr in _uncombinableScriptReferences)
                        {
                            if (isr.Assembly == sr.Assembly && isr.Name == sr.Name)
                            {
                                bFound = true;
                                break;
                            }
                        }

                        // Only the first sighting of a non-streamable script clears the pending
                        // streamed references and marks every recorded entry as loaded; later
                        // sightings of the same script change nothing.
                        if (!bFound)
                        {
                            _uncombinableScriptReferences.Add(sr);

                            //Remove all pending disabled scripts.
                            _disabledScriptReferences.Clear();

                            //Mark all disabled scripts as loaded.
                            foreach (ScriptEntry isr in _scriptEntries)
                            {
                                isr.Loaded = true; //Loaded=true means this disabled script will be loaded so inserting a new script reference is not needed.
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Streamable names start with MicrosoftAjax or AjaxControlToolkit., or equal TreeView.js
        /// or WebForms.js exactly. For example, "MicrosoftAjax.debug.js" qualifies and
        /// "MyTreeView.js" does not. Null or empty names never qualify.
        /// </summary>
        private static bool TorraDexCanStreamScript(string sScriptName)
        {
            return (!string.IsNullOrEmpty(sScriptName) && 
                        (sScriptName.StartsWith("MicrosoftAjax") ||
                        sScriptName.StartsWith("AjaxControlToolkit.") ||
                        "|TreeView.js|WebForms.js|".IndexOf("|" + sScriptName + "|") >= 0
                        )
                    );
        }
    }
}
