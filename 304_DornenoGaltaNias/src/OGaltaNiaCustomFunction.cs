/*
 * Exposes a custom function item in which each property maps one column of the item's data row and
 * trims text on read and write. While the item does not exist, the getters return empty, false or
 * 0 and the setters do nothing. TransformCustomFunctionData gathers these values into a
 * root/button XML fragment. Its display text and tooltip come from per-language string records,
 * keyed by an MD5 of the item key and field name. DeleteItem removes those two string records
 * before deleting the item itself.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// Contains interface to retrieve and alter information for CustomFunctions
    /// </summary>
    public class OGaltaNiaCustomFunction : OGaltaNia, IGaltaNiaCustomFunction
    {
        private ArrayList m_alOptions = null;

        public OGaltaNiaCustomFunction() : base()
        {
        }

        public OGaltaNiaCustomFunction(string sItemKey, App app) : base(sItemKey, app)
        {
        }

        /// <summary>
        /// Besides the base reset, empties the options list when one has been created.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            if (m_alOptions != null)
            {
                m_alOptions.Clear();
            }
        }

        /// <summary>
        /// Get/set the internal name for the custom function.
        /// </summary>
        public string Name
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            // Writes only when the trimmed value differs from the trimmed stored name in a
            // case-sensitive culture comparison, so assigning the same name leaves the row
            // untouched.
            set
            {
                if (Exists)
                {
                    string sName = DornenoGlobal.ConvertNullAndTrim(value);
                    if (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT1"]), sName) != 0)
                    {
                        ItemDataRow["TEXT1"] = sName;
                    }
                }
            }
        }

        /// <summary>
        /// Get/set the description for the custom function.
        /// </summary>
        public string Description
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["SUBJECT1"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the multilingual displaytext in xml format for the custom function.
        /// </summary>
        public string Displaytext
        {
            get
            {
                // TransformCustomFunctionData does not read this TEXT2 column; it reads the
                // DISPLAYTEXT string records instead.
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT2"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the multilingual tooltip in xml format for the custom function.
        /// </summary>
        public string Tooltip
        {
            // TransformCustomFunctionData reads the TOOLTIP string records rather than this TEXT3
            // column.
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT3"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT3"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the wellformed formula for the custom function.
        /// </summary>
        public string Formula
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT4"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT4"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set url to call for the custom function.
        /// </summary>
        public string FunctionUrl
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT5"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT5"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the height of the custom function.
        /// </summary>
        public string Height
        {
            // Height is kept in TEXT7 and Width in TEXT6.
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT7"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the width of the custom function.
        /// </summary>
        public string Width
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT6"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT6"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set if the custom function is able to be shown in the pendingitems.
        /// </summary>
        public bool ShowInPendingItems
        {
            get
            {
                return (Exists) ? DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]) : false;
            }
            set
            {
                if (Exists)
                {
                    // Stored as the integer 1 or 0.
                    ItemDataRow["BOL1"] = (DornenoGlobal.ConvertNullToBool(value) == true) ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Get/set if the scrollbar should be shown for the custom function
        /// </summary>
        public bool Scrollbar
        {
            get
            {
                return (Exists) ? DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL2"]) : false;
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["BOL2"] = (DornenoGlobal.ConvertNullToBool(value) == true) ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Get/set the openfunction option, either open in popup or ina  new screen for the custom function
        /// </summary>
        public int OpenFunctionOption
        {
            get
            {
                return  (Exists) ?  DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM3"]) : 0 ;
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["NUM3"] = DornenoGlobal.ConvertNullToInt32(value);
                }
            }
        }

        /// <summary>
        /// Get/set the minimalRights for user to be able for the custom function
        /// </summary>
        public string MinimalRights
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["PHONE1"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["PHONE1"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Get/set the button Icon for the custom function
        /// </summary>
        public string ButtonIcon
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["URL"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["URL"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// Kept in TEXT8 and left out of TransformCustomFunctionData's output.
        /// </summary>
        public string CustomFunctionTypesSelected
        {
            get
            {
                if (Exists)
                {
                    return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT8"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (Exists)
                {
                    ItemDataRow["TEXT8"] = DornenoGlobal.ConvertNullAndTrim(value);
                }
            }
        }

        /// <summary>
        /// An exception in either step is traced and swallowed. A failed string delete therefore
        /// also skips the item delete, and the caller is not told.
        /// </summary>
        public override void DeleteItem()
        {
            try
            {
                // First delete entry in the STRING Table 
                string[] strFields = new string[2];
                // These keys must be built the same way as in GetDornenoStringForField: MD5 of the
                // item key plus "_DISPLAYTEXT" or "_TOOLTIP".
                strFields[0] = EvdaBex.Encryption.MD5(this.ItemKey + "_DISPLAYTEXT");
                strFields[1] = EvdaBex.Encryption.MD5(this.ItemKey + "_TOOLTIP");
                // Both keys go into one IN list, so a single statement removes the display text
                // and tooltip records.
                string strKey = Application.DataConn.SqlEncode(strFields[0]) + "," + Application.DataConn.SqlEncode(strFields[1]);
                string strDelSql = "DELETE FROM DORNENO_STRING WHERE STRING_KEY in (" + strKey + ")";
                Application.DataConn.SqlExec(strDelSql);

                // The timestamp is taken here and passed to the base overload that takes a time.
                DateTime dt = System.DateTime.Now;
                base.DeleteItem(dt);                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }


        /// <summary>
        /// Booleans are written with ToString as True or False, and customfunctionbutton is always
        /// true. The element named formula carries FunctionUrl, while wellformedformula carries
        /// Formula.
        /// </summary>
        public string TransformCustomFunctionData()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb))
            {
                writer.WriteStartElement("root");
                writer.WriteStartElement("button");
                writer.WriteElementString("webimage", this.ButtonIcon);
                writer.WriteElementString("id", this.Name);

                writer.WriteStartElement("text");
                GetDornenoStringForField(writer, this.ItemKey, "DISPLAYTEXT");
                writer.WriteEndElement(); // text
                writer.WriteStartElement("tooltip");
                GetDornenoStringForField(writer, this.ItemKey, "TOOLTIP");
                writer.WriteEndElement(); // tooltip
                writer.WriteElementString("width", this.Width);
                writer.WriteElementString("height", this.Height);
                writer.WriteElementString("formula", this.FunctionUrl);
                writer.WriteElementString("wellformedformula", this.Formula);
                writer.WriteElementString("scrollbar", this.Scrollbar.ToString());
                writer.WriteElementString("newwindow", this.OpenFunctionOption.ToString());
                writer.WriteElementString("minimalrights", this.MinimalRights.ToString());
                writer.WriteElementString("showinpendingitems", this.ShowInPendingItems.ToString());
                writer.WriteElementString("customfunctionbutton", "true");
                writer.WriteEndElement(); // button
                writer.WriteEndElement(); // root
                writer.Flush();
            }
            return sb.ToString();
        }
        /// <summary>
        /// Writes one element per language in the pipe-separated Config.Languages list whose string
        /// record has a PLURAL entry. For example, languages "EN|NL" with only EN present give a
        /// single EN element. Because the field name is uppercased, "tooltip" and "TOOLTIP" give
        /// the same key. Errors are traced, and the enclosing element keeps the children written so
        /// far.
        /// </summary>
        private void GetDornenoStringForField(XmlWriter writer, string sItemKey, string sField)
        {
            try
            {
                // Get Decosstring for the field (TEXT2 / TEXT3)
                string sKey = Encryption.MD5(sItemKey + "_" + sField.ToUpper());
                string s = String.Empty;
                DornenoString sDornenoString = new DornenoString(this.Application, sKey);
                string[] sLanguages = this.Application.Config.Languages.Split('|');
                foreach (string sLanguage in sLanguages)
                {
                    if (sDornenoString.Exists("PLURAL", sLanguage))
                    {
                        s = sDornenoString.ToString("PLURAL", sLanguage);
                        writer.WriteElementString(sLanguage, s);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
