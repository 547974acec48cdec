/*
 * Runs a Rebus saga that turns a basket request into an outgoing email, making each basket item an
 * attachment: passed through, fetched as a stored file, rendered from a domain record to PDF, or
 * merged into a document template. During the initial Handle call the converted items collect in
 * ProcessEmailBasketData; ProcessEmailData then copies them into EmailDetail's attachment list and
 * either sends a SendEmailRequest to the email coordinator queue or replies Failed. The
 * coordinator's SendEmailResponse, correlated on Data.Id, is relayed to the basket queue and
 * completes the saga. The list and email fields are not part of BasketSagaData, so they are not
 * persisted with the saga.
 */
namespace Dorneno.Kcs.Baskets.Native
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;

	using Dorneno.Kcs.Core.Dtos;
	using Dorneno.Kcs.Core.Exceptions;
	using Dorneno.Kcs.Core.Global;
	using Dorneno.Kcs.Email.Messages;
	using Dorneno.Kcs.Baskets.Messages;
	using Dorneno.Kcs.Configuration;
	using Dorneno.Kcs.SupportClasses.Aspose;
	using Dorneno.Kcs.Email.Dtos;
	using log4net;
	using Rebus.Bus;
	using Rebus.Pipeline;
	using Rebus.Sagas;
	using Rebus.Handlers;

	using Dorneno.Kcs.Core.Messages;
	using System.Collections.Generic;
	using Dorneno.Kcs.SupportClasses.VelviVia;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Dorneno.Kcs.Domains.Dtos;

	public class EmailBasketHandler : Saga<BasketSagaData>, IAmInitiatedBy<EmailBasketRequest>, IHandleMessages<SendEmailResponse>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus { get { return this._bus; } }

		/// <summary>
		/// Work list filled by the Process* methods; items of other types are added unchanged and
		/// later merged into a template. ProcessEmailData then puts this list in place of the
		/// request's item list.
		/// </summary>
		public List<BasketItemDto> ProcessEmailBasketData;

		/// <summary>
		/// The email to send, taken from the request's SendDto; ProcessEmailData creates it empty
		/// when absent, and it receives every attachment.
		/// </summary>
		public EmailDto EmailDetail;

		/// <summary>
		/// Reference email from the request's ReferenceDto, handed to the coordinator unchanged as
		/// LoadedEmail.
		/// </summary>
		public EmailDto LoadedEmail;

		public EmailBasketHandler(IBus bus)
		{
			this._bus = bus;
			this._logger = LogManager.GetLogger(typeof(EmailBasketHandler));
		}

		public async Task Handle(EmailBasketRequest requestMessage)
		{
			try
			{
				// A request that correlates to an existing saga, such as a repeat with the same
				// UniqueId, is ignored, so the email is not sent twice.
				if (!this.IsNew)
				{
					return;
				}

				// The email coordinator's reply correlates on its UniqueId against this Id, which
				// is passed on as OriginalSagaUniqueId. It is the request's UniqueId (when a Guid),
				// so that a repeat of the request finds this saga.
				this.Data.Id = Guid.TryParse(requestMessage.UniqueId, out Guid uniqueId) ? uniqueId : Guid.NewGuid();
				this.Data.OriginalMessageId = requestMessage.MessageId;
				// The header can only be read while the request is being handled, so it is
				// captured here.
				this.Data.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];

				this._logger.Debug("[START]");
				ProcessEmailBasketData = new List<BasketItemDto>();

				var basketDto = requestMessage.BasketDto;
				if (basketDto != null)
				{
					LoadedEmail = requestMessage.ReferenceDto as EmailDto;
					EmailDetail = requestMessage.SendDto as EmailDto;

					// The runtime type of Item is checked before the Type value, so a
					// FileDocumentDto item is handled as a file document whatever its Type says.
					if (basketDto.BasketItemList != null && basketDto.BasketItemList.Count > 0)
					{
						foreach (var basketItem in basketDto.BasketItemList)
						{
							if (basketItem.Item is FileDocumentDto)
							{
								this.ProcessFileDocumentItem(basketItem, requestMessage);
							}
							else if (basketItem.Type == EntityFqdn.File)
							{
								this.ProcessFileItem(basketItem);
							}
							else if (basketItem.Type == EntityFqdn.Domain)
							{
								this.ProcessDomain(basketItem, requestMessage);
							}
							else
							{
								this.ProcessEmailBasketData.Add(basketItem);
							}
						}

						// Not awaited: ProcessEmailData blocks on its own sends.
						ProcessEmailData(requestMessage);
					}
					else
					{
						// With no basket items the email is sent exactly as given in SendDto.
						await SendEmailRequestMessage(requestMessage.SendDto as EmailDto, LoadedEmail, requestMessage);
					}


				}

				this._logger.Debug("[END]");

			}
			catch (Exception ex)
			{
				this._logger.Error(ex);
				if (this.Bus != null)
				{
					var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<BasketBusinessExceptionMessage>(requestMessage, ex);
					await AldevikBus.Send(this.Bus, exceptionMessage);
					this.MarkAsComplete();
				}
			}
		}



		/// <summary>
		/// Builds the final reply to the basket queue and completes the saga. The MessageId prefers
		/// the stored id of the original request, falling back to the correlation id header of the
		/// message being handled.
		/// </summary>
		private async Task SendEmailBasketResponseMessage(EmailDto emailDto, ActionResult result, Message requestMessage, string sentEmailId = "")
		{
			var message = new EmailBasketResponse()
			{
				Result = result,
				SendDto = emailDto,
				SentEmailId = sentEmailId
			};

			message.MessageId = !string.IsNullOrEmpty(this.Data.OriginalMessageId) ? this.Data.OriginalMessageId : MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];

			var response = message.InstantiateFrom(requestMessage);

			// Only emails of type Send carry their id out as EntityId.
			if (emailDto != null && emailDto.EmailType == EmailType.Send)
				response.EntityId = emailDto.Id;

			await AldevikBus.Send(this.Bus, HubQueueName.BASKET, response);
			this.MarkAsComplete();
		}


		/// <summary>
		/// Attachments whose ObjectSource names the email component are referenced by ParentId
		/// without downloading; all other documents are fetched through ServiceHelper. A ticket
		/// missing its id, original name or local name drops the item with no error.
		/// </summary>
		private void ProcessFileDocumentItem(BasketItemDto basketItemDto, EmailBasketRequest requestMessage)
		{
			if (basketItemDto == null || basketItemDto.Item is FileDocumentDto == false)
				return;

			var fileDocument = basketItemDto.Item as FileDocumentDto;
			// ToUpper makes the match case-insensitive.
			if (string.IsNullOrEmpty(fileDocument.ObjectSource) == false && fileDocument.ObjectSource.ToUpper().Contains("DORNENO.KCS.EMAIL"))    // EmailAttachment
			{
				EmailAttachmentDto attachment = new EmailAttachmentDto()
				{
					FileName = fileDocument.FileName,
					Id = fileDocument.ParentId,
					ObjectSource = fileDocument.ObjectSource
				};

				var newBasketItemDto = new BasketItemDto
				{
					Item = attachment,
					Type = EntityFqdn.EmailAttachment,
				};

				this.ProcessEmailBasketData.Add(newBasketItemDto);
			}
			else
			{
				var downloadTicket = ServiceHelper.GetFileDocument(fileDocument.Id, fileDocument.FileName, requestMessage.SessionId, requestMessage.LogOnName);
				if (downloadTicket != null && string.IsNullOrEmpty(downloadTicket.TicketId) == false && string.IsNullOrEmpty(downloadTicket.OriginalFileName) == false
					&& string.IsNullOrEmpty(downloadTicket.LocalFileName) == false)
				{
					EmailAttachmentDto attachment = new EmailAttachmentDto()
					{
						OnServer = true,
						FileName = Path.Combine(downloadTicket.FileDirectoryPath, downloadTicket.LocalFileName),
						Name = downloadTicket.OriginalFileName
					};

					var newBasketItemDto = new BasketItemDto
					{
						Item = attachment,
						Type = EntityFqdn.FileDocument,
					};

					this.ProcessEmailBasketData.Add(newBasketItemDto);
				}
			}
			
		}


		/// <summary>
		/// The item's JSON is read as a generic object, and only one carrying a TicketId property
		/// is converted, by looking up that existing ticket; any other file item is dropped.
		/// </summary>
		private void ProcessFileItem(BasketItemDto basketItemDto)
		{
			if (basketItemDto == null)
				return;

			var itemFile = JsonConvert.DeserializeObject<JObject>(basketItemDto.JsonItem);
			if (itemFile != null && itemFile.Property(nameof(DownloadTicket.TicketId)) != null)     // If File already present on KCS
			{
				// String interpolation turns the JSON token into its plain text value.
				var   downloadTicket = DownloadTicket.FindFromTicket($"{itemFile[nameof(DownloadTicket.TicketId)]}");
				if(downloadTicket != null && string.IsNullOrEmpty(downloadTicket.TicketId) == false && string.IsNullOrEmpty(downloadTicket.OriginalFileName) == false
					&& string.IsNullOrEmpty(downloadTicket.LocalFileName) == false)
				{
					EmailAttachmentDto attachment = new EmailAttachmentDto()
					{
						OnServer = true,
						FileName = Path.Combine(downloadTicket.FileDirectoryPath, downloadTicket.LocalFileName),
						Name = downloadTicket.OriginalFileName
					};

					var newBasketItemDto = new BasketItemDto
					{
						Item = attachment,
						Type = EntityFqdn.File,
					};
					this.ProcessEmailBasketData.Add(newBasketItemDto);
				}
				
			}
		}

		/// <summary>
		/// The send goes ahead only when the attachment list is as long as the converted item list.
		/// For example, with three items of which two are attachments and one merge yields no
		/// ticket, the counts are 2 and 3, so a Failed reply is sent. An empty work list also
		/// replies Failed.
		/// </summary>
		private void ProcessEmailData(EmailBasketRequest requestMessage)
		{
			if (ProcessEmailBasketData != null && ProcessEmailBasketData.Count > 0)
			{
				// The count check below compares against this converted list, not the items
				// originally sent.
				requestMessage.BasketDto.BasketItemList = ProcessEmailBasketData;

				if (this.EmailDetail == null)
				{
					this.EmailDetail = new EmailDto();
				}

				if (this.EmailDetail.AttachmentList == null)
				{
					this.EmailDetail.AttachmentList = new List<EmailAttachmentDto>();
				}

				foreach (var basketItem in ProcessEmailBasketData)
				{
					if (basketItem.Type == EntityFqdn.EmailAttachment ||
						basketItem.Type == EntityFqdn.FileDocument ||
						basketItem.Type == EntityFqdn.File)
					{
						EmailAttachmentDto attachmentItem = basketItem.Item as EmailAttachmentDto;
						if (attachmentItem != null)
						{
							this.EmailDetail.AttachmentList.Add(attachmentItem);
						}
						// Attachment-type items never reach the merge; one whose Item is not an
						// EmailAttachmentDto adds nothing.
						continue;
					}

					this.MergeDocumentProcess(basketItem, requestMessage);
				}

				if (this.EmailDetail.AttachmentList.Count == requestMessage.BasketDto.BasketItemList.Count)
				{
					// GetAwaiter().GetResult() holds this synchronous method until the bus send
					// has finished.
					this.SendEmailRequestMessage(this.EmailDetail, this.LoadedEmail, requestMessage).GetAwaiter().GetResult();
				}
				else
				{
					this.SendEmailBasketResponseMessage(null, ActionResult.Failed, requestMessage).GetAwaiter().GetResult();
				}
			}
			else
			{
				this.SendEmailBasketResponseMessage(null, ActionResult.Failed, requestMessage).GetAwaiter().GetResult();
			}
		}

		/// <summary>
		/// Merges an item into its entity template and attaches the result. Only the file name of
		/// the configured template path is kept and looked up under the install folder's
		/// Resources\EntityTemplate. The attachment is named from the item's string representation,
		/// or else its Type, with the lower-cased template format as extension: a Type T with
		/// format F gives "T.f".
		/// </summary>
		private void MergeDocumentProcess(BasketItemDto basketItemDto, EmailBasketRequest requestMessage)
		{
			if (basketItemDto != null)
			{
				string templatePath = HandlerSettings.GetEntityTemplatePath(basketItemDto);
				string resourcesPath;

				using (var config = new ApplicationSettings())
				{
					resourcesPath = Path.Combine(StringFunctions.GetApplicationInstallFolderPath(), "Resources", "EntityTemplate");
				}

				if (string.IsNullOrEmpty(resourcesPath) == false)
				{
					// Splitting on backslash keeps the last segment, so "C:\Tpl\A.docx" becomes
					// "A.docx".
					var templates = templatePath.Split('\\');
					templatePath = Path.Combine(resourcesPath, templates[templates.Length - 1]);
				}

				if (string.IsNullOrEmpty(requestMessage.SessionId))
				{
					_logger.Error("Session id under request message is empty, may create problem while merging document content");
				}

				// A missing session id is only logged; the merge is still attempted. No ticket id
				// means no attachment, which fails the count check later.
				var mergedDocument = new MergeDocumentHelper().MergeDocument(basketItemDto, templatePath, HandlerSettings.TemplateFormat, requestMessage.SessionId, requestMessage.UICulture);
				if (mergedDocument != null && string.IsNullOrEmpty(mergedDocument.TicketId) == false)
				{
					var entityTemplateGrammar = HandlerSettings.GetEntityTemplateGrammar(basketItemDto.Type);
					var mergedFileName = mergedDocument.LocalFileName;

					EmailAttachmentDto emailAttachment = new EmailAttachmentDto() { FileName = mergedFileName };

					if (!string.IsNullOrEmpty(entityTemplateGrammar) && (basketItemDto.Item != null))
					{                    
						basketItemDto.Item.SetStringRepresentationValue(entityTemplateGrammar);

						// The representation is read after applying the type's template grammar;
						// an empty result falls back to the Type name.
						if (!string.IsNullOrEmpty(basketItemDto.Item.StringRepresentation))
							emailAttachment.Name = basketItemDto.Item.StringRepresentation + "." + HandlerSettings.TemplateFormat.ToString().ToLower(CultureInfo.InvariantCulture);
						else
							emailAttachment.Name = basketItemDto.Type.ToString() + "." + HandlerSettings.TemplateFormat.ToString().ToLower(CultureInfo.InvariantCulture);
					}
					else
					{
						emailAttachment.Name = basketItemDto.Type.ToString() + "." + HandlerSettings.TemplateFormat.ToString().ToLower(CultureInfo.InvariantCulture);
					}

					EmailDetail.AttachmentList.Add(emailAttachment);
				}
			}
		}

		/// <summary>
		/// Renders a domain record to HTML with the DotLiquid domain template and converts it to
		/// PDF. The result is added as a File item so ProcessEmailData treats it as an attachment;
		/// an incomplete ticket drops the item.
		/// </summary>
		private void ProcessDomain(BasketItemDto basketItemDto, Message message)
		{
			if (basketItemDto != null)
			{
				var domainDto = JsonConvert.DeserializeObject<DomainDto>(basketItemDto.JsonItem);
				if (domainDto != null)
				{
					var html = TemplateHelper.RenderDomain(domainDto);

					ConvertDocumentInfo convertInfo = new ConvertDocumentInfo()
					{
						SessionId = message.SessionId,
						InputString = html,
						InputFormat = DocumentFormat.Html,
						OutputFormat = DocumentFormat.Pdf,
						ChangePageSize = false,
						NewPageSize = "A4"
					};
					var downloadTicket = new ConvertDocument().ConvertToDownloadTicket(convertInfo, null);

					if (downloadTicket != null && string.IsNullOrEmpty(downloadTicket.TicketId) == false && string.IsNullOrEmpty(downloadTicket.OriginalFileName) == false
						&& string.IsNullOrEmpty(downloadTicket.LocalFileName) == false)
					{
						EmailAttachmentDto attachment = new EmailAttachmentDto()
						{
							OnServer = true,
							FileName = Path.Combine(downloadTicket.FileDirectoryPath, downloadTicket.LocalFileName),
							Name = downloadTicket.OriginalFileName
						};

						var newBasketItemDto = new BasketItemDto
						{
							Item = attachment,
							Type = EntityFqdn.File,
						};
						this.ProcessEmailBasketData.Add(newBasketItemDto);
					}
				}
			}
		}

		/// <summary>
		/// Hands the email to the email coordinator, copying user, session, culture, message id and
		/// the personal and secure flags from the request. The saga stays open until the
		/// SendEmailResponse arrives.
		/// </summary>
		private async Task SendEmailRequestMessage(EmailDto emailDetailDto, EmailDto loadedEmailDto, EmailBasketRequest requestMessage)
		{
			var message = new SendEmailRequest();

			SetMailAddressFromField(emailDetailDto);

			message.EmailDetail = emailDetailDto;
			message.LoadedEmail = loadedEmailDto;

			message.UserId = requestMessage.UserId;
			message.SessionId = requestMessage.SessionId;
			message.UICulture = requestMessage.UICulture;
			message.MessageId = requestMessage.MessageId;
			message.OriginalSagaUniqueId = this.Data.Id.ToString();
			message.SendAsPersonal = requestMessage.SendAsPersonal;
			message.SendEmailSecurely = requestMessage.SendEmailSecurely;
			message.SendEmailRequestFrom = SendEmailRequestFrom.Unknown;

			await AldevikBus.Send(this.Bus, ComponentQueueName.EMAIL_COORDINATOR, message);
		}

		/// <summary>
		/// Fills a blank From with the configured sender address; an email without a Header is left
		/// as is.
		/// </summary>
		private void SetMailAddressFromField(EmailDto emailData)
		{
			if (emailData != null && emailData.Header != null)
			{
				if (string.IsNullOrEmpty(emailData.Header.From))
					emailData.Header.From = HandlerSettings.SenderMailAddress;
			}
		}

		/// <summary>
		/// Both message types match Data.Id through their UniqueId, which lets a repeated request
		/// reach the IsNew check instead of starting a second saga.
		/// </summary>
		protected override void CorrelateMessages(ICorrelationConfig<BasketSagaData> config)
		{
			config.Correlate<SendEmailResponse>(m => m.UniqueId, d => d.Id);
			config.Correlate<EmailBasketRequest>(m => m.UniqueId, d => d.Id);
		}

		/// <summary>
		/// The response itself is passed as the message context for the reply, along with the
		/// coordinator's result and sent email id.
		/// </summary>
		public async Task Handle(SendEmailResponse message)
		{
			await SendEmailBasketResponseMessage(message.EmailDto, message.Result, message, message.SentEmailId);
		}
	}
}
