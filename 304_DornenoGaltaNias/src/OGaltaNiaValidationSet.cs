/*
 * Exposes a validation set item: its name and description live in the data row, and its rules are
 * linked to it through VRULE relations. Rules loads those rule items lazily, ordered by sequence.
 * It includes deleted relations only when the set itself is deleted, and it keeps the loaded rules
 * until Reset clears the list. GetRulesAsXml turns the set and each existing rule into a rulelist
 * document. DeleteItem deletes every related rule with one shared timestamp before deleting the
 * set.
 */
namespace Dorneno.GaltaNias {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Xml;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.GaltaNia;

    /// <summary>
    /// Contains interface to retrieve and alter information for valitationsets
    /// </summary>
    public class OGaltaNiaValidationSet : OGaltaNia, IGaltaNiaValidationSet {
        /// <summary>
        /// An empty list counts as not loaded, so after Reset, or for a set without rules, the next
        /// access to Rules queries again.
        /// </summary>
        ArrayList m_alRules = null;

        public OGaltaNiaValidationSet() : base() { }

        public OGaltaNiaValidationSet(string sItemKey, App app) : base(sItemKey, app) { }

        public override void Reset() {
            base.Reset();
            if (m_alRules != null)
                m_alRules.Clear();
        }

        /// <summary>
        /// Get/set the internal name for the valitationset.
        /// </summary>
        public string Name {
            get {
                if (Exists)
                    return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT1"]);
                else
                    return string.Empty;
            }
            set {
                // Writes only when the trimmed value differs from the trimmed stored name, so
                // assigning the same name leaves the row untouched.
                if (Exists) {
                    string s = DornenoGlobal.ConvertNullAndTrim(value);
                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT1"]), s) != 0) {
                        this.ItemDataRow["TEXT1"] = s;
                    }
                }
            }
        }

        /// <summary>
        /// Get/set the description for the valitationset.
        /// </summary>
        public string Description {
            get {
                if (Exists)
                    return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT2"]);
                else
                    return string.Empty;
            }
            set {
                if (Exists)
                    this.ItemDataRow["TEXT2"] = DornenoGlobal.ConvertNullAndTrim(value);
            }
        }

        /// <summary>
        /// One rule object is reused by changing its ItemKey for each key. Any exception is traced
        /// and stops the remaining deletions, including the deletion of the set itself.
        /// </summary>
        public override void DeleteItem() {
            try {
                // search for all rules relating to this validationset
                string[] strRuleKeys = GetRelItemKeys("RULE", "VRULE", true);
                DateTime dt = System.DateTime.Now;
                if (strRuleKeys != null && strRuleKeys.Length > 0) {
                    OGaltaNiaRule diRule = new OGaltaNiaRule(string.Empty, this.Application);
                    foreach (string item in strRuleKeys) {
                        diRule.ItemKey = item;
                        diRule.DeleteItem(dt);
                    }
                }
                base.DeleteItem(dt);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Get the arraylist with all rules related to this validationset
        /// </summary>
        private ArrayList Rules {
            get {
                if (m_alRules == null)
                    m_alRules = new ArrayList();
                if (m_alRules.Count == 0) {
                    GetRelItemKeysParameters pars = new GetRelItemKeysParameters();
                    pars.OrderBy = "SEQUENCE";
                    // A deleted set reads deleted relations, so the rules of a deleted set can
                    // still be listed.
                    if (this.IsDeleted)
                        pars.IncludeRecords = Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.IncludeDelRecords;
                    else
                        pars.IncludeRecords = Dorneno.GaltaNia.GaltaNia.ItemRelIncludeRecords.IncludeNonDelRecords; 
                    string[] strRuleKeys = GetRelItemKeys("RULE", "VRULE", true, pars);
                    if (strRuleKeys != null && strRuleKeys.Length > 0) {
                        OGaltaNiaRule diRule = null;
                        foreach (string item in strRuleKeys) {
                            diRule = new OGaltaNiaRule();
                            diRule.Init(item, this.Application);
                            m_alRules.Add(diRule);
                        }
                    }
                }
                return m_alRules;
            }
        }

        /// <summary>
        /// Return all rulekeys contained in the validationset in XML format
        /// </summary>
        /// <returns>String</returns>
        public string GetRulesAsXml() {
            // Returns an empty string when the set does not exist, has no rules or any step
            // throws. The result is assigned only after the root element has been closed.
            string s = string.Empty;
            try {
                if (this.Exists && this.Rules != null && this.Rules.Count > 0) {
                    StringWriter sr = new StringWriter();
                    XmlTextWriter xw = new XmlTextWriter(sr);
                    OGaltaNiaRule diRule = null;
                    xw.WriteStartElement("rulelist");
                    xw.WriteAttributeString("itemkey", this.ItemKey);
                    // The writer escapes the attribute values.
                    xw.WriteAttributeString("name", this.Name);
                    xw.WriteAttributeString("description", this.Description);
                    foreach (object item in this.Rules) {
                        diRule = (OGaltaNiaRule)item;
                        // For a deleted set each rule is marked AllowDeleted before its Exists
                        // check. Rules that still fail the check are left out.
                        if (this.IsDeleted)
                            diRule.AllowDeleted = true;
                        if (diRule != null && diRule.Exists) {
                            xw.WriteStartElement("rule");
                            xw.WriteAttributeString("itemkey", diRule.ItemKey);
                            xw.WriteAttributeString("stringkey", diRule.StringKey);
                            xw.WriteAttributeString("ruledescription", this.Application.GetDornenoString(diRule.StringKey));
                            xw.WriteElementString("macro", diRule.GetParsedMacro());
                            xw.WriteElementString("result", string.Empty);
                            // Fields used in the framed report
                            System.Collections.Generic.List<string> fields = diRule.GetHighlightedFields();
                            // The fields element is written only when the rule reports highlighted
                            // fields, joined with a pipe; for example, A and B give "A|B".
                            if (fields.Count > 0) {
                                xw.WriteElementString("fields", string.Join("|", fields));
                            }
                            xw.WriteEndElement();
                        }
                    }
                    xw.WriteEndElement();
                    s = sr.ToString();
                }
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return s;
        }
    }
}
