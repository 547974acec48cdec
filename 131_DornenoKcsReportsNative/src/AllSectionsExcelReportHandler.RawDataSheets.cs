/*
 * Builds the raw-data worksheets of an Excel report by collecting the cached lists from the report
 * data builder's handlers and writing them into the workbook. FetchRawData maps each non-empty
 * list to a worksheet index and to the ordered property names that become its columns, then passes
 * the whole map to ImportRawData, which imports each sheet with Aspose.Cells. The sheets take
 * consecutive indices: contact history, callbacks, cases, documents, requested callbacks,
 * products, FAQ, and then, when tags exist, a tag list and a contact-history-to-tag sheet. Tag IDs
 * on contact history and callback tasks are replaced with names before export.
 * DrawDynamicWorkSheet separately fills up to five answer-title header cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Cells;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Rebus.Events;
using Rebus.Pipeline;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;
using log4net;
using Dorneno.Kcs.SupportClasses.Aspose;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class AllSectionsExcelReportHandler    
    {
        private int rowNumber = 8;
        private string totalCountText = string.Empty;

        /// <summary>
        /// Receives the exceptions that are caught and swallowed by the import, tag-name and
        /// header-drawing methods, so failures there show up only in the log.
        /// </summary>
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(AllSectionsExcelReportHandler));

        /// <summary>
        /// workSheetNumber is the index of the contact history sheet, and each later section takes
        /// the next index; for example, 3 gives contact history 3, callbacks 4, cases 5, documents
        /// 6, phone 7, products 8, FAQ 9, tags 10 and contact-history tags 11.
        /// </summary>
        private void FetchRawData(Workbook workbook, ReportDataBuilder reportDataBuilder, int workSheetNumber)
        {
            // Keys are worksheet indices; since the index only grows between Add calls, no key
            // repeats and Add cannot throw on a duplicate.
            Dictionary<int, CustomObjects> listOfObjects = new Dictionary<int, CustomObjects>();
            //For details sheet
            if (reportDataBuilder != null)
            {                
                var contactHistoryHandler = reportDataBuilder.ContactHistoryHandler;
                List<ContactHistoryDto> contactHistoryList = null;
                // Holds the Tags values from before SetTagName overwrites them with names, so the
                // contact-history tag sheet can still split the raw IDs.
                List<string> originalTags = null;
                if (contactHistoryHandler != null)
                {
                    // SetTagName below changes the Tags of the items in this cached list in place,
                    // so the handler's own items carry tag names afterwards.
                    contactHistoryList = contactHistoryHandler.cachedContactHistoryDtoList;                    
                    if (contactHistoryList != null && contactHistoryList.Any())
                    {
                        originalTags = contactHistoryList.Select(x => x.Tags).ToList();
                        //Replace tag IDs with tag names 
                        SetTagName(contactHistoryList);
                        // Data starts at zero-based row 1 and column A, and the order of
                        // PropertyName sets the column order, so reordering the array moves
                        // columns in the sheet.
                        CustomObjects customObjects = new CustomObjects()
                        {
                            List = contactHistoryList.ToList<object>(),
                            FirstRow = 1,
                            FirstColumn = 0,
                            PropertyName = new string[] { "ContactHistoryId", "ContactTypeText", "ContactSourceText", "HandleTypeText", "StartDate", "EndDate", 
                                                            "DurationTime", "SessionTime", "Question", "QuestionFreeText", "Answer", "AnswerFreeText", "CreatedByName", "CreatedById", "Mailbox", "Tags",
                                                            "LocalGroup", "ForwardedToTypeText", "ForwardedToName", "ForwardedTo", "HandledOnBehalfTypeText", "HandledOnBehalf", "CustomerRole",
                                                            "Notes"
                                                        }
                        };
                        listOfObjects.Add(workSheetNumber, customObjects);
                    }
                }
                // The index advances even when the section above added nothing, so every section
                // keeps a fixed sheet position whether or not it has data.
                workSheetNumber++; //Callbacks sheet
                var taskHandler = reportDataBuilder.TaskHandler;
                if (taskHandler != null)
                {
                    List<TaskDto> fullTaskList = taskHandler.GetTasksOfType(TaskType.CallbackNote);
                    if (fullTaskList != null && fullTaskList.Count > 0)
                    {
                        //Replace tag IDs with tag names 
                        SetTagName(fullTaskList);
                        CustomObjects customObjects = new CustomObjects()
                        {
                            List = fullTaskList.ToList<object>(),
                            FirstRow = 1,
                            FirstColumn = 0,
                            PropertyName = Helper.UseCreatedDateAsCallbackDate ? new string[] { "TaskId", "TaskTypeText", "CurrentStatusText", "CreatedDate", "HandleDate", "Question", "HandlerName",
                                "HandlerDepartmentName", "Tags", "LocalGroup" }
                                : new string[] { "TaskId", "TaskTypeText", "CurrentStatusText", "RequiredCallbackDate", "HandleDate", "Question", "HandlerName",
                                "HandlerDepartmentName", "Tags", "LocalGroup" }
                        };
                        listOfObjects.Add(workSheetNumber, customObjects);
                    }
                }
                workSheetNumber++; //Case sheet
                var caseAndDocumentHandler = reportDataBuilder.CaseAndDocumentHandler;
                if (caseAndDocumentHandler != null && caseAndDocumentHandler.cachedCaseDtoList != null && caseAndDocumentHandler.cachedCaseDtoList.Count > 0)
                {
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = caseAndDocumentHandler.cachedCaseDtoList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "CaseEntityId", "Detail", "CreatedDate", "DepartmentName", "CreatedById", "LocalGroup" }
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                }
                workSheetNumber++;//Document sheet
                if (caseAndDocumentHandler != null && caseAndDocumentHandler.cachedDocumentDtoList != null && caseAndDocumentHandler.cachedDocumentDtoList.Count > 0)
                {
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = caseAndDocumentHandler.cachedDocumentDtoList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "DocumentId", "Detail", "CreatedDate", "DepartmentName", "CreatedById", "LocalGroup" }
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                }
                workSheetNumber++; //Requested callbacks sheet
                var phoneHandler = reportDataBuilder.PhoneHandler;
                if (phoneHandler != null && phoneHandler.cachedPhoneDtoList != null && phoneHandler.cachedPhoneDtoList.Count > 0)
                {
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = phoneHandler.cachedPhoneDtoList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "Extension", "CallerId", "CallId", "HandlerId", "OnDateTime", "TotalCallingTimeText", "TotalHoldingTimeText", "LocalGroup" }
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                }
                workSheetNumber++; //Products        
                var productHandler = reportDataBuilder.ProductHandler;                
                if (productHandler != null && productHandler.cachedProductDtoList != null && productHandler.cachedProductDtoList.Count > 0)
                {
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = productHandler.cachedProductDtoList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "ProductId", "Detail", "Count", "ViewedDate", "DepartmentName", "UserId", "LocalGroup" }
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                }
                workSheetNumber++;//Frequently Asked Questions
                var faqHandler = reportDataBuilder.FaqHandler;
                if (faqHandler != null && faqHandler.cachedFaqDtoList != null && faqHandler.cachedFaqDtoList.Count > 0)
                {
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = faqHandler.cachedFaqDtoList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "FaqId", "Detail", "Count", "ViewedDate", "DepartmentName", "UserId", "LocalGroup" }
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                }
                //Append tag details as a new worksheet
                var categoryDictionary = Helper.GetTagsList();//Key=Tag Id and Value=Single name

                if (categoryDictionary != null && categoryDictionary.Count > 0)
                {
                    // The two tag sheets get indices only when the dictionary has entries; with no
                    // tags, nothing follows the FAQ sheet.
                    workSheetNumber++;
                    //Prepare tag list
                    List<TagObject> tagObjectList = new List<TagObject>();
                    foreach (var item in categoryDictionary)
                    {
                        tagObjectList.Add(new TagObject()
                        {
                            TagId = item.Key,
                            TagName = item.Value
                        });
                    }
                    //Append tag details as a new worksheet
                    CustomObjects customObjects = new CustomObjects()
                    {
                        List = tagObjectList.ToList<object>(),
                        FirstRow = 1,
                        FirstColumn = 0,
                        PropertyName = new string[] { "TagId", "TagName"}
                    };
                    listOfObjects.Add(workSheetNumber, customObjects);
                    workSheetNumber++;
                    //Append ContactHistory tag details as a new worksheet
                    if (contactHistoryList != null && contactHistoryList.Any())
                    {
                        // Zip pairs each contact by position with its original tag string, which
                        // relies on the list order being unchanged since originalTags was taken;
                        // contacts whose original tags are null or empty are dropped.
                        var filteredList = contactHistoryList.Zip(originalTags, (x, tags) => new { x.ContactHistoryId, Tags = tags }).Where(x => !string.IsNullOrEmpty(x.Tags)).ToList();
                        if (filteredList != null && filteredList.Count > 0)
                        {
                            List<ContactHistoryTagObject> contactHistoryTagObjectsList = new List<ContactHistoryTagObject>();
                            foreach (var item in filteredList)
                            {
                                // One row is written per piece, for example "12;7" gives two rows
                                // with the same ContactHistoryId and TagIds "12" and "7"; a
                                // trailing ";" yields an extra piece with an empty TagId.
                                string[] tags = item.Tags.Split(';');
                                foreach (var tag in tags)
                                {
                                    var contactHistoryTagObject = new ContactHistoryTagObject();
                                    contactHistoryTagObject.ContactHistoryId = item.ContactHistoryId;
                                    contactHistoryTagObject.TagId = tag;
                                    // TagName stays unset when the piece is not a dictionary key.
                                    if (categoryDictionary.ContainsKey(tag))
                                    {
                                        // Names are written with a leading "#" in this sheet,
                                        // unlike the plain names in the tag list sheet.
                                        contactHistoryTagObject.TagName = "#" + categoryDictionary[tag];
                                    }
                                    contactHistoryTagObjectsList.Add(contactHistoryTagObject);
                                }
                            }
                            CustomObjects customObjects1 = new CustomObjects()
                            {
                                List = contactHistoryTagObjectsList.ToList<object>(),
                                FirstRow = 1,
                                FirstColumn = 0,
                                PropertyName = new string[] { "ContactHistoryId", "TagId", "TagName" }
                            };
                            listOfObjects.Add(workSheetNumber, customObjects1);
                        }
                    }
                }
            }            
            // The workbook is touched only when at least one section contributed a list.
            if (listOfObjects != null && listOfObjects.Count > 0)
            {
                ImportRawData(workbook, listOfObjects);                
            }
        }

        /// <summary>
        /// Imports each entry into the worksheet at its key index; an exception for one sheet is
        /// logged and the loop goes on with the next, so one bad sheet does not stop the rest.
        /// </summary>
        private void ImportRawData(Workbook workbook, Dictionary<int, CustomObjects> listOfObject)
        {
            if (workbook != null && listOfObject != null && listOfObject.Count > 0)
            {
                List<int> keyIndexs = listOfObject.Keys.ToList();
                if (keyIndexs != null && keyIndexs.Count > 0 && listOfObject != null)
                {
                    foreach (var index in keyIndexs)
                    {
                        try
                        {
                            CustomObjects customObject = listOfObject[index];
                            if (customObject != null && customObject.List != null && customObject.List.Count > 0)
                            {
                                // The arguments after the first column are the row count (the
                                // whole list), insert set to true so existing rows are shifted
                                // down rather than overwritten, an empty date format string and no
                                // conversion of strings to numbers.
                                workbook.Worksheets[index].Cells.ImportCustomObjects((System.Collections.ICollection)customObject.List, customObject.PropertyName,
                                     customObject.IsPropertyNameShown, customObject.FirstRow, customObject.FirstColumn, customObject.List.Count, true, string.Empty, false);

                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                    }
                }
            }
        }        

        /// <summary>
        /// Writes the titles of the first five answers into the header row; the rowNumber parameter
        /// hides the field of the same name, and the header cell address is columnNames[index]
        /// followed by the one-based rowNumber, for example "C" and 8 give C8.
        /// </summary>
        private Worksheet DrawDynamicWorkSheet(Worksheet worksheet, List<EmailAnswer> answerList, int rowCount, int rowNumber, List<string> columnNames, int startColumn)
        {
            try
            {
                if (answerList != null && answerList.Any())
                {
                    var ColumnName0 = string.Empty;
                    // The loop always runs five times, so columnNames needs at least five entries;
                    // a shorter array throws, and the exception is logged after the earlier
                    // columns are already drawn.
                    for (int index = 0; index < 5; index++)
                    {
                        // ElementAtOrDefault yields null past the end of the list, so a list of
                        // three answers fills three titles and treats the last two as missing.
                        if (answerList.ElementAtOrDefault(index) != null && !string.IsNullOrEmpty(answerList[index].Title))
                        {
                            worksheet.Cells[columnNames[index] + rowNumber.ToString()].PutValue((answerList[index].Title));
                        }
                        else
                        {
                          
                            // For a missing answer, the column at startColumn plus index is
                            // cleared from zero-based row rowNumber - 1 down to rowNumber +
                            // rowCount, and ShiftType.None leaves the neighbouring cells in place.
                            worksheet.Cells.DeleteRange(rowNumber - 1, startColumn + index, rowNumber + rowCount, startColumn + index, ShiftType.None);                            
                            worksheet.Cells[columnNames[index] + rowNumber.ToString()].PutValue(ColumnName0);

                        }
                        // The filler grows by one space each pass, so blank headers differ from
                        // one another: the column at index 0 gets "", the one at index 2 gets two
                        // spaces.
                        ColumnName0 += " ";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return worksheet;
        }
        /// <summary>
        /// Replaces each task's Tags with names through Helper.GetTagNamesFromId; when the tag
        /// dictionary is null or empty, the tasks are left unchanged.
        /// </summary>
        private void SetTagName(List<TaskDto> taskList)
        {
            try
            {
                if (taskList != null && taskList.Any())
                {
                    var categoryDictionary = Helper.GetTagsList();
                    if (categoryDictionary != null && categoryDictionary.Any())
                    {
                        foreach (var task in taskList)
                        {
                            task.Tags = Helper.GetTagNamesFromId(task.Tags, categoryDictionary);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, while the contact-history overload
                // below logs the whole exception.
                _logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Same in-place renaming as the task overload, with the tag dictionary fetched again from
        /// Helper for this call.
        /// </summary>
        private void SetTagName(List<ContactHistoryDto> contactHistoryList)
        {
            try
            {
                if (contactHistoryList != null && contactHistoryList.Any())
                {
                    var categoryDictionary = Helper.GetTagsList();
                    if (categoryDictionary != null && categoryDictionary.Any())
                    {
                        foreach (var item in contactHistoryList)
                        {
                            item.Tags = Helper.GetTagNamesFromId(item.Tags, categoryDictionary);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
