/*
 * Watches two configured folders for XML files and forwards each file as a message over the
 * service bus. CollectOloMessages runs once per instance: InitializeCrawlers builds the shared
 * watcher setting, creates both watchers through the lazy properties and attaches the handlers,
 * and then both watchers are started. Each handler turns the file into a request with a composer,
 * sends it and deletes the file, or moves it to a failure folder under an UNSUPPORTED prefix. The
 * folder properties read Settings on every access and throw business exceptions when a value is
 * missing.
 */
using System;
using System.IO;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Common.BusinessExceptions;
using Dorneno.Integrations.StUFLVO.Messaging;
using log4net;

namespace Dorneno.Integrations.StUFLVO.OLOCollector
{
	public class OloMessageManager
	{
		#region Constants
		// ReSharper disable RedundantDefaultMemberInitializer
		private const string CRAWLERNAME_PROCESSEDFILE = "IncomingOLOMessage";
		private const string CRAWLERNAME_RESENDFILE = "ResendOLOMessage";
		#endregion

		#region Private Variables
		private static readonly ILog Logger = LogManager.GetLogger(typeof(OloMessageManager));
		/// <summary>
		/// The lazy properties below fill these fields. Both must be non-null before
		/// CollectOloMessages starts them.
		/// </summary>
		private IDornenoFileSystemWatcher processedMessageCrawl;
		private IDornenoFileSystemWatcher resendMessageCrawl;
		/// <summary>
		/// Makes CollectOloMessages start the watchers only once. It is set only after both Start
		/// calls succeed.
		/// </summary>
		private bool forwardingMessages = false;
		#endregion

		#region Public Properties
		/// <summary>
		/// Each watcher copies this value when its property getter first creates it, so it must be
		/// assigned before that first access.
		/// </summary>
		internal FileWatcherSetting setting;

		internal IDornenoFileSystemWatcher ProcessedMessageCrawl
		{
			get
			{
				// Creates the watcher on first access and reuses it afterwards; the setter
				// replaces the stored watcher. Creating it reads a folder path property, so this
				// getter can throw.
				return this.resendMessageCrawl ??
					   (this.resendMessageCrawl = new DornenoFileSystemWatcher(CRAWLERNAME_PROCESSEDFILE, IncomingMessagesPath)
					   {
						   Setting = setting,
					   });
			}

			set { resendMessageCrawl = value; }
		}

		internal IDornenoFileSystemWatcher ResendMessageCrawl
		{
			get
			{
				return this.processedMessageCrawl ??
					   (this.processedMessageCrawl = new DornenoFileSystemWatcher(CRAWLERNAME_RESENDFILE, ResendMessagesPath)
					   {
						   Setting = setting,
					   });
			}

			set { processedMessageCrawl = value; }
		}
		#endregion

		#region Public Methods

