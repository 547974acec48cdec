/*
 * Wraps an action definition item. Its properties read fixed columns of the item's data row and
 * convert them to typed values. Form setup, creation and loading all pick the item profile
 * according to whether workflow is enabled in the configuration. A plain ACTION under a folder or
 * document action parent reports itself locked while its key appears in the action-type mapped
 * data sets.
 */
using System;
using System.Data;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp.Db;

using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
    /// <summary>
    /// an action on a document
    /// </summary>
    public class OGaltaNiaAction : OGaltaNia, IGaltaNiaAction
    {
        /// <summary>
        /// indicates whether the action is explanatory
        /// </summary>
        public bool Explanatory
        {
            get { return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL3"]); }
        }

        /// <summary>
        /// indicates whether to use in Workflow or the action
        /// </summary>
        public ActionExecutionType UseWorkflow
        {
            // The stored integer is cast straight to the enum. A number that matches no member
            // still converts without error.
            get { return (ActionExecutionType)DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM3"]); }
        }

        /// <summary>
        /// the description of the action
        /// </summary> 
        public string Description
        {
            get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]); }
        }
        /// <summary>
        /// the minimum time of the action
        /// </summary> 
        public double MinTime
        {
            // NUM2 is trimmed as text first and then parsed, so a numeric string with padding
            // still converts.
            get { return DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM2"])); }
        }
        /// <summary>
        /// Duetime as double
        /// </summary> 
        double IGaltaNiaAction.DueTerm
        {
            // Explicit interface implementation, so DueTerm is reachable only through an
            // IGaltaNiaAction reference.
            get { return DornenoGlobal.ConvertStrToNum(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["NUM1"])); }
        }
        /// <summary>
        /// indicates whether terms are calculated in workdays
        /// </summary> 
        public bool CalculateInWorkdays
        {
            get { return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL2"]); }
        }
        public string RappelSetting
        {
            get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]); }
        }
        /// <summary>
        /// Only the BOL4 and ITEMPROFILE_KEY field rows are changed. Every other field keeps the
        /// values drField already holds.
        /// </summary>
        public override void SetFormFieldProperties(DataRow drField, string sFieldName)
        {
            switch (sFieldName)
            {
                case "BOL4":
                    // * Workflow. Laten zien indien
                    // * Workflow actief
                    if (!Application.Config.UseWorkflow)
                    {
                        // With workflow off, the field is hidden from both the form and the list.
                        // With workflow on, the row is left unchanged.
                        drField["SHOW_IN_FORM"] = "0";
                        drField["SHOW_IN_LIST"] = "0";
                    }
                    break;
                // The profile becomes a visible single-choice field filled from the ACTPROFILES
                // table.
                case "ITEMPROFILE_KEY":
                    drField["SHOW_IN_FORM"] = "1";
                    drField["TABLE_KEY"] = "ACTPROFILES";
                    drField["TABLEVALUES"] = "1";
                    drField["MAX_ONE_TABLEVALUE"] = "1";
                    break;
            }
        }

        public override bool NewItem(string sParentKey, string sItemType)
        {
            if (base.NewItem(sParentKey, sItemType))
            {
                ItemDataRow["ITEMPROFILE_KEY"] = Application.Config.UseWorkflow ? "WORKFLOWLINKINSTANCE" : "ACTIVITYDEF";
                // The item type is taken from the part of the parent key before its last "ACTION".
                // For example "DOCUMENTACTION" gives index 8 and ITEMTYPE_KEY2 "DOCUMENT". A key
                // without "ACTION" leaves the column unset. sParentKey must not be null here,
                // because nothing catches the exception.
                int i = sParentKey.LastIndexOf("ACTION");
                if (i != -1)
                {
                    ItemDataRow["ITEMTYPE_KEY2"] = sParentKey.Substring(0, i);
                }
                // Saves the profile and type right away, so the new action is stored with them.
                Commit();
                return true;
            }
            return false;
        }

        protected override bool FetchItemData()
        {
            bool result = base.FetchItemData();
            if (result)
            {
                // soms is itemprofile_key leeg?
                if (DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEMPROFILE_KEY"]).Length == 0)
                {
                    // Uses the same default as NewItem, but only on the loaded row. Nothing is
                    // committed here.
                    ItemDataRow["ITEMPROFILE_KEY"] = Application.Config.UseWorkflow ? "WORKFLOWLINKINSTANCE" : "ACTIVITYDEF";
                }
            }
            return result;
        }

        /// <summary>
        /// Ignores both parameters and always returns the trimmed SUBJECT1.
        /// </summary>
        public override string DornenoString(string sLanguage, string sStringType)
        {
            return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["SUBJECT1"]);
        }

        public override bool Locked()
        {
            try
            {
                // The item type compare ignores case, but the parent values below must match
                // exactly.
                if (String.Compare(ItemType, "ACTION", true) == 0)
                {
                    string sParentItemType = ParentItem;
                    if (sParentItemType == "FOLDERACTION" || sParentItemType == "DOCUMENTACTION")
                    {
                        // action die ergens in een actie manual decision wordt gebruikt, heeft check nodig
                        return (Application.Item.MappedInZtcDataSet("actiontypemanualdecision", "itemkey", ItemKey, null, true) ||
                            Application.Item.MappedInZtcDataSet("actiontype", "itemkey", ItemKey, null, true));
                    }

                    // An ACTION under any other parent is never locked. Neither is any item of
                    // another type, which falls to the final return.
                    return false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return false;
        }
    }
}
