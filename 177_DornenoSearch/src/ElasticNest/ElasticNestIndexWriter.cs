/*
 * Writes items into one Elasticsearch index through the NEST client held by an
 * ElasticNestSearchEngine. Index creation builds a mapping from the item's configured fields plus
 * fixed key fields, combines it with shard, replica and analyzer settings, serializes it with
 * Newtonsoft and sends it in one create-index request. Single items are written with an index or
 * an upsert-style update. Bulk batches go as alternating action and source lines on a background
 * task, and each new batch first waits for the previous one. The reindex methods create a
 * SearchBulkIndexer and, in most cases, route each row it reports back into the single-row
 * AddOrUpdateItem; most failures are traced and swallowed rather than thrown.
 */
using Dorneno.EvdaBex.Db;
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.Search.ElasticNest.ElasticEntities;
using Dorneno.Search.Entities;
using Elasticsearch.Net;
using Nest;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using Dorneno.Diagnostics;
using System.Linq;
using System.Diagnostics;
using System.Runtime.ExceptionServices;

namespace Dorneno.Search.ElasticNest
{
	/// <summary>
	/// IndexWriter holds logic to interact with Elasticsearch to perform indexing operations
	/// </summary>
	class ElasticNestIndexWriter : IDisposable
	{
		#region Private/Internal Attributes
		/// <summary>
		/// Built once in the constructor: a bulk "index" action header holding this engine's index
		/// name, with the literal text %1 in the _id slot.
		/// </summary>
		private readonly string ITEMINDEXJSONSTRING;

		/// <summary>
		/// The bulk write started by the last AddOrUpdateItems call that had bUpdateIndex set, or
		/// null when none is pending. The next call waits on it before it starts its own batch.
		/// </summary>
		private Task m_tskPreviousBulkWriteTask;
		/// <summary>
		/// Never reset, so Elapsed is the total time this writer has spent waiting on earlier bulk
		/// writes across all AddOrUpdateItems calls, not the time for one wait.
		/// </summary>
		private Stopwatch m_swElasticSearchThreadWaitingTime = new Stopwatch();
		/// <summary>
		/// Runs on a thread-pool task and receives an ElasticBulkIndexContext as its state; any
		/// other state object does nothing. Request-size errors are the only exceptions that leave
		/// it. They fault the task, and the next AddOrUpdateItems call waits on that task. Every
		/// other failure is logged or traced and then dropped.
		/// </summary>
		private Action<object> WriterBulkIndexAction = new Action<object>(context =>
		{
			try
			{
				if (context is ElasticBulkIndexContext)
				{
                    var bulkContext = context as ElasticBulkIndexContext;
                    // MultiJson writes each list entry as its own JSON line, so the alternating
                    // action and document entries become the newline-delimited body that the bulk
                    // API expects.
                    var esops = PostData.MultiJson(bulkContext.BulkOperations);
                    // refresh=false asks the server not to refresh the index as part of this
                    // request, so new documents become searchable on the index's normal refresh
                    // cycle.
                    var response = bulkContext.Engine.ElasticClientObject.LowLevel.Bulk<StringResponse>(bulkContext.Engine.IndexName + "?refresh=false", esops);
                    if (response.Success)
                    {
                        // The item keys were collected and SQL-encoded by AddOrUpdateItems. They
                        // are stamped only after the whole request has succeeded.
                        SearchTimestamp.UpdateOnSuccess(bulkContext.Engine.DornenoApp, bulkContext.ItemKeysForSearchTimestampUpdate);
                    }
                    else
                    {
						var exception = response.OriginalException;
						if (exception != null)
						{
							if (ElasticNestSearchEngine.IsElasticsearchRequestSizeError(exception))
							{
								// Rethrowing through ExceptionDispatchInfo keeps the original
								// stack trace. The outer catch sees a size error again and
								// rethrows it too, so it reaches the task.
								ExceptionDispatchInfo.Capture(exception).Throw();
							}
							bulkContext.Engine.DornenoLog.Error(exception.Message, exception);
						}
						else
						{
							bulkContext.Engine.DornenoLog.Error("Bulk indexing failed: " + response.DebugInformation);
						}
                    }
                }
			}
			catch (Exception er)
			{
				// Only size errors propagate. Everything else, including logging failures, ends
				// here as a trace line.
				if (ElasticNestSearchEngine.IsElasticsearchRequestSizeError(er))
					throw;
				Trace.WriteLine(er);
            }
        });
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor to initalize the index writer
		/// </summary>
		/// <param name="elasticNestSearchEngine"></param>
		public ElasticNestIndexWriter(ElasticNestSearchEngine elasticNestSearchEngine)
		{
			SearchEngine = elasticNestSearchEngine;
			// Example: with index name "items", the header becomes { "index": { "_index": "items",
			// "_id": "%1"}}.
			ITEMINDEXJSONSTRING = "{ \"index\": { \"_index\": \"" + SearchEngine.IndexName + "\", \"_id\": \"%1\"}}";
		}
		#endregion

