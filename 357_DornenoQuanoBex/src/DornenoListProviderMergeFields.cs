/*
 * Returns the merge fields available for an item type, for use in templates. GetData reads the
 * type, the profile key and the language from parameters 0 to 2. It loads a DornenoProfile in
 * EDITFORMTEMPLATE mode, may append a ROLE row, and adds a computed MERGEFIELD column that
 * prefixes each field with the type. GetProfile shows FIELD plus an editable DESCRIPTION column.
 */
using System;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // ITEMPROFILE fields provider
    //
    // ==============================================================================
    internal class DornenoListProviderMergeFields : DornenoListProvider
    {
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fields = new FieldInfo[2] {
				new FieldInfo( 
				    "FIELD",
				    Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_FIELD"),
				    "",
				    "FIELD",
				    20,
				    20),
                new FieldInfo(
                   "DESCRIPTION",
                   Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DESCRIPTION"), 
					"[EDIT]", 
					"DESCRIPTION", 
					200, 
					50)
			};
			return fields;
        }


		public override DataTable GetData()
		{
			string sSafeWord = string.Empty;
			string sItemType = string.Empty;
			string sLanguage = "EN";
			DataTable dtFields = null;
			DornenoProfile profile = null;

            try
            {

                // If the type or parameter 1 is empty, no profile is loaded and null is returned.
                sItemType = GetParameter(0);
                sSafeWord = GetParameter(1);
                sLanguage = GetParameter(2);

                // if not item type or safeword than we can't return any info
                if (sItemType.Length > 0 && sSafeWord.Length > 0)
                {
                    // Both link-document variants are mapped before loading, so the MERGEFIELD
                    // prefix uses the mapped name, for example ALL_LINKDOC_ for LINKDOCCOPIES.
                    if (sItemType == "LINKDOCCOPIES")
                    {
                        sItemType = "ALL_LINKDOC";
                    }
                    else if (sItemType == "LINKDOCORIGINAL")
                    {
                        sItemType = "LINKDOC";
                    }

                    // Create a DORNENOProfile in EditFormTemplate mode in order to obtain fields for a specific type, profile and language
                    profile = new DornenoProfile(m_App, sSafeWord, DornenoProfile.ProfileType.EDITFORMTEMPLATE);
                    // This sets state on the shared application object, and nothing here resets it
                    // afterwards.
                    m_App.IsAdminApp = true;
                    profile.ShowInTemplateEditor = true; // <-- display fields in the 'Empty field' and the 'Default' group
                    profile.Language = sLanguage;
                    profile.ItemType = sItemType;
                    profile.ShownInAdmin = true;
                    // All properties are set before Load, because Load is what builds
                    // ProfileDataTable.
                    profile.Load(true);

                    if (profile.ProfileDataTable != null)
                    {
                        // Add role
                        if (m_App.Item.IsValidItemTypeForRole(sItemType))
                        {
                            // The ROLE row relies on the loaded table already having FIELD and
                            // DESCRIPTION columns.
                            DataRow row = profile.ProfileDataTable.NewRow();
                            row["FIELD"] = "ROLE";
                            row["DESCRIPTION"] = m_App.LoadString("RELATION_ROLE");
                            profile.ProfileDataTable.Rows.Add(row);
                        }

                        DataColumn extraColumn = new DataColumn("MERGEFIELD", System.Type.GetType("System.String"));
                        // The expression is evaluated for every row, including ROLE. For type
                        // LINKDOC, the fields SUBJECT and ROLE give LINKDOC_SUBJECT and
                        // LINKDOC_ROLE.
                        extraColumn.Expression = "'" + sItemType + "_' + FIELD";
                        profile.ProfileDataTable.Columns.Add(extraColumn);

                        dtFields = profile.ProfileDataTable;
                    }

                }
            }

            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            // Null on empty parameters, on a missing profile table, or on any exception.
            return dtFields;
		}
	}
}