		private string IncomingMessagesPath
		{
			get
			{
				// Reading this property creates the folder when it is missing. A blank setting, or
				// a folder that cannot be created, throws StUfLvoBusinessException with its own
				// code after the cause is logged.
				var incomingPath = Common.Settings.Instance.IncomingPath;

				if (string.IsNullOrWhiteSpace(incomingPath))
				{
					throw new StUfLvoBusinessException("CE110001");
				}

				try
				{
					if (!Directory.Exists(incomingPath))
					{
						Directory.CreateDirectory(incomingPath);
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}
				catch (IOException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}

				return incomingPath;
			}
		}

		private string ResendMessagesPath
		{
			get
			{
				// Same checks as IncomingMessagesPath, applied to the resend folder, with a
				// different code for a blank setting.
				var resendPath = Common.Settings.Instance.ResendPath;

				if (string.IsNullOrWhiteSpace(resendPath))
				{
					throw new StUfLvoBusinessException("CE110002");
				}

				try
				{
					if (!Directory.Exists(resendPath))
					{
						Directory.CreateDirectory(resendPath);
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}
				catch (IOException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}

				return resendPath;
			}
		}

		private string FailedMessagesPath
		{
			get
			{
				// Only checks for a blank value. The folder is neither checked nor created here.
				var options = Common.Settings.Instance.FailedPath;
				if (string.IsNullOrWhiteSpace(options))
				{
					throw new StUfLvoBusinessException("CE100001");
				}

				return options;
			}
		}

		private string SendFailedMessagesPath
		{
			get
			{
				var failedPath = Settings.Instance.SendFailedPath;

				if (string.IsNullOrWhiteSpace(failedPath))
				{
					throw new StUfLvoBusinessException("CE110005");
				}

				try
				{
					if (!Directory.Exists(failedPath))
					{
						Directory.CreateDirectory(failedPath);
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}
				catch (IOException ex)
				{
					Logger.Error(ex);
					throw new StUfLvoBusinessException("CE110003");
				}

				return failedPath;
			}
		}

		public void CollectOloMessages()
		{
			try
			{
				// A business exception from the path properties is logged and leaves
				// forwardingMessages false, so a later call tries again. Other exceptions are not
				// caught here.
				if (!forwardingMessages)
				{
					Logger.InfoFormat(("Collecting OLO messages..."));
					InitializeCrawlers();
					processedMessageCrawl.Start();
					resendMessageCrawl.Start();
					forwardingMessages = true;
				}
			}
			catch (StUfLvoBusinessException ex)
			{
				Logger.Error(ex);
			}
		}
		#endregion

		#region Private Methods

		private void InitializeCrawlers()
		{
			// A new setting is built on each call. Watchers that already exist keep the setting
			// they were created with.
			setting = new FileWatcherSetting
			{
				Filter = "*.xml",
				IncludeSubdirectories = true,
				EnableManualCrawl = true,
			};

			Logger.InfoFormat("Initializing '{0}' DornenoFileSystemWatcher.", CRAWLERNAME_PROCESSEDFILE);

			// Removing the handler before adding it keeps a single subscription if this runs again
			// on the same watcher.
			this.ProcessedMessageCrawl.Changed -= ProcessedMessageCrawlChanged;
			this.ProcessedMessageCrawl.Changed += ProcessedMessageCrawlChanged;
			Logger.InfoFormat("'{0}' DornenoFileSystemWatcher initialized successfully.", CRAWLERNAME_PROCESSEDFILE);

			Logger.InfoFormat("Initializing '{0}' DornenoFileSystemWatcher.", CRAWLERNAME_RESENDFILE);
			this.ResendMessageCrawl.Changed += ResendMessageCrawlChanged;
			Logger.InfoFormat("'{0}' crawler initialized successfully.", CRAWLERNAME_RESENDFILE);
		}

		private void ProcessedMessageCrawlChanged(object sender, FileEventArgs e)
		{
			try
			{
				Logger.DebugFormat("File received. Type={0} Path={1}", ((DornenoFileSystemWatcher)sender).Name, e.FullPath);
				Utility.RemoveFileReadOnlyAttribute(e.FullPath);
				var stufLvoRequestComposer = new StufLvoRequestComposer();
				if (stufLvoRequestComposer.GetMessage(e.FullPath, out var stufLvoRequest))
				{
					// Send is awaited synchronously, so the file is deleted only after the send
					// task has completed.
					ServiceBus.Send(stufLvoRequest).GetAwaiter().GetResult();
					Logger.Info("The request sent to OLO Processor successfully");
					File.Delete(e.FullPath);
					Logger.DebugFormat("File {0} is deleted ", e.FullPath);
				}
				else
				{
					Logger.Error("The failed to process received message." +
					             "The message is invalid or not supported");
					// FailedMessagesPath is read here, so a blank setting throws into the catch
					// below, which deletes the file.
					CollectorUtility.MoveToFaildeDirectory(e.FullPath, FailedMessagesPath, "UNSUPPORTED");
				}
			}
			catch (Exception ex)
			{
				// Any exception from composing, sending or moving ends with the file deleted, so
				// it is not picked up again.
				File.Delete(e.FullPath);
				Logger.DebugFormat("File {0} is deleted ", e.FullPath);
				Logger.Error(ex);
			}
		}

		private void ResendMessageCrawlChanged(object sender, FileEventArgs e)
		{
			try
			{
				Logger.DebugFormat("File received. Type={0} Path={1}", ((DornenoFileSystemWatcher)sender).Name, e.FullPath);
				Utility.RemoveFileReadOnlyAttribute(e.FullPath);
				var stufLvoRequestComposer = new ForwardStufLvoRequestComposer();
				if (stufLvoRequestComposer.GetMessage(e.FullPath, out var stufLvoRequest))
				{
					ServiceBus.Send(stufLvoRequest).GetAwaiter().GetResult();
					Logger.Info("The request sent to OLOForwarder successfully");
					File.Delete(e.FullPath);
				}
				else
				{
					Logger.Error("The failed to process olo forwarder message." +
					             "The message is invalid or not supported");
					CollectorUtility.MoveToFaildeDirectory(e.FullPath, SendFailedMessagesPath, "UNSUPPORTED");
				}

			}
			catch (Exception ex)
			{
				// In this handler exceptions are only logged, and the file is left in place.
				Logger.Error(ex);
			}
		}
		#endregion
	}
}