		#region Public/Private/Internal Methods
		#region CreateIndex
		/// <summary>
		/// Builds the field mapping, wraps it with the index settings, serializes both to one JSON
		/// body and creates the index, in that order. The config flag is set once the request has
		/// been attempted. Whether creation itself succeeded is recorded separately in
		/// IsIndexCreatedSuccessfully, so callers must check that flag. Any exception is traced and
		/// swallowed.
		/// </summary>
		internal void CreateIndex(Item oItem)
		{
			try
			{
				var indexMappingField = new IndexMapping();
				indexMappingField.IndexMappingProperties = GetItemMappingFields(oItem);
				var ESIndexProperties = GetIndexProperties(indexMappingField);
				var ESDocumentString = GetJsonStringFromProperties(ESIndexProperties);
				SetElasticMappingForIndex(SearchEngine.IndexName, ESDocumentString);
				SearchEngine.DornenoApp.Config.SearchAnalyzerApplied = true;
			}
			catch (Exception er)
			{
				Trace.WriteLine("Error in creating Elastic Index." + er);
			}
		}

		/// <summary>
		/// Settings and mappings go in the same create request. Elasticsearch rejects the request
		/// if the index already exists, and that failed response is logged as Critical with the
		/// success flag set to false.
		/// </summary>
		private void SetElasticMappingForIndex(string sIndexName, string sJSONString)
		{
			try
			{
				var response = SearchEngine.ElasticClientObject.LowLevel.Indices.Create<StringResponse>(sIndexName, sJSONString);
				if (!response.Success)
				{
					SearchEngine.DornenoLog.Critical("Error in creating index " + sIndexName + " " + response.ToString());
					SearchEngine.IsIndexCreatedSuccessfully = false;
                }
				else
				{
					SearchEngine.DornenoLog.Debug("Index and mapping for " + sIndexName + " successfully created");
					SearchEngine.IsIndexCreatedSuccessfully = true;
				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}

		/// <summary>
		/// Ignoring nulls keeps unset optional properties out of the JSON, such as an analyzer on a
		/// keyword field, instead of sending them as null. If serialization fails, an empty string
		/// is returned.
		/// </summary>
		private string GetJsonStringFromProperties(ElasticIndexProperties mappingProperties)
		{
			string sJsonString = string.Empty;
			try
			{
				try
				{
					sJsonString = Newtonsoft.Json.JsonConvert.SerializeObject(mappingProperties, Newtonsoft.Json.Formatting.None, new Newtonsoft.Json.JsonSerializerSettings
					{
						NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
						Formatting = Newtonsoft.Json.Formatting.None
					});
				}
				catch (Exception er)
				{
					SearchEngine.DornenoLog.Critical("Error in stringifying JSON string from Object." + er.ToString());
				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return sJsonString;
		}
		#endregion

		#region DeleteIndexedItem
		/// <summary>
		/// Returns true when the document was deleted or was already absent, so repeated deletes
		/// succeed. Returns false without a request when there is no client. Any other outcome
		/// throws, and the exception is traced and rethrown to the caller. The key is lowercased
		/// before the try block, so a null ItemKey throws there without a trace line.
		/// </summary>
		internal bool DeleteIndexedItem(Search.Entities.IndexItemObject indexEntity)
		{
			bool deleted = false;
			string itemKey = indexEntity.ItemKey.ToLower();
			try
			{
				//if index created properly and IndexWriter Object is not null
				if (SearchEngine.ElasticClientObject != null)
				{
					SearchEngine.DornenoLog.Debug("Deleting item " + itemKey + " from index");

					var deleteResponse = SearchEngine.ElasticClientObject.Delete(new DeleteRequest(SearchEngine.IndexName, itemKey));
					// Treating NotFound as success means removing an item that was never indexed
					// is not an error.
					deleted = deleteResponse != null && (deleteResponse.Result == Nest.Result.Deleted || deleteResponse.Result == Nest.Result.NotFound);
					if (!deleted) // Not deleted? Oh no!
					{
						throw new Exception(string.Format("Error deleting {0} from index {1}: \r\n{2}", itemKey, SearchEngine.IndexName, deleteResponse));
					}
				}
			}
			catch (Exception er)
			{
				deleted = false;
				Trace.WriteLine("Unable to delete object with ItemKey:" + itemKey + er);
                throw;
            }
			return deleted;
		}
		#endregion

		#region re-indexing related methods

		#region GetItemMappingFields
		/// <summary>
		/// Item-configured fields are added first, so they take precedence. Memo is added only when
		/// the configuration lacks it, and the fixed fields come after. Dictionary.Add throws on a
		/// duplicate key. In that case the catch returns only the entries added before the clash,
		/// and every fixed field after it is missing from the mapping.
		/// </summary>
		private Dictionary<string, MappingPropertyDetails> GetItemMappingFields(Item oItem)
		{
			var MappingFieldsForItem = new Dictionary<string, MappingPropertyDetails>();
			try
			{
				AddFieldsToMapping(MappingFieldsForItem, oItem);
				// The analyzer and search_analyzer names are resolved by Elasticsearch against the
				// custom analyzers defined in the same create request, so renaming one side
				// requires renaming the other.
				if (!MappingFieldsForItem.Keys.Contains("memo"))
				{
					MappingFieldsForItem.Add("memo", new MappingPropertyDetails()
					{
						PropertyType = nameof(FieldType.Text).ToLower(),
						FieldData = false,
						Analyzer = oItem.UseNGramAnalyzerInMemo ? "edgeNgramAnalyzer" : "wordDelimiterAnalyzer",
						SearchAnalyzer = "dorneno_SearchAnalyzer"
					});
				}
				// Keyword fields are stored unanalyzed, so these key lists match only exact values
				// in term filters.
				MappingFieldsForItem.Add("hierarchypathkeys", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("folderhierarchypathkeys", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("authorizationkeys", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("noauthorizationkeys", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("bookname", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Text).ToLower(),
					Analyzer = "wordDelimiterAnalyzer",
					FieldData = false,
					SearchAnalyzer = "dorneno_SearchAnalyzer"
				});
				// N-gram fields are inserted here, between the fixed fields. A name clash at this
				// point also stops the remaining fixed fields from being added.
				AddNGramFieldsToMapping(MappingFieldsForItem);
				MappingFieldsForItem.Add("personaldocumentauthorizationkey", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("pendingitemcontainerkey", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				// Double lets sequence values sort and range-filter numerically instead of as
				// text.
				MappingFieldsForItem.Add("sequence", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Double).ToLower()
				});
				MappingFieldsForItem.Add("mainitembookkey", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("mainitembooktype", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
				MappingFieldsForItem.Add("mainitemkey", new MappingPropertyDetails()
				{
					PropertyType = nameof(FieldType.Keyword).ToLower()
				});
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}//if any exception occurs while fetching mapping specific details and convert it into
			 //corresponding elastic given type
			return MappingFieldsForItem;
		}
		#endregion

		#region AddFieldsToMapping
		/// <summary>
		/// Takes the comma-separated ItemFields list, then trims and lowercases each name and skips
		/// empty entries. Example: "Subject1, it_x ,,amount" yields subject1 and it_x, plus amount
		/// if the mapper returns a type for it. If subject1 maps to text, it gets the
		/// word-delimiter analyzer with keyword and phrase_suggestion subfields. If it_x maps to
		/// text, it becomes a plain keyword. A repeated name makes Add throw, and every later field
		/// is then skipped.
		/// </summary>
		private void AddFieldsToMapping(Dictionary<string, MappingPropertyDetails> MappingFieldsForItem, Item oItem)
		{
			try
			{
				// Lowercases the fixed pair so it can be compared against the already lowercased
				// field names. Only these fields get the phrase_suggestion subfield.
				var fieldsToBeIndexedLowerCase = "subject1|company".Split('|').Select(field => field = field.ToLower()).ToArray();
				foreach (var oNameAndType in oItem.ItemFields.Split(','))//get the dorneno metadata fields fetched from config
				{
					var sFieldName = oNameAndType.Trim().ToLower();
					bool useFielddateAnalyzer = false;
					bool isKeywordType = false;
					if (!string.IsNullOrEmpty(sFieldName))
					{
						string sElasticSearchNestFieldType = string.Empty;
						// item_timestamp is forced to a date type and never goes through the type
						// mapper.
						if (string.Compare(sFieldName, "item_timestamp", true) == 0)
						{
							sElasticSearchNestFieldType = FieldType.Date.ToString().ToLower();
						}
						else
						{
							sElasticSearchNestFieldType = ElasticMapper.MapDornenoFieldToElasticType(App.ItemFieldType(sFieldName));
						}
						// The comparison ignores case because the mapper's output is compared
						// against the enum name "Text".
						if (string.Compare(sElasticSearchNestFieldType, nameof(FieldType.Text), true) == 0)
						{
							// The test runs on the lowercased name, so a field configured as
							// "IT..." is also turned into a keyword.
							if (sFieldName.StartsWith("it"))
							{
								isKeywordType = true;
							}
							else
							{
								useFielddateAnalyzer = true;
							}
						}

						//Chekcing here for commented code coz metadata fields could be of several type like memo etc which has type of string here
						if (!String.IsNullOrEmpty(sElasticSearchNestFieldType))
						{
							var fieldMappingDetails = new MappingPropertyDetails();
							fieldMappingDetails.PropertyType = sElasticSearchNestFieldType;
							if (useFielddateAnalyzer)
							{
								fieldMappingDetails.Analyzer = "wordDelimiterAnalyzer";
								fieldMappingDetails.FieldData = false;
								fieldMappingDetails.NestedFields = new Dictionary<string, NestedFields>();
								if (fieldsToBeIndexedLowerCase.Contains(sFieldName))
								{
									var nestFieldDetails = new NestedFields();
									nestFieldDetails.PropertyType = nameof(FieldType.Text).ToLower();
									nestFieldDetails.Analyzer = "phraseSuggestionAnalyzer";
									fieldMappingDetails.NestedFields.Add("phrase_suggestion", nestFieldDetails);
								}
								var keywordFieldDetails = new NestedFields();
								keywordFieldDetails.PropertyType = nameof(FieldType.Text).ToLower();
                                // The keyword analyzer emits the whole value as one token. With
                                // fielddata enabled, field.keyword can be sorted and aggregated,
                                // at the cost of loading those values into heap memory.
                                keywordFieldDetails.Analyzer = "keyword";
                                keywordFieldDetails.FieldData = true;
                                fieldMappingDetails.NestedFields.Add("keyword", keywordFieldDetails);
                                fieldMappingDetails.SearchAnalyzer = "dorneno_SearchAnalyzer";
							}
							else if (isKeywordType)
							{
								// Only the type changes. No analyzer is set, so the null-ignoring
								// serializer leaves it out of the mapping.
								fieldMappingDetails.PropertyType = nameof(FieldType.Keyword).ToLower();
							}
							MappingFieldsForItem.Add(sFieldName, fieldMappingDetails);
						}
					}
				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}
		#endregion

		#region AddNGramFields
		/// <summary>
		/// For n-gram fields, the list key selects the field type and the list value becomes the
		/// mapped field name. Edge n-gram fields are always mapped as completion, whatever their
		/// key. A name that already exists in the mapping throws, and the remaining entries are
		/// skipped.
		/// </summary>
		private void AddNGramFieldsToMapping(Dictionary<string, MappingPropertyDetails> MappingFieldsForItem)
		{
			try
			{
				#region for NGram Document Fields
				foreach (var sFieldName in SearchEngine.NGramTokenizerFieldList)
				{
					var sElasticSearchNestFieldType = ElasticMapper.MapDornenoFieldToElasticType(App.ItemFieldType(sFieldName.Key));
					var fieldMappingDetails = new MappingPropertyDetails();
					fieldMappingDetails.PropertyType = sElasticSearchNestFieldType;
					fieldMappingDetails.Analyzer = "ngramAnalyzer";
					fieldMappingDetails.FieldData = false;
					fieldMappingDetails.SearchAnalyzer = "dorneno_SearchAnalyzer";
					MappingFieldsForItem.Add(sFieldName.Value, fieldMappingDetails);
				}
				#endregion

				#region For EdgeNGram Document Fields
				foreach (var sFieldName in SearchEngine.EdgeNGramTokenizerFieldList)
				{
					var fieldMappingDetails = new MappingPropertyDetails();
					// Completion fields feed completion suggesters. No analyzer is set, so the
					// default for that type applies.
					fieldMappingDetails.PropertyType = FieldType.Completion.ToString().ToLower();
					MappingFieldsForItem.Add(sFieldName.Value, fieldMappingDetails);
				}
				#endregion
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}
		#endregion

		#region AddOrUpdateItem
		/// <summary>
		/// call this api after indexing or re-indexing is completed successfully to inform about it
		/// </summary>
		/// <param name="di">document object that is reindexed successfully</param>
		/// <param name="indexEntity">index request details for the document</param>
		internal void AddOrUpdateItem(IGaltaNia di, Search.Entities.IndexItemObject indexEntity)
		{
			try
			{
				var response = new StringResponse();
				//If searchengine has not been configured properly and the DI object has data only then proceed
				if (SearchEngine.ElasticClientObject != null && di != null && di.ItemKey.Length > 0)
				{
					Common.PreProcessItemData(di, indexEntity);
					var elasticDocument = new ElasticNestDocument(di, SearchEngine);
					elasticDocument.AddFieldsToDocument();
					if (indexEntity.MarkAsDeleted)//if Item is marked as deleted set the parent item key so that documents under deleted document are also deleted
					{
						elasticDocument.ParentItemKey = indexEntity.ContainerKey;
					}
					var json = Newtonsoft.Json.JsonConvert.SerializeObject(elasticDocument.Document, Newtonsoft.Json.Formatting.None);
					// The span is named after the operation so that deletes and normal writes
					// appear separately, and it is closed with the request's ApiCall details.
					var span = SearchEngine.CreateApmSpan(indexEntity.MarkAsDeleted ? "MarkItemAsDeleted" : "AddOrUpdateItem");
					if (ExternalSearchEngine.ForceCreateIndexRecords || !CanContainEmbeddingData(di))
					{
						response = SearchEngine.ElasticClientObject.LowLevel.Index<StringResponse>(SearchEngine.IndexName, elasticDocument.Id, json);
					}
					else
					{
						var upsert = "{ \"doc\": " + json + ", \"doc_as_upsert\": true }";
						response = SearchEngine.ElasticClientObject.LowLevel.Update<StringResponse>(SearchEngine.IndexName, elasticDocument.Id, PostData.String(upsert));
					}
					SearchEngine.EndSpan(span, response.ApiCall);
					if (indexEntity.IndexChildRecords)
					{
						elasticDocument.ProcessChildItems(di);
					}
					if (response.Success)
					{
						// Search timestamps are updated only after the server accepted the write.
						SearchTimestamp.UpdateOnSuccess(di);
					}
					else
					{
						SearchEngine.DornenoLog.Error(response.OriginalException.ToString());
						throw new Exception("Error in elastic.");
					}
				}
				else
				{
					SearchEngine.DornenoLog.Critical("Unable to Index item Object to Elastic Surver");
				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
				throw;
			}
		}

		/// <summary>
		/// Only containers get the upsert path in AddOrUpdateItem. A null item returns false, but
		/// AddOrUpdateItem never passes null here.
		/// </summary>
		private static bool CanContainEmbeddingData(IGaltaNia di)
		{
			// di can contain embedded di's without losing it's identity (so it cannot be incremental added), if it's an IGaltaNiaContainer.
			return di != null && (di is IGaltaNiaContainer);
		}

		#endregion

		#region AddOrUpdateIndex
		/// <summary>
		/// Same bulk-indexer call as ReindexCaseTypes, with one difference: here each row the
		/// indexer reports is written back through the single-row AddOrUpdateItem.
		/// </summary>
		internal void ReindexAllCaseTypes(ReindexRequest reindexRequest)
		{
			if (SearchEngine != null)
			{
				var bulkIndexer = new SearchBulkIndexer(SearchEngine);
				bulkIndexer.onReIndexSingleItem += new SearchBulkIndexer.ReIndexSingleItem(bulkIndexer_onReIndexSingleItem);
				bulkIndexer.ReindexAllCaseTypes(reindexRequest);
			}
		}

		/// <summary>
		/// Always uses update with doc_as_upsert, regardless of ForceCreateIndexRecords. Unlike the
		/// IGaltaNia overload, a failed response is only logged and exceptions are swallowed, so
		/// callers never see a failure.
		/// </summary>
		internal void AddOrUpdateItem(DataRow drItem)
		{
			var response = new StringResponse();
			try
			{
				if (SearchEngine.ElasticClientObject != null && drItem != null)
				{
					var elasticDocument = new ElasticNestDocument(drItem, SearchEngine);
					elasticDocument.AddFieldsToDocument();
					var json = Newtonsoft.Json.JsonConvert.SerializeObject(elasticDocument.Document, Newtonsoft.Json.Formatting.None);
					var span = SearchEngine.CreateApmSpan("AddOrUpdateItem");
					var upsert = "{ \"doc\": " + json + ", \"doc_as_upsert\": true }";
					response = SearchEngine.ElasticClientObject.LowLevel.Update<StringResponse>(SearchEngine.IndexName, elasticDocument.Id, PostData.String(upsert));
					SearchEngine.EndSpan(span, response.ApiCall);
					if (response.Success)
					{
						SearchTimestamp.UpdateOnSuccess(SearchEngine.DornenoApp, drItem);
                    }
					else
					{
						SearchEngine.DornenoLog.Error(response.OriginalException.ToString());
					}
				}
				else
				{
                    SearchEngine.DornenoLog.Critical("Unable to Index item Object to Elastic Surver");
                }
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}

		/// <summary>
		/// To index bulk of item Objects
		/// </summary>
		/// <param name="lstItemDataRow">List of DataRow object containing item Object data</param>
		internal int AddOrUpdateItems(List<DataRow> lstItemDataRow, bool bUpdateIndex)
		{
			int iProcessed = 0;
			List<object> Operations = new List<object>();
			try
			{
				if (SearchEngine.ElasticClientObject != null && lstItemDataRow != null)
				{
					// Keys are collected only when this call will actually write and the
					// configuration does not disable timestamp updates. Otherwise the list stays
					// null.
					bool updateTimestamp = bUpdateIndex && !SearchEngine.DornenoApp.Config.SearchDoNotUpdateTimestamp;
					var itemKeysForSearchTimestampUpdate = updateTimestamp ? new List<string>() : null;
					foreach (var drItemDataRow in lstItemDataRow)
					{
						if (updateTimestamp)
							itemKeysForSearchTimestampUpdate.Add(SearchEngine.DornenoApp.DataConn.SqlEncode(drItemDataRow["ITEM_KEY"]));
						var elasticDocument = new ElasticNestDocument(drItemDataRow, SearchEngine);
						elasticDocument.AddFieldsToDocument();
                        if (ExternalSearchEngine.ForceCreateIndexRecords)
                        {
                            // The anonymous objects serialize to the bulk action line
                            // {"index":{"_index":...,"_id":...}}, and the next entry is the whole
                            // document, which replaces any existing one.
                            Operations.Add(new { index = new { _index = SearchEngine.IndexName, _id = elasticDocument.Id } });
                            Operations.Add(elasticDocument.Document);
                        }
                        else
						    {
							// An update paired with {doc, doc_as_upsert:true} merges into an
							// existing document or creates it when absent.
							Operations.Add(new { update = new { _index = SearchEngine.IndexName, _id = elasticDocument.Id } });
                            Operations.Add(new { doc = elasticDocument.Document, doc_as_upsert = true });
						}
					}
					// Waiting here keeps batches reaching the server in call order with only one
					// outstanding. The caller's time spent building this batch overlaps the
					// previous batch's request.
					if (m_tskPreviousBulkWriteTask != null)
					{
						var previousBulkWriteTask = m_tskPreviousBulkWriteTask;
						// The field is cleared before waiting, so a task that faults is not waited
						// on again by the next call.
						m_tskPreviousBulkWriteTask = null;
						m_swElasticSearchThreadWaitingTime.Start();
						AsyncHelper.RunSync(() => previousBulkWriteTask);
						m_swElasticSearchThreadWaitingTime.Stop();
						// The value is cumulative because the stopwatch is never reset. Example:
						// waits of 0.5 and 1.5 minutes publish 0.5 and then 2.0.
						SearchEngine.ReindexInsertionWaitTimeInMinutues = m_swElasticSearchThreadWaitingTime.Elapsed.TotalMinutes;
					}
					if (bUpdateIndex)
					{
						var context = new ElasticBulkIndexContext
						{
							Engine = SearchEngine,
                            BulkOperations = Operations,
                            ItemKeysForSearchTimestampUpdate = itemKeysForSearchTimestampUpdate
                        };
						// The context is passed as the task's state object, which is why
						// WriterBulkIndexAction checks its type.
						m_tskPreviousBulkWriteTask = Task.Factory.StartNew(WriterBulkIndexAction, context, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
					}
					iProcessed = lstItemDataRow.Count;
				}
				else
				{
					SearchEngine.DornenoLog.Critical("Unable to perform bulk indexing on list of items objects to Elastic Server");//return 0 to dorneno indicating that documents needs to be re-indexed second time
				}
			}
			catch (Exception er)
			{
				// Request-size errors, including one surfaced from the previous batch's task,
				// propagate to the caller. All other errors are traced, and iProcessed stays 0
				// because it is assigned only after the batch is dispatched.
				if (ElasticNestSearchEngine.IsElasticsearchRequestSizeError(er))
					throw;
				Trace.WriteLine("ElasticNestIndexWriter.AddOrUpdateItems:" + er);
			}
			return iProcessed;
		}
		#endregion

		/// <summary>
		/// After the bulk indexer finishes, cached rights for the book are removed so later lookups
		/// recompute them. Exceptions are traced and swallowed.
		/// </summary>
		internal void ReIndexBook(IGaltaNiaContainer diBook, ReindexRequest riRequest)
		{
			try
			{
				if (SearchEngine != null && diBook != null)
				{
					Stopwatch timeMeasure = new Stopwatch();
					timeMeasure.Start();
					var bulkIndexer = new SearchBulkIndexer(SearchEngine);
					bulkIndexer.onReIndexSingleItem += new SearchBulkIndexer.ReIndexSingleItem(bulkIndexer_onReIndexSingleItem);
					bulkIndexer.ReIndexBook(diBook, riRequest);
					SearchCache.RemoveCachedContainerRights(diBook.ItemKey);
					timeMeasure.Stop();
					Trace.WriteLine(" Ellapsed time in minutes:" + timeMeasure.Elapsed.TotalMinutes.ToString());
				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}

		/// <summary>
		/// No single-item handler is attached here, so rows are not routed through
		/// AddOrUpdateItem(DataRow).
		/// </summary>
		internal void ReindexPendingTasks(ReindexRequest riRequest)
		{
			try
			{
				if (SearchEngine != null)
				{
					var bulkIndexer = new SearchBulkIndexer(SearchEngine);
					bulkIndexer.ReindexPendingTasks(riRequest);

				}
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}

		/// <summary>
		/// Runs only for exclusive document books. It stores the authorization book on the shared
		/// engine, where it stays after return, then loads container rights before reindexing the
		/// blob items and clears the rights cache afterwards. For other books only a message is
		/// produced.
		/// </summary>
		internal void ReIndexExclusiveDocumentBlobItems(IGaltaNiaContainer diBook)
		{
			try
			{
				string sMessage = string.Empty;
				if (SearchEngine != null && diBook != null)
				{
					Stopwatch timeMeasure = new Stopwatch();
					timeMeasure.Start();
					var bulkIndexer = new SearchBulkIndexer(SearchEngine);
					bulkIndexer.onReIndexSingleItem += new SearchBulkIndexer.ReIndexSingleItem(bulkIndexer_onReIndexSingleItem);
					if (diBook.IsExclusiveDocumentBook)
					{
						SearchEngine.ReIndexingExclusiveAuthorizationBook = SearchEngine.GetExclusiveDocumentAuthorizationBook(diBook);
						//we are fetching value here to to avoid calculating it after applying search timestamp
						SearchEngine.GetContainerRights(diBook);
						bulkIndexer.ReIndexBlobItems(diBook);
						SearchCache.RemoveCachedContainerRights(diBook.ItemKey);
					}
					else
					{
						sMessage = string.Format("Entered book is not exclusive document book with key:{0}", diBook.ItemKey);
					}
					timeMeasure.Stop();
					Trace.WriteLine(" Ellapsed time in minutes:" + timeMeasure.Elapsed.TotalMinutes.ToString());
				}
				// This overload takes a format string and one argument, so the color is a format
				// argument rather than a text color. When the book was processed, an empty line is
				// written.
				Console.WriteLine(sMessage, ConsoleColor.Red);

			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}

		/// <summary>
		/// Like ReIndexExclusiveDocumentBlobItems, but it reindexes workflow link instances and
		/// does not load container rights first. A non-exclusive book only produces the console
		/// message.
		/// </summary>
		internal void ReIndexExclusiveDocumentWFInstance(IGaltaNiaContainer diBook)
		{
			try
			{
				string sMesssage = string.Empty;
				if (SearchEngine != null && diBook != null)
				{
					Stopwatch timeMeasure = new Stopwatch();
					timeMeasure.Start();
					var bulkIndexer = new SearchBulkIndexer(SearchEngine);
					bulkIndexer.onReIndexSingleItem += new SearchBulkIndexer.ReIndexSingleItem(bulkIndexer_onReIndexSingleItem);
					if (diBook.IsExclusiveDocumentBook)
					{
						SearchEngine.ReIndexingExclusiveAuthorizationBook = SearchEngine.GetExclusiveDocumentAuthorizationBook(diBook);
						//to avoid parent rights being cached before updating auth custody information, first reindex wfinstance and then reindex parent book
						bulkIndexer.ReIndexWorkflowLinkInstances(diBook);
						SearchCache.RemoveCachedContainerRights(diBook.ItemKey);
					}
					else
					{
						sMesssage = string.Format("Entered book is not exclusive document book with key:{0}", diBook.ItemKey);
					}
					timeMeasure.Stop();
					Trace.WriteLine(" Ellapsed time in minutes:" + timeMeasure.Elapsed.TotalMinutes.ToString());
				}
				Console.WriteLine(sMesssage, ConsoleColor.Red);

			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
		}
        /// <summary>
        /// Full reindex through the bulk indexer, with each reported row written by the single-row
        /// AddOrUpdateItem.
        /// </summary>
        internal void ReIndexAll(ReindexRequest riRequest)
        {
            if (SearchEngine != null)
            {
                var bulkIndexer = new SearchBulkIndexer(SearchEngine);
                bulkIndexer.onReIndexSingleItem += new SearchBulkIndexer.ReIndexSingleItem(bulkIndexer_onReIndexSingleItem);
                bulkIndexer.ReIndexAll(riRequest);
            }
        }

        /// <summary>
        /// Runs the same case-type reindex as ReindexAllCaseTypes, but without a single-item
        /// handler attached.
        /// </summary>
        internal void ReindexCaseTypes(ReindexRequest riRequest)
        {
            if (SearchEngine != null)
            {
                var bulkIndexer = new SearchBulkIndexer(SearchEngine);
                bulkIndexer.ReindexAllCaseTypes(riRequest);
            }
        }

        /// <summary>
        /// Routes to the DataRow overload, which catches every exception, so no write failure
        /// reaches the bulk indexer through this handler.
        /// </summary>
        private void bulkIndexer_onReIndexSingleItem(DataRow drItemDataRow)
		{
			AddOrUpdateItem(drItemDataRow);
		}
		#endregion

		#region Elastic Settings / Mappings
		/// <summary>
		/// Pairs settings and mappings so that one serialized object forms the whole create-index
		/// body. On error, whatever was set so far is returned.
		/// </summary>
		private ElasticIndexProperties GetIndexProperties(IndexMapping mappingFields)
		{
			var ESIndexProperties = new ElasticIndexProperties();
			try
			{
				ESIndexProperties.indexSetting = GetElasticIndexSettings();
				ESIndexProperties.IndexMappings = mappingFields;
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return ESIndexProperties;
		}

		/// <summary>
		/// Elasticsearch rejects n-gram filters whose max minus min exceeds index.max_ngram_diff,
		/// so the difference is set from the same config values the n-gram filter uses. Example:
		/// min 3 and max 10 give 7. The shard count is fixed at 1, while replicas come from config.
		/// </summary>
		private ElasticEntities.IndexSettings GetElasticIndexSettings()
		{
			var indexSetting = new ElasticEntities.IndexSettings();
			try
			{
				indexSetting.NumberOfReplicas = SearchEngine.DornenoApp.Config.NumberOfReplicas;
				indexSetting.NumberOfShards = 1;
				indexSetting.MaxNGramDifference = SearchEngine.DornenoApp.Config.MaxNGramLength
					- SearchEngine.DornenoApp.Config.MinNGramLength;
				indexSetting.Analysis = GetElasticIndexAnalyzers();
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return indexSetting;
		}

		/// <summary>
		/// Custom analyzers refer to filters by name, so every custom filter named in an analyzer's
		/// filter list must be defined in the filter section built here, within the same request.
		/// </summary>
		private ElasticEntities.Analysis GetElasticIndexAnalyzers()
		{
			var elasticAnalyzers = new ElasticEntities.Analysis();
			try
			{
				elasticAnalyzers.Analyzer = new ElasticEntities.Analyzer();
				elasticAnalyzers.Analyzer.WordDelimiterAnalyzer = GetWordDelimiterAnalyzer();
				elasticAnalyzers.Analyzer.NGramAnalyzer = GetNGramAnalyzer();
				elasticAnalyzers.Analyzer.EdgeNGramAnalyzer = GetEdgeNgramAnalyzer();
				elasticAnalyzers.Analyzer.SearchAnalyzer = GetSearchAnalyzer();
				elasticAnalyzers.Analyzer.PhraseSuggestionAnalyzer = GetPhraseSuggestionAnalyzer();
				elasticAnalyzers.filter = new ElasticEntities.Filter();
				elasticAnalyzers.filter.WordDelimiterFilterEntity = GetWordDelimiterFilter();
				elasticAnalyzers.filter.NGramFilterEntity = GetNGramFilter();
				elasticAnalyzers.filter.EdgeNGramFilterEntity = GetEdgeNGramFilter();
				elasticAnalyzers.filter.ShingleFilter = GetShingleFilter();

			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return elasticAnalyzers;
		}

		/// <summary>
		/// With these options, "Wi-Fi4" yields "Wi", "Fi" and "4" from splitting on punctuation and
		/// numbers, "WiFi4" from catenate_all and "Wi-Fi4" kept by preserve_original. "PowerShot"
		/// also splits into "Power" and "Shot" on the case change, and "item's" is reduced to
		/// "item".
		/// </summary>
		private WordDelimterfilterEntity GetWordDelimiterFilter()
		{
			var nameAndFieldsEntity = new WordDelimterfilterEntity();
			try
			{
				nameAndFieldsEntity.Type = "word_delimiter";
				nameAndFieldsEntity.GenerateWordParts = true;
				nameAndFieldsEntity.GenerateNumberParts = true;
				nameAndFieldsEntity.CatenateAll = true;
				nameAndFieldsEntity.SplitOnCaseChange = true;
				nameAndFieldsEntity.PreserveOriginal = true;
				nameAndFieldsEntity.SplitOnNumerics = true;
				nameAndFieldsEntity.StemEnglishPossessive = true;
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return nameAndFieldsEntity;
		}

        /// <summary>
        /// Shingles of two and three words: "quick brown fox" adds "quick brown", "brown fox" and
        /// "quick brown fox" alongside the single words.
        /// </summary>
        private ShingleEntity GetShingleFilter()
        {
            var shingleEntity = new ShingleEntity();
            try
            {
                shingleEntity.Type = "shingle";
				shingleEntity.MinShingleSize = 2;
				shingleEntity.MaxShingleSize = 3;
            }
            catch (Exception er)
            {
                Trace.WriteLine(er);
            }
            return shingleEntity;
        }

        /// <summary>
        /// Splits on standard word boundaries, lowercases, then builds shingles. Word sequences are
        /// indexed as terms, which phrase suggestions on the phrase_suggestion subfield rely on.
        /// </summary>
        private AnalyzerEntity GetPhraseSuggestionAnalyzer()
        {
            var analyzerEntity = new AnalyzerEntity();
            try
            {
                analyzerEntity.AnalyzerType = "custom";
                analyzerEntity.Tokenizer = "standard";
				analyzerEntity.Filter = new string[] { "lowercase", "shingle" };
            }
            catch (Exception er)
            {
                Trace.WriteLine(er);
            }
            return analyzerEntity;
        }

        /// <summary>
        /// Used as search_analyzer on analyzed fields, so query text is only whitespace-split,
        /// lowercased and ASCII-folded, with no grams. Example: "Café Report" becomes "cafe" and
        /// "report", each matched whole against the indexed terms.
        /// </summary>
        private AnalyzerEntity GetSearchAnalyzer()
        {
            var analyzerEntity = new AnalyzerEntity();
            try
            {
                analyzerEntity.Tokenizer = "whitespace";
                analyzerEntity.Filter = new string[] { "lowercase", "asciifolding" };
                analyzerEntity.AnalyzerType = "custom";
            }
            catch (Exception er)
            {
                Trace.WriteLine(er);
            }
            return analyzerEntity;
        }

		/// <summary>
		/// Fixed bounds, unlike the configured n-gram filter. Example: "report" yields "rep",
		/// "repo", "repor" and "report", and a word shorter than three characters yields no grams.
		/// </summary>
		private NGramfilterEntity GetEdgeNGramFilter()
		{
			var eNameAndFieldsEntity = new NGramfilterEntity();
			try
			{
				eNameAndFieldsEntity.Type = "edge_ngram";
				eNameAndFieldsEntity.MinGramLength = 3;
                eNameAndFieldsEntity.MaxGramLength = 20;
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return eNameAndFieldsEntity;
		}

		/// <summary>
		/// Bounds come from config. Example: min 3, max 4 on "abcd" yields "abc", "abcd" and "bcd".
		/// </summary>
		private NGramfilterEntity GetNGramFilter()
		{
			var nameAndFieldsEntity = new NGramfilterEntity();
			try
			{
				nameAndFieldsEntity.Type = "ngram";
				nameAndFieldsEntity.MinGramLength = SearchEngine.DornenoApp.Config.MinNGramLength;
				nameAndFieldsEntity.MaxGramLength = SearchEngine.DornenoApp.Config.MaxNGramLength;
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
			}
			return nameAndFieldsEntity;
		}



		/// <summary>
		/// Folds and lowercases before the edge n-gram filter, so prefixes are generated from
		/// normalized text and match the normalized query terms.
		/// </summary>
		private AnalyzerEntity GetEdgeNgramAnalyzer()
		{
			var analyzerEntity = new AnalyzerEntity();
			try
			{
				analyzerEntity.Tokenizer = "whitespace";
                analyzerEntity.Filter = new string[] { "lowercase", "asciifolding", "customEdgeNGramAnalyzer" };
                analyzerEntity.AnalyzerType = "custom";
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
				SearchEngine.DornenoLog.Error("Error in calculating EDGE nGram analyzer for Elastic search");
			}
			return analyzerEntity;
		}



		/// <summary>
		/// Same chain as the edge analyzer but with the n-gram filter, so any inner substring
		/// within the configured lengths becomes searchable.
		/// </summary>
		private AnalyzerEntity GetNGramAnalyzer()
		{
			var analyzerEntity = new AnalyzerEntity();
			try
			{
				analyzerEntity.Tokenizer = "whitespace";
                analyzerEntity.Filter = new string[] { "lowercase", "asciifolding", "customNGramAnalyzer" };
                analyzerEntity.AnalyzerType = "custom";
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
				SearchEngine.DornenoLog.Error("Error in calculating NGRAM analyzer for Elastic search");
			}
			return analyzerEntity;
		}

		/// <summary>
		/// ASCII folding runs before the word-delimiter filter and lowercasing runs last.
		/// Case-change splitting therefore still sees the original capitals, and every part
		/// produced is lowercased afterwards.
		/// </summary>
		private AnalyzerEntity GetWordDelimiterAnalyzer()
		{
			var analyzerEntity = new AnalyzerEntity();
			try
			{
				analyzerEntity.Tokenizer = "whitespace";
                analyzerEntity.Filter = new string[] { "asciifolding", "customWordDelimiterAnalyzer", "lowercase" };
                analyzerEntity.AnalyzerType = "custom";
			}
			catch (Exception er)
			{
				Trace.WriteLine(er);
				SearchEngine.DornenoLog.Error("Error in calculating word delimiter analyzer for Elastic search");
			}
			return analyzerEntity;
		}


		#endregion

		#endregion

		#region Dispose
		/// <summary>
		/// Resets the shared search engine with false. A pending bulk task is not awaited here.
		/// </summary>
		public void Dispose()
		{
			if (SearchEngine != null)
			{
				SearchEngine.Reset(false);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Set only by the constructor. Every request, log call and config lookup in this class
		/// goes through this engine.
		/// </summary>
		private ElasticNestSearchEngine SearchEngine { get; set; }
		#endregion

	}
}
