/*
 * Builds and configures AjaxControlToolkit AutoCompleteExtender instances for edit-form lookup
 * fields and for filter boxes. InitialiseEditFormAutoCompleteCombo picks the web service method,
 * delimiters, context key and minimum prefix length from the field's EditFormFieldProperties, then
 * applies SetDefaultProperties. InitialiseFilterAutoCompleteCombo reuses that builder and re-tunes
 * the result for query text. SetDefaultProperties must run after MinimumPrefixLength is final,
 * because it derives the completion delay from it. Each public builder traces any exception and
 * returns null instead of throwing.
 */
using System;
using Dorneno.EvdaBex;
using AjaxControlToolkit;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.TorraDex.EditFormControls;

namespace Dorneno.TorraDex.EditFormControls
{
    public abstract class AutoComplete
    {
        /// <summary>
        /// If any step throws, this traces the exception and returns null, so callers must check
        /// the result. The first branch that matches chooses the service. A dropdown item type that
        /// is one of the application's root item types uses the book-contents service with no
        /// delimiter. A handler field uses the table service with related-field lookup. Any other
        /// field uses the table service and asks for related fields only on nested table levels.
        /// </summary>
        public static AutoCompleteExtender InitialiseEditFormAutoCompleteCombo(EditFormFieldProperties efp, string sTargetControlId, string sCompletionListElementID, string sSuffixControlID)
        {
            try
            {
                bool bIsHandlerItem = false;

                IGaltaNia di = efp.Item;
                Dorneno.DornenoApp.App app = (di != null) ? di.Application : CommonShared.DornenoApp;

                Dorneno.TorraDex.EditFormControls.EditFormFieldProperties props = efp;

                AutoCompleteExtender ace = new AutoCompleteExtender();
                ace.ID = "ace" + props.ProfileField.Field;
                
                // The type is wrapped in pipes before the search, so only a whole entry matches;
                // for example "BOOK" would not match inside "|BOOKS|".
                if (CommonShared.DornenoApp.Item.RootItemTypes.IndexOf("|" + props.DropDownItemType + "|") >= 0)
                {
                    ace.DelimiterCharacters = "";
                    ace.ServiceMethod = "GetBookContentsList";
                    ace.ServiceGetRelatedFieldsMethod = "GetRelatedItemFields";
                }
                else if (IsHandlerField(props))
                {
                    // Only Folder lookups on handlers return all items without filter.
                    ace.ServiceMethod = "GetTableCompletionList";
                    ace.ServiceGetRelatedFieldsMethod = "GetRelatedItemFields";
                    bIsHandlerItem = true;
                }
                else
                {
                    ace.ServiceMethod = "GetTableCompletionList";
                    if (props.ProfileField.TableLevel > 0)
                    {
                        ace.ServiceGetRelatedFieldsMethod = "GetTableLevelFields";
                    }
                    // Fields that allow several values split the text on semicolons so each part
                    // is completed separately; single-value fields complete the whole text.
                    ace.DelimiterCharacters = props.ProfileField.MaxOneTableValue ? "" : ";";
                }

                if (bIsHandlerItem)
                {
                    // For handler lookups, the pipe-bracketed user-info token is swapped for a
                    // handler token before the context is sent to the service.
                    ace.ContextKey = props.AceContext.Replace("|USRINFO|", "|HANDLER|");
                }
                else
                {
                    ace.ContextKey = props.AceContext;
                }

                // The first matching branch sets the prefix length. APPLIES_TO parents and special
                // tables complete on empty input. Nested table levels also complete on empty input
                // unless they are fast first-level tables. Large lookups use the configured lookup
                // length.
                if (string.Compare(props.DropDownParentKey, "APPLIES_TO") == 0)
                {
                    ace.MinimumPrefixLength = 0;
                }
                else if (props.ProfileField.TableLevel > 0)
                {
                    if (props.ProfileField.FastTable && props.ProfileField.TableLevel == 1)
                    {
                        ace.MinimumPrefixLength = app.Config.LookupLength;
                    }
                    else
                    {
                        ace.MinimumPrefixLength = 0;
                    }
                    // Nested table levels always complete the whole text, overriding the semicolon
                    // delimiter chosen above.
                    ace.DelimiterCharacters = "";
                }
                else if (props.LargeLookUpDropDown == true)
                {
                    ace.MinimumPrefixLength = app.Config.LookupLength;
                }
                else if(app.Item.IsSpecialTable(props.ProfileField.TableKey))
                {
                    ace.MinimumPrefixLength = 0;
                }
                else
                {
                    ace.MinimumPrefixLength = props.CalculateRequiredInputLength(app, di);
                }

                ace.FirstRowSelected = false;

                ace.TargetControlID = sTargetControlId;
                ace.CompletionListElementID = sCompletionListElementID;

                // An empty suffix id leaves the extender's suffix unset; a null one throws here
                // and the method returns null.
                if (sSuffixControlID.Length > 0)
                {
                    ace.SuffixControlID = sSuffixControlID;
                }
                ace.UseMulticharacterDelimiters = false;

                SetDefaultProperties(ace); 

                return ace;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }


        /// <summary>
        /// Returns true only when all of these hold: the dropdown type is USRINFO and the parent
        /// key is USERMENU (compared case-insensitively), the item's own type is a root item type,
        /// this field is the profile's USERMENU field, and at least one profile field has a macro
        /// default beginning with %HANDLER_. Any exception, such as one from a missing item, yields
        /// false.
        /// </summary>
        private static bool IsHandlerField(EditFormFieldProperties efp)
        {
            try
            {
                if (string.Compare(efp.DropDownItemType, "USRINFO", true) == 0 &&
                    string.Compare(efp.DropDownParentKey, "USERMENU", true) == 0 &&
                    efp.Item.Application.Item.RootItemTypes.IndexOf("|" + efp.Item.ItemType + "|") >= 0)
                {
                    DornenoField dfUsermenu = efp.ProfileField.ItemProfile.GetFieldFromTableKey("USERMENU");
                    if (dfUsermenu != null && string.Compare(dfUsermenu.Field, efp.ProfileField.Field) == 0)
                    {
                        // Check all profilefields:
                        foreach (DornenoField df in efp.ProfileField.ItemProfile)
                        {
                            if (df.DefaultIsMacro && df.DefaultValue.StartsWith("%HANDLER_"))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Returns null in three cases: the field has no dropdown item type or parent key, the
        /// edit-form builder fails, or the item is a CONTAINER whose dropdown type is one of the
        /// main item types while the config hides linked-item dropdowns in lists. The result has no
        /// completion-list element or suffix control.
        /// </summary>
        public static AutoCompleteExtender InitialiseFilterAutoCompleteCombo(string sTargetControlId, DornenoField dfField, App app, IGaltaNia di, EditFormGlobal.EditFormDisplayMode displayMode)
        {
            try
            {
                EditFormFieldProperties efp = new EditFormFieldProperties(di, dfField);
                
                if (efp.DropDownItemType.Length > 0 && efp.DropDownParentKey.Length > 0)
                {
                    if (di != null && di.ItemType == "CONTAINER" && !string.IsNullOrEmpty(efp.DropDownItemType) && app.Config.DoNotShowLinkedItemsDropDownInList && ("|" + app.MainItemTypes + "|").IndexOf("|" + efp.DropDownItemType + "|") >= 0)
                    {
                        return null;
                    }

                    AutoCompleteExtender ace = InitialiseEditFormAutoCompleteCombo(efp, sTargetControlId, string.Empty, string.Empty);
                    if (ace != null)
                    {
                        // Filter boxes do not fetch related fields. Their prefix length is
                        // recomputed from the field alone, replacing the branch logic of the
                        // edit-form builder.
                        ace.ServiceGetRelatedFieldsMethod = null;
                        ace.MinimumPrefixLength = efp.CalculateRequiredInputLength(app, di);
                        // Pipe-separated list of query operators (AND, OR, =, <, >, >= with
                        // spacing and quote variants) used as multi-character delimiters, so the
                        // text after an operator is completed on its own.
                        ace.DelimiterCharacters = " AND | OR | or | and |>|>'|> |> '|=|='|= |= '|<|<'|< |< '|>=|>= |>= '|>='";
                        ace.UseMulticharacterDelimiters = true;
                        // Called again so the completion delay follows the recomputed prefix
                        // length.
                        SetDefaultProperties(ace); 

                        // Set after SetDefaultProperties, which would otherwise turn it on.
                        ace.FirstRowSelected = false;
                        if (displayMode == EditFormGlobal.EditFormDisplayMode.RelItemList)
                        {
                            ace.ContextKey += "|LIST";
                        }
                        /*
                         * FOLDERS that are used on a design, have a Subject1 field in the profile.
                         * Because this field is hidden from the portal, there is a macro to construct the text.
                         * This macro is replaced by a value that contains the start of the string (like: 6001-200901-) if there is no data yet.
                         * This value would fill the entire text box, but because the field is hidden, the editor does not know that is has to be blanked when used.
                         * In the subject we want to have the rest of the number (the value we really see) to display in the box, so this added part has to be hidden.
                         * The string "|KEEPVALUE" is added, so the ONVALUE trigger in the web service which connects to the database knows not to blank the text box.
                        */
                        if(efp.DropDownItemType == "FOLDER" && dfField.DefaultIsMacro)
                        {
                            string sTableField;
                            // The macro in the field's default value names a table field; only a
                            // SUBJECT1 field with description sorting enabled gets the marker.
                            DornenoProfile.ExtractTableFieldFromMacro(dfField.DefaultValue, out sTableField);
                            if (app.Config.SortOnDesc && sTableField == "SUBJECT1")
                            {
                                ace.ContextKey += "|KEEPVALUE";
                            }
                        }
                    }
                    return ace;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Applies the service path, CSS classes and timing shared by every extender built here and
        /// by DornenoDropDownList. It overwrites FirstRowSelected with true, so callers that want
        /// it off must set it afterwards.
        /// </summary>
        internal static void SetDefaultProperties(AutoCompleteExtender ace)
        {
            try
            {
                ace.ServicePath = "WebServices/AutoCompleteServices.asmx";
                ace.EnableCaching = true;
                ace.CompletionListCssClass = "autocomplete_completionListElement";
                ace.CompletionListItemCssClass = "autocomplete_listItem";
                ace.CompletionListHighlightedItemCssClass = "autocomplete_highlightedListItem";
                ace.CompletionListHeaderItemCssClass = "autocomplete_listHeaderItem";
                ace.ShowOnlyCurrentWordInCompletionListItem = true;
                ace.CompletionSetCount = 0;
                // Longer prefixes wait longer before querying: a prefix length of 0 gives 100 ms,
                // and 3 gives 400 ms.
                ace.CompletionInterval = 100 + (ace.MinimumPrefixLength * 100);
                ace.FirstRowSelected = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }
    }
}
