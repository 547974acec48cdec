/*
 * Builds the display title for one search hit by reading fields from the hit's dynamic source
 * document, with the fields chosen by the result's item type. A primary title, an optional key for
 * a book-name lookup and an infix are gathered first. They are then joined into the form "title
 * (book - infix)". It relies on the shared m_regexNormalizeHyphen field and on
 * SearchEngine.DornenoApp.Item.BookName.
 */
using Dorneno.Search.Entities;
using Nest;
using System;
using System.Diagnostics;

namespace Dorneno.Search.ElasticNest
{
    internal partial class ElasticNestSearcher : IDisposable
    {

        /// <summary>
        /// Example: with title1 "Smith", infix "3" and a title2 whose BookName is "Clients", the
        /// result is "Smith (Clients - 3)". With no book name, it is "Smith (3)".
        /// </summary>
        private string GetTitle(SearchItemResult result, IHit<object> hit)
        {
            string title1 = null;
            string title2 = null;
            string infix = null;

            // Any exception, from a missing dynamic key or from the book lookup, is written to the
            // trace. The method then returns whatever title1 held at that moment, which may be
            // null.
            try
            {
                switch (result.ItemTypeKey)
                {
                    case "BLOB":
                        title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["subject2"]);
                        title2 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["itemprofile_key2"]);
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["it_sequence"]);
                        break;
                    case "ADDRESS":
                        title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["company"]);
                        // For this case, CONTACT, FOLDER and the default, the parent key is used
                        // as title2 and only serves for the book-name lookup.
                        title2 = result.ItemParentKey;
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["it_sequence"]);
                        break;
                    case "CONTACT":
                        title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["surname"]);
                        title2 = result.ItemParentKey;
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["it_sequence"]);
                        break;
                    case "FOLDER":
                        title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["subject1"]);
                        title2 = result.ItemParentKey;
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["mark"]);
                        break;
                    case "WORKFLOWLINKINSTANCE":
                        // Only here is a failing subject1 read tolerated. The empty title that
                        // results makes the later step skip the suffix, and title2 stays null, so
                        // no book is looked up.
                        try
                        {
                            title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["subject1"]);
                        }
                        catch
                        {
                            title1 = String.Empty;
                        }
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["text9"]);
                        // The guard is needed because infix[0] would throw on an empty string.
                        if (!String.IsNullOrEmpty(infix))
                        {
                            infix = m_regexNormalizeHyphen.Replace(infix, " - ");
                            // Uppercase the first letter of the string.
                            infix = char.ToUpper(infix[0]) + infix.Substring(1);
                        }
                        break;
                    default:
                        title1 = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["subject1"]);
                        title2 = result.ItemParentKey;
                        infix = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(((dynamic)hit.Source)["it_sequence"]);
                        break;
                }

                // If either part is empty, title1 is returned without a parenthesized suffix.
                if (!String.IsNullOrEmpty(title1) && !String.IsNullOrEmpty(infix))
                {
                    if (!String.IsNullOrEmpty(title2))
                    {
                        string bookTitle = SearchEngine.DornenoApp.Item.BookName(title2);
                        if (!String.IsNullOrEmpty(bookTitle))
                        {
                            infix = bookTitle + " - " + infix;
                        }
                    }
                    title1 += " (" + infix + ")";
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }

            return title1;
        }
    }
}
