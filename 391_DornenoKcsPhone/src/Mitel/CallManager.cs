/*
 * Tracks calls on registered phone extensions and turns each dialer event into messages sent over
 * the Rebus bus to the client sessions that own those extensions. Run creates the MitelOIG dialer
 * and attaches Dialer_DialerEvent, which routes each event to a Process method. Most handlers map
 * the event's ObjectId to a monitored extension by PhoneId, fetch that extension's CallDto from
 * the shared call list, change its status and call references, and publish it. All state is static
 * and shared, so RegisterPeer must fill MonitoredExtensions before a device's events can be
 * matched, and Run must come before any helper that uses Dialer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using log4net;
using Rebus.Bus;
using Rebus.Events;
using Rebus.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.Phone.Global;
using Dorneno.Kcs.Phone.Mitel.Properties;
using Dorneno.Kcs.Phone.Mitel.AdvEventHandlerService;
using Dorneno.Kcs.Phone.Mitel.CallHandler;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using BaseDto = Dorneno.Kcs.Core.Dtos.BaseDto;
using CallStatusEnum = Dorneno.Kcs.Phone.Dtos.CallStatusEnum;
using CallType = Dorneno.Kcs.Phone.Dtos.CallType;
using EmployeeDto = Dorneno.Kcs.Employees.Dtos.EmployeeDto;

namespace Dorneno.Kcs.Phone.Mitel
{
    public class CallManager
    {
        /// <summary>
        /// Live calls, one CallDto per agent extension: CreateCallDto sets the call's Id to the
        /// extension id, and FindCall returns the first match. Handlers therefore rely on at most
        /// one entry per extension. ProcessNewCall removes an existing non-ringing entry before
        /// adding a new one to keep it that way. Entries leave the list on hangup, transfer,
        /// unregister or a connected softphone clear.
        /// </summary>
        private static readonly List<CallDto> _calls = new List<CallDto>();
        /// <summary>
        /// Keyed by client session id. Each value is the extension that session registered, and its
        /// PhoneId holds the device handle returned by Dialer.InitializePhone. Event handlers find
        /// an extension by scanning Values for that PhoneId. Publish methods scan Keys for a
        /// matching extension Id to decide which sessions receive a message.
        /// </summary>
        private static readonly Dictionary<string, ExtensionDto> _monitoredExtensions = new Dictionary<string, ExtensionDto>();
        /// <summary>
        /// Session id to the employee that registered the extension. RegisterPeer stores the
        /// employee as given, so a value can be null; the logging code checks for that before
        /// reading LogOnUserName.
        /// </summary>
        private static readonly Dictionary<string, EmployeeDto> _userNames = new Dictionary<string, EmployeeDto>();
        /// <summary>
        /// Per-extension transfer state, keyed by extension id. ProcessCallEstablished reads
        /// isConsultation to start a pending consultation. ProcessCallFailed reads
        /// isHoldStateBeforeConsultation. ProcessCallHangup removes the entry when a consultation
        /// leg is cancelled.
        /// </summary>
        private static Dictionary<string, TransfercallManager> _extensionTransfer = new Dictionary<string, TransfercallManager>();
        /// <summary>
        /// Assigned by the constructor. The static helpers such as RegisterPeer and FindCall log
        /// through it, so a CallManager must be constructed before they are called.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// Static and set by the constructor, so the most recently constructed CallManager decides
        /// which bus every publish method and static helper uses.
        /// </summary>
        private static IBus _bus;

        private static IBus Bus
        {
            get { return _bus; }
            set { _bus = value; }
        }

        /// <summary>
        /// Created by Run and shared by every method, static or not. Helpers such as
        /// UpdatePhoneStatus, RegisterPeer and GetCurrentPhoneStatus dereference it directly.
        /// </summary>
        public static IDialerInterface Dialer;
        private static ApplicationSettings _appSetting;

        public static Dictionary<string, ExtensionDto> MonitoredExtensions
        {
            get { return CallManager._monitoredExtensions; }
        }

        public static List<CallDto> Calls
        {
            get { return CallManager._calls; }
        }
        public static Dictionary<string, EmployeeDto> UserNames
        {
            get { return _userNames; }
        }
        public static Dictionary<string, TransfercallManager> ExtensionTransfer
        {
            get { return _extensionTransfer; }
            set { _extensionTransfer = value; }
        }
        
        /// <summary>
        /// Lists of transfer sessions keyed by a connection's TransferredFrom value.
        /// ProcessCallTransferred takes the entry with the oldest LastChangedDate from the list for
        /// that key and removes it after publishing. The property may be null, and the only reader
        /// here checks for that.
        /// </summary>
        internal static Dictionary<string, List<TransferSessionManagerDto>> TransferSessionManagerDtoList { get; set; }
        private static ApplicationSettings AppSettings
        {
            get
            {
                // Builds the settings object on first access and returns that same instance on
                // every later read.
                if (_appSetting == null)
                {
                    _appSetting = new ApplicationSettings();
                }
                return _appSetting;
            }
        }

        public CallManager(IBus bus)
        {
            // The bus and logger are written to static fields, so they are replaced for all
            // callers, not only for this instance.
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CallManager));
        }

        public void Run()
        {
            _logger.Debug(">>MitelOIG initialization at startup");
            // A new dialer replaces any previous one. The handler is attached before Init, so
            // events raised while the dialer initializes already reach Dialer_DialerEvent.
            Dialer = new MitelOIG();
            // Detaching before attaching leaves exactly one subscription of this handler on the
            // dialer, even if these two lines ran twice against the same instance.
            Dialer.DialerEvent -= Dialer_DialerEvent;
            Dialer.DialerEvent += Dialer_DialerEvent;
            Dialer.Init();
            _logger.Debug("<<MitelOIG initialization at startup");
        }

        /// <summary>
        ///  Handling single event handler for OIG events.
        /// </summary>
        /// <param name="mitelConnObj"></param>
        /// <param name="dialerEvent"></param>
        /// <param name="extensionId"></param>
        public void Dialer_DialerEvent(MitelConnectionId mitelConnObj, DialerEvent dialerEvent = DialerEvent.None, string extensionId = "")
        {
            // Dispatches on the event kind only; extensionId does not take part. Kinds with no
            // case, including None, are ignored. Publish calls are awaited with Wait, so each
            // event is fully handled, bus sends included, before the handler returns to the
            // dialer.
            switch (dialerEvent)
            {
                case DialerEvent.Dialing:
                    ProcessCallDialing(mitelConnObj);
                    break;

                case DialerEvent.IncomingCall:
                    ProcessNewCall(mitelConnObj);
                    break;

                case DialerEvent.Connected:
                    ProcessCallEstablished(mitelConnObj);
                    break;

                case DialerEvent.CallTerminated:
                    ProcessCallHangup(mitelConnObj);
                    break;

                case DialerEvent.PutOnHold:
                    ProcessCallHeld(mitelConnObj);
                    break;

                case DialerEvent.ColdTransferTransferred:
                    // Passing a null CallDto makes ProcessCallTransferred find the call itself
                    // from the connection's ObjectId. ProcessCallEstablished calls it with the
                    // call already found.
                    ProcessCallTransferred(mitelConnObj, null);
                    break;
                
                case DialerEvent.Transferring:
                    ProcessCallTransfer(mitelConnObj);
                    break;

                case DialerEvent.CustomerCallTerminated: // For Transfer call case
                    ProcessWhenCustomerHangsup(mitelConnObj);
                    break;
                case DialerEvent.CallFailed:
                    ProcessCallFailed(mitelConnObj);
                    break;

                case DialerEvent.RecallHeldDevice:
                    ProcessRecall(mitelConnObj);
                    break;

                case DialerEvent.OutOfService:
                    // The loss of the server connection unregisters every monitored session and
                    // tells each client it was logged out by the system.
                    PublishServerConnectionDown().Wait();
                    break;

                case DialerEvent.DoNotDisturbSet:
                    // Do-not-disturb state is reported to the owning client as a phone status,
                    // Unavailable when set and Available when cleared. No CallDto is touched.
                    PublishPhoneStatus(mitelConnObj, PhoneStatusEnum.Unavailable).Wait();
                    break;

                case DialerEvent.DoNotDisturbCleared:
                    PublishPhoneStatus(mitelConnObj, PhoneStatusEnum.Available).Wait();
                    break;

                case DialerEvent.ConsultantHungup: //FOR ATTENDED TRANSFER
                    ProcessConsultantHungup(mitelConnObj);
                    break;

                case DialerEvent.AcdCallDelivered:
                    ProcessAcdCallDelivered(mitelConnObj);
                    break;

                case DialerEvent.ConsultationSoftphoneHangup:
                    ProcessConsultationSoftphoneHangup(mitelConnObj);
                    break;
            }
        }
        #region OIG EVENTS

        /// <summary>
        /// Process new call ringing event
        /// </summary>
        /// <param name="mitelConnectionId"></param>
        private void ProcessNewCall(MitelConnectionId mitelConnectionId)
        {
            // ObjectId identifies the monitored device that is ringing. It is matched against
            // PhoneId, not the extension number, and the call is then looked up by the extension's
            // Id.
            _logger.Debug("[START]:Processing call ringing event");
            if (mitelConnectionId != null)
            {
                var toAddress = mitelConnectionId.ObjectId.ToString();
                var callerId = mitelConnectionId.CallerId;
                if (!string.IsNullOrEmpty(toAddress))
                {
                    _logger.Debug("to address : " + toAddress);
                    ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                    if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                    {
                        //Find call dto using to address
                        CallDto newCallDto = FindCall(toExtensionDto.Id);

                        if (newCallDto != null)
                            _logger.Debug("******* ProcessNewCall callDto.Status: " + newCallDto.Status.ToString() + " for agent id:" + toAddress);

                        // While the extension's call is in an attended transfer, a ringing event
                        // on the same device belongs to the consultation leg. The existing CallDto
                        // must keep its references, so no new call is created or published.
                        if (newCallDto != null && newCallDto.Status == CallStatusEnum.AttendedTransfer)
                        {
                            _logger.Debug("callDto status is AttendedTransfer hence returning");
                            if (newCallDto.CurrentCallReference != null)
                                _logger.Debug("ProcessNewCall>>" + newCallDto.Id + ">>CurrentCallReference != null");
                            if (newCallDto.SecondaryCallReference != null)
                                _logger.Debug("ProcessNewCall>>" + newCallDto.Id + ">>SecondaryCallReference != null");
                            return;
                        }

                        // A call in any state other than Ringing is replaced by a fresh Ringing
                        // call with a new CallId. A repeated ringing event for a call that is
                        // already Ringing is ignored, so the client gets one NewCallEvent per
                        // call. For example, a Connected call left on extension 201 is removed and
                        // a new Ringing entry is added.
                        if (newCallDto == null || (newCallDto != null && newCallDto.Status != CallStatusEnum.Ringing))
                        {
                            if (newCallDto != null)
                                _calls.Remove(newCallDto);


                            // CalledId passes through HandlerSettings.GetVDNName inside
                            // CreateCallDto, and the raw caller id is kept in RawCallerId before
                            // any formatting.
                            newCallDto = CreateCallDto(toExtensionDto.Id, toAddress, callerId, mitelConnectionId.CalledId, CallStatusEnum.Ringing);
                            newCallDto.CurrentCallReference = mitelConnectionId;
                            _calls.Add(newCallDto);
                            // Caller details are resolved before publishing so the NewCallEvent
                            // already carries the database match, or is marked anonymous.
                            ResolveCallerId(newCallDto);
                            PublishNewCall(newCallDto).Wait();
                        }
                        else
                        {
                            _logger.Debug("callDto is already exists with same ringing state, so ignoring event");
                        }

                        if (newCallDto.CurrentCallReference != null)
                            _logger.Debug("ProcessNewCall>>" + newCallDto.Id + ">>CurrentCallReference != null");
                        if (newCallDto.SecondaryCallReference != null)
                            _logger.Debug("ProcessNewCall>>" + newCallDto.Id + ">>SecondaryCallReference != null");
                    }
                    else
                    {
                        _logger.Debug("To address is not found in registered extensions");
                    }
                }
                else
                {
                    _logger.Debug("from address or to address is empty");
                }
            }
            else
            {
                _logger.Debug("dialog is null");
            }
            _logger.Debug("[END]:Processing call ringing event");
        }

        /// <summary>
        /// Runs only when the connection carries a TransferredFrom value, so calls with no transfer
        /// origin leave this method without effect. When callDto is null, the call is located from
        /// the connection's device. The caller id may then be replaced by the original calling
        /// number. Any queued transfer session for the origin is then published.
        /// </summary>
        private void ProcessCallTransferred(MitelConnectionId mitelConnectionId, CallDto callDto)
        {
            if (mitelConnectionId != null && !string.IsNullOrEmpty(mitelConnectionId.TransferredFrom))
            {
                _logger.Debug("TransferredFrom: " + mitelConnectionId.TransferredFrom);
                _logger.Debug("[START]:Processing call transferred");
                if (callDto == null)
                {
                    var toAddress = mitelConnectionId.ObjectId.ToString();
                    if (!string.IsNullOrEmpty(toAddress))
                    {
                        _logger.Debug("to address : " + toAddress);
                        ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                        if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                        {
                            //Find call dto using to address
                            callDto = FindCall(toExtensionDto.Id);

                            if (callDto != null)
                            {
                                _logger.Debug("******* ProcessCallTransferred callDto.Status: " + callDto.Status.ToString() + " for agent id:" + toAddress);

                                if (callDto.CurrentCallReference != null)
                                    _logger.Debug("ProcessCallTransferred>>" + callDto.Id + ">>CurrentCallReference != null");
                                if (callDto.SecondaryCallReference != null)
                                    _logger.Debug("ProcessCallTransferred>>" + callDto.Id + ">>SecondaryCallReference != null");
                                // After a transfer, the connection's caller number is the
                                // transferring party. The original calling number, when present,
                                // replaces it and is resolved again, with IsCallerChanged set so
                                // clients can tell the caller changed.
                                if (!string.IsNullOrEmpty(mitelConnectionId.OriginalCallingNumber))
                                {
                                    _logger.Debug("Original calling number found: " + mitelConnectionId.OriginalCallingNumber + ", updating the same under caller id details");
                                    callDto.CallerId = new CallerIdDto()
                                    {
                                        Id = mitelConnectionId.OriginalCallingNumber,
                                        RawCallerId = mitelConnectionId.OriginalCallingNumber,
                                        Resolved = false,
                                        IsCallerChanged = true
                                    };
                                    ResolveCallerId(callDto);
                                }
                            }
                            else
                            {
                                _logger.Debug("Calldto not found");
                            }
                        }
                        else
                        {
                            _logger.Debug("To address is not found in registered extensions");
                        }
                    }
                    else
                    {
                        _logger.Debug("from address or to address is empty");
                    }
                }

                if (callDto != null)
                {
                    // A key can remain with an empty list after earlier removals. FirstOrDefault
                    // then yields null and nothing is published for it.
                    if (TransferSessionManagerDtoList != null && TransferSessionManagerDtoList.Any() && TransferSessionManagerDtoList.ContainsKey(mitelConnectionId.TransferredFrom))
                    {
                        _logger.Debug("Found entry under TransferSessionManagerDtoList, Preparing TransferSessionEvent");
                        var transferSessionEvent = new TransferSessionEvent()
                        {
                            TransferSessionManagerDto = TransferSessionManagerDtoList[mitelConnectionId.TransferredFrom].OrderBy(t => t.LastChangedDate).FirstOrDefault()
                        };

                        if (transferSessionEvent.TransferSessionManagerDto != null)
                        {
                            PublishTransferSession(callDto, transferSessionEvent).Wait();
                            // The entry is removed after publishing so the same transfer session
                            // is never sent twice.
                            TransferSessionManagerDtoList[mitelConnectionId.TransferredFrom].Remove(transferSessionEvent.TransferSessionManagerDto);
                            // The hold runs on a background task so the one-second wait does not
                            // block the dialer's event thread. The session id is looked up inside
                            // the task, when it runs, from the receiving device's PhoneId.
                            System.Threading.Tasks.Task.Factory.StartNew(() =>
                            {
                                var toAddress = mitelConnectionId.ObjectId.ToString();
                                _logger.Debug("holding to address : " + toAddress);
                                if (!string.IsNullOrEmpty(toAddress))
                                {
                                    string sessionId = GetSessionIdForPhoneId(toAddress);
                                    _logger.Debug("holding to sessionId : " + sessionId);
                                    Thread.Sleep(1000);
                                    Dialer.HoldCall(sessionId);
                                }
                            });
                        }
                    }
                    else
                    {
                        _logger.Debug("TransferSessionManagerDtoList is empty or does not contain entry for transferred from: " + mitelConnectionId.TransferredFrom);
                    }
                }
                else
                {
                    _logger.Debug("Calldto is null");
                }
                
                _logger.Debug("[END]:Processing call transferred");
            }

        }

        /// <summary>
        /// Handles a device starting to dial. An existing call is either marked with its
        /// consultation leg or updated with the new connection. If the extension has no call, an
        /// outgoing one is created in the Initiated state.
        /// </summary>
        private void ProcessCallDialing(MitelConnectionId mitelConnectionId)
        {
            //For blind transfer call

            _logger.Debug("[START]:Processing call dialing event");
            if (mitelConnectionId != null)
            {
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        _logger.Debug("ProcessCallDialing>> callDto.Status:" + callDto.Status.ToString());
                        //Check for attended transfer call, where client has created secondary call item
                        if (callDto.Status == CallStatusEnum.AttendedTransfer && callDto.SecondaryCallReference == null)
                        {
                            _logger.Debug(string.Format("Secondary call reference set for :{0}", callDto.Id));
                            callDto.SecondaryCallReference = mitelConnectionId;
                            callDto.TargetId = mitelConnectionId.CurrentGlobalCallId;
                        }
                        else if (callDto.Status == CallStatusEnum.Initiated)
                        {
                            // A call created by an earlier dialing event takes the newest
                            // connection, so later actions use the current device leg.
                            callDto.CurrentCallReference = mitelConnectionId;
                        }
                        else if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.CONS_CALL_INVOKED && callDto.SecondaryCallReference == null)
                        {
                            _logger.Debug("Consultation call invoked & secondary call reference is null so set secondary call reference & call status to AttendedTransfer");
                            callDto.Status = CallStatusEnum.OnHold;
                            callDto.CurrentCallReference = mitelConnectionId;
                            PublishCallChange(callDto).Wait();
                            callDto.Status = CallStatusEnum.AttendedTransfer;
                            callDto.CallType = CallType.Outgoing;
                            callDto.TargetId = mitelConnectionId.CurrentGlobalCallId;
                        }
                    }
                    else
                    {
                        _logger.Debug("Calldto not found, creating the same for updating client");
                        // For an outgoing call, the dialed number is stored as the caller id, so
                        // ResolveCallerId looks up the called party. No called id is available at
                        // this point, so an empty string is passed.
                        callDto = CreateCallDto(toExtensionDto.Id, toAddress, mitelConnectionId.DialledNumber, string.Empty, CallStatusEnum.Initiated);
                        callDto.CurrentCallReference = mitelConnectionId;
                        callDto.CallType = CallType.Outgoing;
                        _calls.Add(callDto);
                        ResolveCallerId(callDto);
                        _logger.Debug("Changing phone availability on client");
                        // The client is sent a minimal call carrying only the extension and an
                        // empty caller id, not the stored call. This switches the phone state on
                        // the client without exposing the dialed number.
                        PublishCallChange(new CallDto()
                        {
                            Id = toExtensionDto.Id,
                            Status = CallStatusEnum.Initiated,
                            CallerId = new CallerIdDto() { Id = "" },
                            InvolvedExtensions = new List<ExtensionDto>() { new ExtensionDto() { Id = toExtensionDto.Id } },
                        }).Wait();
                    }
                }
            }
            _logger.Debug("[END]:Processing call dialing event");
        }

        private void ProcessCallEstablished(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call established event");
            if (mitelConnectionId != null)
            {
                // mappedExtensions gets at most one entry, the extension matching this device. The
                // loop below therefore runs once, or not at all when the device is not registered.
                var toAddress = mitelConnectionId.ObjectId.ToString();
                string agentId = String.Empty;
                List<string> mappedExtensions = new List<string>();

                if (!string.IsNullOrEmpty(toAddress))
                {
                    ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                    if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                    {
                        _logger.Debug(String.Format("[CALL ESTABLISHED EVENT]:To address-{0} & Extension no-{1}", toAddress, toExtensionDto.Id));
                        mappedExtensions.Add(toExtensionDto.Id);
                        agentId = toExtensionDto.Id;

                    }
                }
                foreach (string extension in mappedExtensions)
                {
                    //Find call dto using agent id
                    CallDto callDto = FindCall(extension);
                    if (callDto != null)
                    {
                        _logger.Debug("ProcessCallEstablished>> callDto.Status:" + callDto.Status.ToString() + " agent id:" + extension);
                        // An established event during an attended transfer, other than a retrieve,
                        // is the consultation target answering. The call is reshaped as an
                        // outgoing call from this agent: the caller id becomes the agent's own
                        // extension, and involved extensions are reset to just this one. The
                        // answering leg is stored as the secondary reference.
                        if (callDto.Status == CallStatusEnum.AttendedTransfer && mitelConnectionId.CallEventCause != advEventMsgCallEventCause.RETRIEVE_INVOKED)
                        {
                            _logger.Debug("Established event after initiating warm transfer.");
                            callDto.CallerId = new CallerIdDto() { Id = agentId, Resolved = false };
                            callDto.CallerId.RawCallerId = callDto.CallerId.Id;
                            callDto.CallType = CallType.Outgoing;
                            callDto.InvolvedExtensions = new List<ExtensionDto>();
                            var involvedExtension = new ExtensionDto() { Id = callDto.Id, PhoneId = toAddress };
                            callDto.InvolvedExtensions.Add(involvedExtension);
                            callDto.SecondaryCallReference = mitelConnectionId;
                            callDto.ServerCallStatus = CallStatusEnum.AttendedTransfer;
                        }
                        else
                        {
                            callDto.CurrentCallReference = mitelConnectionId;
                            callDto.ServerCallStatus = CallStatusEnum.Connected;
                            // A retrieve means the agent returned to the original party, so the
                            // consultation leg reference is dropped. Later hangups are then
                            // treated as a single-leg call.
                            if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.RETRIEVE_INVOKED)
                            {
                                callDto.SecondaryCallReference = null;
                            }
                            if (!string.IsNullOrEmpty(mitelConnectionId.OriginalCallingNumber))
                            {
                                _logger.Debug("Original calling number found: " + mitelConnectionId.OriginalCallingNumber + ", updating the same under caller id details");
                                callDto.CallerId = new CallerIdDto()
                                {
                                    Id = mitelConnectionId.OriginalCallingNumber,
                                    RawCallerId = mitelConnectionId.OriginalCallingNumber,
                                    Resolved = false,
                                    IsCallerChanged = true
                                };
                                ResolveCallerId(callDto);
                            }
                        }
                        // The status from before this event is kept because the new status is
                        // forced to Connected. A call that was OnHold has been retrieved: its
                        // status changes locally but nothing is published and transfer handling is
                        // skipped. A call that was Ringing is checked below to mark the phone
                        // busy.
                        var tempCallDtoStatus = callDto.Status;

                        // Update Call Status for open status to show in open call screen
                        callDto.Status = CallStatusEnum.Connected;
                        if (tempCallDtoStatus != CallStatusEnum.OnHold)
                        {
                            // Format callerid to 10 digit length number as application show
                            // caller id details using phone number received from attending event.
                            callDto.CallerId.Id = PhoneNumberParser.ParseNumber(callDto.CallerId.Id);
                            PublishCallChange(callDto).Wait();
                            // Completes a cold transfer landing on this agent, now that the call
                            // is connected and the client has the Connected status.
                            ProcessCallTransferred(mitelConnectionId, callDto);
                        }
                        
                        if (callDto.CurrentCallReference != null)
                            _logger.Debug("ProcessCallEstablished>>" + callDto.Id + ">>CurrentCallReference != null");
                        if (callDto.SecondaryCallReference != null)
                            _logger.Debug("ProcessCallEstablished>>" + callDto.Id + ">>SecondaryCallReference != null");

                        // A consultation requested before the call was answered is dialed now. The
                        // flag is cleared so a later established event does not dial it again.
                        if (ExtensionTransfer.ContainsKey(extension) && ExtensionTransfer[extension].isConsultation)
                        {
                            Dialer.ConsultCall(callDto, ExtensionTransfer[extension].number, ExtensionTransfer[extension].isColdTransfer);
                            ExtensionTransfer[extension].isConsultation = false;
                        }
                        // Only a freshly answered incoming call with no consultation leg sets the
                        // phone Unavailable, and only when HandlerSettings.EnableAfterWorkingTime
                        // is off. Example: Ringing, then answered, with no secondary reference,
                        // sets the phone to Unavailable; a retrieve from hold does not.
                        if (callDto.SecondaryCallReference == null && tempCallDtoStatus == CallStatusEnum.Ringing && !HandlerSettings.EnableAfterWorkingTime)
                        {
                            //Set status busy after answering the call
                            _logger.Debug("Set BUSY after pickup call");
                            UpdatePhoneStatus(GetSessionIdForPhoneId(toAddress), PhoneStatusEnum.Unavailable);
                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing call established event");
        }

        private void ProcessCallHangup(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call hangup event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();

                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        // With a consultation leg still tracked, this hangup ends only one leg.
                        // The current device call is cancelled and the CallDto is kept so the
                        // other leg continues.
                        if (callDto.SecondaryCallReference != null)
                        {
                            // Don't send hangup to client,
                            // another call with same client id exists.  
                            _logger.Debug("Don't send hangup to client and cancel current call");
                            string sessionId = GetSessionIdForPhoneId(toAddress);
                            Dialer.CancelCall(sessionId, true);
                            // Without a transfer entry, the client is told the consultation has
                            // begun. With one, the client was already told, so the entry is only
                            // removed.
                            if (!ExtensionTransfer.ContainsKey(toExtensionDto.Id))
                            {
                                // Update call status to consultation initiated
                                callDto.Status = CallStatusEnum.ConsultationInitiated;
                                PublishCallChange(callDto).Wait();
                            }
                            else
                            {
                                //we can send hangup request to client as already we can send ConsultationInitiated request to client.
                                //Agent rejected approval popup 
                                ExtensionTransfer.Remove(toExtensionDto.Id);
                            }
                        }
                        else
                        {
                            // Process only single call leg hangup
                            _logger.Debug(string.Format("Processing call hangup for:{0}",callDto.Id));
                            // A single-leg call ends: the client gets EndCallEvent and the call
                            // leaves the list. PublishCallEnd also clears the call references and
                            // marks it Disconnected.
                            PublishCallEnd(callDto).Wait();

                            //Log to report database
                            LogReportData(toAddress, callDto);
                            _calls.Remove(callDto);

                        }
                    }
                    else
                    {
                        _logger.Debug("calldto not found so changing phone availability on client");
                        // A hangup for a registered device with no tracked call still sends a
                        // Disconnected placeholder, so the client resets its phone display.
                        PublishCallEnd(new CallDto()
                        {
                            Id = toExtensionDto.Id,
                            Status = CallStatusEnum.Disconnected,
                            CallerId = new CallerIdDto() { Id = "" },
                            InvolvedExtensions = new List<ExtensionDto>() { new ExtensionDto() { Id = toExtensionDto.Id } },
                        }).Wait();
                    }
                }
            }
            _logger.Debug("[END]:Processing call hangup event");
        }
        
        /// <summary>
        ///  Process customer hangup in transfer case
        /// </summary>
        /// <param name="mitelConnectionId"></param>
        private void ProcessWhenCustomerHangsup(MitelConnectionId mitelConnectionId)
        {
            // During a transfer, the customer leaving makes the consultation leg the agent's only
            // call. The secondary reference is promoted to current instead of ending the call.
            _logger.Debug("[START]:Processing Customer call hangup event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();

                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        if (callDto.SecondaryCallReference != null)
                        {
                            //Make secondary reference to main call...
                            callDto.CurrentCallReference = callDto.SecondaryCallReference;
                            callDto.SecondaryCallReference = null;
                            // IsCustomerHangedUp is true only for the published message and is
                            // reset right after, so later messages for the same call do not carry
                            // it.
                            callDto.IsCustomerHangedUp = true;
                            PublishCallChange(callDto).Wait();
                            callDto.IsCustomerHangedUp = false;
                            _logger.Debug("Don't send hangup to client");
                        }
                        else
                        {
                            // Process only single call leg hangup
                            _logger.Debug(string.Format("Processing call hangup for:{0}", callDto.Id));
                            PublishCallEnd(callDto).Wait();
                            _calls.Remove(callDto);
                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing call hangup event");

        }
        private void ProcessCallHeld(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call Held event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        // The cause name is stored on the call as its HoldId for every hold event,
                        // including those skipped below.
                        callDto.HoldId = mitelConnectionId.CallEventCause.ToString();
                        _logger.DebugFormat("ProcessCallHeld>> callDto.Status: {0} Cause: {1} HoldId: {2}", callDto.Status, mitelConnectionId.CallEventCause, callDto.HoldId);

                        //if consultation call initiated, then don't update hold status to client, because 
                        //within 2-3 seconds call(calldto) will get established or hang up for the same call.
                        if (callDto.Status == CallStatusEnum.AttendedTransfer || callDto.Status == CallStatusEnum.Initiated)
                        {
                            return;
                        }
                        _logger.Debug(string.Format("Processing call held for:{0}", callDto.Id));
                        // A hold ends any consultation leg, so the secondary reference is cleared
                        // and the held connection becomes current.
                        callDto.CurrentCallReference = mitelConnectionId;
                        callDto.Status = CallStatusEnum.OnHold;
                        callDto.SecondaryCallReference = null;
                        // A Query value of "SystemHold" marks a hold the client should not see.
                        // The marker is cleared so only that one hold is silent and later holds
                        // are published.
                        if (callDto.Query == "SystemHold")
                        {
                            callDto.Query = "";
                        }
                        else
                        {
                            PublishCallChange(callDto).Wait();
                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing call Held event");
            
        }

        private void ProcessCallTransfer(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call transferred event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        ///Status for call transferring
                        callDto.Status = CallStatusEnum.WarmTransfer;
                        PublishCallEnd(callDto).Wait();
                        //Log to report database
                        LogReportData(toAddress, callDto, true);
                        _calls.Remove(callDto);
                    }
                }
            }
            _logger.Debug("[END]:Processing call transferred event");
        }

        private void ProcessCallFailed(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call failed event");
            //Cause for call failure
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        // If the call was on hold before the consultation, its status is left
                        // unchanged. Otherwise a call that still has a current reference is
                        // treated as back on its original, connected leg. This local status is not
                        // published.
                        if (ExtensionTransfer.ContainsKey(toExtensionDto.Id) && ExtensionTransfer[toExtensionDto.Id].isHoldStateBeforeConsultation)
                        {
                            _logger.Debug("previous state was hold so putting primary connection on hold");
                        }
                        else if (callDto.CurrentCallReference != null)
                        {
                            //Bring original call back from hold
                            callDto.Status = CallStatusEnum.Connected;
                        }

                        // Maps the failure cause to the status sent to the client. The busy and
                        // do-not-disturb causes give Busy, both not-obtainable causes give
                        // Unreachable, and any other cause gives Failed. Example:
                        // DESTINATION_DO_NOT_DISTURB gives Busy and stores
                        // "DESTINATION_DO_NOT_DISTURB" in Query. DESTINATION_NOT_OBTAINABLE gives
                        // Unreachable and leaves Query unchanged.
                        var status = CallStatusEnum.Failed;
                        if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.DESTINATION_BUSY || mitelConnectionId.CallEventCause == advEventMsgCallEventCause.DESTINATION_DO_NOT_DISTURB || mitelConnectionId.CallEventCause == advEventMsgCallEventCause.NETWORK_BUSY)
                        {
                            status = CallStatusEnum.Busy;
                            // The cause name in Query makes a later recall of this call be
                            // answered and held automatically by ProcessRecall.
                            callDto.Query = mitelConnectionId.CallEventCause.ToString();
                        }
                        else if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.DESTINATION_NOT_OBTAINABLE)
                        {
                            status = CallStatusEnum.Unreachable;
                        }
                        else if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.NETWORK_NOT_OBTAINABLE)
                        {
                            status = CallStatusEnum.Unreachable;
                            callDto.Query = mitelConnectionId.CallEventCause.ToString();
                        }
                        // The client receives only the status, in a new CallDto. The tracked call
                        // stays in the list with its references.
                        PublishCallFailed(callDto, status).Wait();
                    }
                }
            }
            _logger.Debug("[END]:Processing call failed event");
        }
        #endregion region OIG EVENTS
        #region SYSTEM EVENTS

        private void ProcessConsultationSoftphoneHangup(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call terminating event");
            if (mitelConnectionId != null)
            {
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        // A clear on a connected call ends it completely. The client is told, and
                        // the call leaves the list.
                        if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.CLEAR_INVOKED && callDto.ServerCallStatus == CallStatusEnum.Connected)
                        {
                            _logger.Debug(string.Format("Processing call hangup for:{0}", callDto.Id));
                            PublishCallEnd(callDto).Wait();

                            // Log for missed call (log only incoming call, handling outgoing call cabse 
                            // - using "if (callDto.CallType == CallType.Incoming)" fails in consultation softphone hangup event 
                            // with null exception)
                            LogReportData(toAddress, callDto);
                        
                            _calls.Remove(callDto);
                        }

                        else if (mitelConnectionId.CallEventCause == advEventMsgCallEventCause.CLEAR_INVOKED)
                        {
                            callDto.Query = mitelConnectionId.CallEventCause.ToString();
                            _logger.DebugFormat("Query: {0}", callDto.Query);
                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing call terminating event");
        }
        /// <summary>
        /// To handle this event, you must subscribe to the event of Recall (which is supplementary service) using
        /// ConnectorService::SetNotification method with ssNotificationType of ssHoldCollect, and a ssNotificationAction
        /// of ssNotify. When the MCD call server detects a ssHoldCollect event for a station that is monitored on the
        /// server, the server calls the HandleServiceCallBack method, with a call identifier of Link ID.
        /// </summary>
        /// <param name="mitelConnectionId"></param>
        private void ProcessRecall(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing recall event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    // The five cause names below are the only Query values that trigger the
                    // automatic answer and hold. Any other Query value, including an empty one,
                    // leads to the recall branch.
                    if (callDto != null)
                    {
                        _logger.DebugFormat("Query in recall: {0}", callDto.Query);

                        // These names are the values stored in Query by ProcessCallFailed and
                        // ProcessConsultationSoftphoneHangup.
                        if (callDto.Query == advEventMsgCallEventCause.DESTINATION_BUSY.ToString() ||
                            callDto.Query == advEventMsgCallEventCause.NETWORK_BUSY.ToString() ||
                            callDto.Query == advEventMsgCallEventCause.DESTINATION_DO_NOT_DISTURB.ToString() ||
                            callDto.Query == advEventMsgCallEventCause.CLEAR_INVOKED.ToString() ||
                            callDto.Query == advEventMsgCallEventCause.NETWORK_NOT_OBTAINABLE.ToString()
                            )
                        {

                            // The call came back to the agent after a failed or cleared forward.
                            // It is answered, then held after a 500 ms pause, so it waits in the
                            // agent's hold queue instead of ringing. The pause blocks the event
                            // thread. Query is reset so the next recall is handled normally.
                            callDto.CurrentCallReference = mitelConnectionId;
                            //After Not Availeble forwarded again came back to agent
                            //In this case we need to put that call on in queue state
                            string sessionId = GetSessionIdForPhoneId(toAddress);
                            Dialer.AnswerIncomingCall(sessionId);
                            Thread.Sleep(500);
                            Dialer.HoldCall(sessionId);
                            callDto.Query = "";
                        }
                        else
                        {
                            // A held call that rings back is reported as a recall with the new
                            // connection. Calls in other states produce no message.
                            if (callDto.Status == CallStatusEnum.OnHold)
                            {
                                callDto.CurrentCallReference = mitelConnectionId;
                                PublishRecall(callDto).Wait();
                            }

                        }
                    }
                }
            }
            _logger.Debug("[END]:Processing recall event");
        }

        /// <summary>
        /// Process call retrieved event
        /// </summary>
        /// <param name="mitelConnectionId"></param>
        private void ProcessCallRetrieved(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing call Resume event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();
                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        _logger.Debug("ProcessCallRetrieved>> callDto.Status:" + callDto.Status.ToString());
                        //if consultation call initiated, then don't update hold status to client, because 
                        //within 2-3 seconds call(calldto) will get established or hang up for the same call.
                        if (callDto.Status == CallStatusEnum.AttendedTransfer || callDto.Status == CallStatusEnum.Initiated)
                        {
                            return;
                        }
                        _logger.Debug(string.Format("Processing call resuming for:{0}", callDto.Id));
                        callDto.CurrentCallReference = mitelConnectionId;
                        callDto.Status = CallStatusEnum.Connected;
                    }
                }
            }
            _logger.Debug("[END]:Processing call Resume event");

        }

        #endregion

        #region Publish methods

        private async Task PublishNewCall(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishNewCall with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));

            // The connection references are taken off the shared CallDto before sending, so they
            // are not part of the message. They are restored afterwards because later dialer
            // actions need them.
            object temp = callDto.CurrentCallReference;
            var temp2 = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            // Each involved extension is matched, ignoring case, against every registered session.
            // Each matching session gets its own message, addressed to that extension's
            // ObjectSource and carrying the session id as correlation id.
            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var publish = new NewCallEvent { CallDto = callDto, Handler = typeof(CallManager).Namespace };
                        publish.CallDto.Status = callDto.Status;
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, publish, GetHeaders(key));
                        _logger.Debug("PublishNewCall message sent to Client: " + key);
                    }
                }
            }

            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }

        private async Task PublishTransferSession(CallDto callDto, TransferSessionEvent transferSessionEvent)
        {
            _logger.Debug(string.Format(">>Start PublishTransferSession with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));
            
            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The transfer session event is sent as built, with no CallDto. The call
                        // only decides which sessions receive it.
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, transferSessionEvent, GetHeaders(key));
                        _logger.Debug("PublishTransferSession message sent to Client: " + key);
                    }
                }
            }
        }

        private async Task PublishCallChange(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishCallChange with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));

            var temp = callDto.CurrentCallReference;
            var temp2 = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var publish = new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = callDto };
                        // HandlerId is written to the shared CallDto for each recipient, so when
                        // several sessions match, the call keeps the id of the last one.
                        publish.CallDto.HandlerId = PhoneHelper.GetLogOnUserBySessionId(key).Id;
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, publish , GetHeaders(key));
                        _logger.Debug("Publishcallchange message sent to Client: " + key);
                    }
                }
            }
            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }

        private async Task PublishCallEnd(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishCallEnd with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));
            
            // The references are cleared and not restored, because callers drop the call after
            // this.
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var publish = new EndCallEvent { Handler = typeof(CallManager).Namespace, CallDto = callDto };
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, publish, GetHeaders(key));
                        _logger.Debug("PublishCallEnd message sent to Client: " + key);

                        // Clear call notification from UI for outbound calls
                        if (callDto.CallType == CallType.Outgoing && callDto.Status != CallStatusEnum.WarmTransfer &&
                            callDto.Status != CallStatusEnum.ColdTransfer 
                            && callDto.Status != CallStatusEnum.AttendedTransfer
                            && GetCurrentPhoneStatus(ext.Id) == PhoneStatusEnum.Available)
                        {
                            UpdatePhoneStatus(key, PhoneStatusEnum.Unavailable);
                        }
                    }
                }
            }
            // The status becomes Disconnected only after all messages are sent, so recipients
            // receive the status the call had when it ended.
            callDto.Status = CallStatusEnum.Disconnected;
        }

        private async Task PublishCallFailed(CallDto callDto, CallStatusEnum callStatus)
        {
            _logger.Debug(">>Start PublishCallFailed ");
            var temp = callDto.CurrentCallReference;
            var temp2 = callDto.SecondaryCallReference;

            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Each message carries a fresh CallDto holding only the failure status,
                        // with no call id, caller or references.
                        var publish = new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = new CallDto { Status = callStatus } };
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, publish, GetHeaders(key));
                        _logger.Debug("Callstatuschange message with failed call status sent to Client: " + key);
                    }
                }
            }
            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }

        private async Task PublishRecall(CallDto callDto)
        {
            _logger.Debug(string.Format(">>Start PublishRecall with status:{0} and calltype:{1}", callDto.Status, callDto.CallType));
            object temp = callDto.CurrentCallReference;
            var temp2 = callDto.SecondaryCallReference;
            callDto.CurrentCallReference = null;
            callDto.SecondaryCallReference = null;

            foreach (var ext in callDto.InvolvedExtensions)
            {
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (String.Compare(MonitoredExtensions[key].Id, ext.Id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        var publish = new RecallEvent { CallDto = callDto, Handler = typeof(CallManager).Namespace };
                        await AldevikBus.Send(Bus, MonitoredExtensions[key].ObjectSource, publish, GetHeaders(key));
                        _logger.Debug("PublishRecall message sent to Client: " + key);
                    }
                }
            }
            callDto.CurrentCallReference = temp;
            callDto.SecondaryCallReference = temp2;
        }

        private void ProcessAcdCallDelivered(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing acd call delivered event");
            //Cause for call acd call delivered
            if (mitelConnectionId != null && !string.IsNullOrEmpty(mitelConnectionId.CurrentGlobalCallId))
            {
                // Matched by the global call id that ProcessCallDialing stored in TargetId for the
                // consultation leg, not by device. The original transferring call is marked
                // Connected once the queue delivers the consultation call.
                CallDto callDto = _calls.Find(call => call.TargetId == mitelConnectionId.CurrentGlobalCallId);
                if (callDto != null)
                {
                    _logger.Debug("Call dto found with global call id: " + callDto.TargetId);
                    callDto.Status = CallStatusEnum.Connected;
                    PublishCallChange(callDto).Wait();
                }
            }
            _logger.Debug("[END]:Processing acd call delivered event");
        }

        private void ProcessConsultantHungup(MitelConnectionId mitelConnectionId)
        {
            _logger.Debug("[START]:Processing consultant hungup event");
            if (mitelConnectionId != null)
            {
                //Temporary one
                var toAddress = mitelConnectionId.ObjectId.ToString();

                ExtensionDto toExtensionDto = MonitoredExtensions.Values.FirstOrDefault(ext => ext.PhoneId == toAddress);
                if (toExtensionDto != null && !string.IsNullOrEmpty(toExtensionDto.Id))
                {
                    _logger.Debug("To address value in mitel connection : " + toAddress + " & extension : " + toExtensionDto.Id);
                    //Find call dto using agent id
                    CallDto callDto = FindCall(toExtensionDto.Id);
                    if (callDto != null)
                    {
                        // Only the consultation leg is dropped, and no message is sent. A later
                        // hangup on this extension then ends the whole call, because
                        // ProcessCallHangup finds no secondary reference.
                        callDto.SecondaryCallReference = null;
                    }
                }
            }
            _logger.Debug("[END]:Processing consultant hungup event");
        }
        #endregion

        #region Phone Helper methods

        /// <summary>
        /// Process phone status
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="phoneStatusEnum"></param>
        public async Task PublishPhoneStatus(MitelConnectionId connection, PhoneStatusEnum phoneStatusEnum)
        {
            // Convert.ToString turns a null ObjectId into an empty string, so a connection without
            // a device skips publishing.
            var otMonitoredAddress = Convert.ToString(connection.ObjectId);
            if (!string.IsNullOrEmpty(otMonitoredAddress))
            {
                string sessionId = GetSessionIdForPhoneId(otMonitoredAddress);
                // Devices with no registered session are skipped silently, as are sessions no
                // longer in MonitoredExtensions.
                if (string.IsNullOrEmpty(sessionId))
                {
                    return;
                }
                if (!MonitoredExtensions.ContainsKey(sessionId))
                {
                    return;
                }
                _logger.Debug(string.Format("Publishing phone status '{0}' for extension '{1}' client {2}", phoneStatusEnum,
                                          MonitoredExtensions[sessionId].Id, sessionId));

                // The status is sent to the session as an UpdatePhoneStatusResponse with Result
                // set to true, the same message type a client gets after asking for a status
                // change.
                var response = new UpdatePhoneStatusResponse
                                   {
                                       CurrentStatus = phoneStatusEnum,
                                       Result = true
                                   };

                await AldevikBus.Send(Bus, MonitoredExtensions[sessionId].ObjectSource, response, GetHeaders(sessionId));
                _logger.Debug(string.Format("PhoneStatus sent to client: {0}", sessionId));
            }
        }

        /// <summary>
        /// Update phone status on phone devices
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="phoneStatusEnum"></param>
        /// <returns></returns>
        public static bool UpdatePhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum)
        {
            // Passes the request to the dialer, so Run must already have created Dialer. The
            // dialer's result is returned unchanged.
            bool retVal = Dialer.UpdatePhoneStatus(sessionId, phoneStatusEnum);
            return retVal;
        }

        /// <summary>
        /// Registers monitoring on device(extension)
        /// and register into proper data structures
        /// </summary>
        /// <param name="extensionToRegister"></param>
        /// <param name="sessionId"></param>
        /// <param name="employeeDto"></param>
        /// <returns></returns>
        public static bool RegisterPeer(ExtensionDto extensionToRegister, string sessionId, EmployeeDto employeeDto)
        {
            bool success = false;
            if (extensionToRegister != null && !string.IsNullOrEmpty(extensionToRegister.Id))
            {
                string userName = employeeDto != null ? employeeDto.LogOnUserName : "";
                _logger.Debug(string.Format("Registering extension number:{0} [username:{1} and client id:{2}]",
                                           extensionToRegister.Id, userName, sessionId));

                // Any session already monitoring this extension is stopped and removed before the
                // device is initialized again. This happens even if initialization then fails, so
                // one extension never has two sessions.
                RemoveDuplicateExtension(extensionToRegister.Id);
                var phoneId = Dialer.InitializePhone(extensionToRegister.Id).ToString();

                // An empty phone id or "0" from InitializePhone means the device could not be
                // monitored. Nothing is recorded, and the method returns false.
                if (!string.IsNullOrEmpty(phoneId) && phoneId != "0")
                {
                    success = true;
                    extensionToRegister.PhoneId = phoneId;
                    // A session that registers again replaces its previous extension and employee.
                    // The file written afterwards reflects the current registrations.
                    if (!MonitoredExtensions.Keys.Contains(sessionId))
                    {
                        MonitoredExtensions.Add(sessionId, extensionToRegister);
                    }
                    else
                    {
                        // update dur to 'Remembering last used extension and monitoring it'
                        MonitoredExtensions[sessionId] = extensionToRegister;
                    }
                    if (!UserNames.Keys.Contains(sessionId))
                    {
                        UserNames.Add(sessionId, employeeDto);
                    }
                    else
                    {
                        UserNames[sessionId] = employeeDto;
                    }
                    LogRegisteredExtensionsAndUserNames();
                    WriteMonitorExtension();
                }
            }

            return success;
        }

        /// <summary>
        /// Unregister device from server monitoring
        /// and removes from data structures
        /// </summary>
        /// <param name="extensionToUnregister"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public bool UnregisterPeer(BaseDto extensionToUnregister, string sessionId)
        {
            bool success = false;
            if (extensionToUnregister != null && !string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                // Success depends only on a valid extension id. It is true even when the session
                // had nothing registered.
                success = true;
                _logger.Debug(string.Format("Unregistering extension number:{0} [session id:{1}]",
                                            extensionToUnregister.Id, sessionId));
                if (MonitoredExtensions.Keys.Contains(sessionId))
                {
                    // Stored phone ids are strings, but the dialer takes a number, so the id is
                    // converted to long before monitoring stops. Convert.ToInt64 throws on a
                    // non-numeric value.
                    Dialer.StopMonitorOnDevice(Convert.ToInt64(MonitoredExtensions[sessionId].PhoneId));
                    MonitoredExtensions.Remove(sessionId);
                }
                if (UserNames.Keys.Contains(sessionId))
                {
                    UserNames.Remove(sessionId);
                }
                // The call is found by the extension id of the argument, so the call is removed
                // even if the session had no registration.
                CallDto callDto = FindCall(extensionToUnregister.Id);
                if (callDto != null)
                {
                    _calls.Remove(callDto);
                }
                LogRegisteredExtensionsAndUserNames();
            }
            // The file is rewritten even for invalid input, so it always matches
            // MonitoredExtensions.
            WriteMonitorExtension();
            return success;
        }

        /// <summary>
        /// Un register all extensions on disconnect
        /// </summary>
        public static void UnregisterAllExtensions()
        {
            _logger.Debug(">>UnregisterAllExtensions");
            // Monitoring stops on every device, but MonitoredExtensions and UserNames keep their
            // entries. The file written next therefore still lists every session.
            foreach (var extensionDto in MonitoredExtensions.Values)
            {
                if (extensionDto != null && !string.IsNullOrEmpty(extensionDto.Id))
                {
                    _logger.Debug(string.Format("Unregistering extension number:{0} ", extensionDto.Id));
                    Dialer.StopMonitorOnDevice(Convert.ToInt64(extensionDto.PhoneId));
                }
            }
            WriteMonitorExtension();
            _logger.Debug("<<UnregisterAllExtensions");
        }


        /// <summary>
        /// Logs registered extension list
        /// </summary>
        private static void LogRegisteredExtensionsAndUserNames()
        {
            try
            {
                // Extension lines are logged at Debug between Info markers. Any exception is
                // logged, never thrown, so registration and unregistration carry on.
                if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
                {
                    _logger.Info("Registered extensions >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    foreach (var key in MonitoredExtensions.Keys)
                    {
                        ExtensionDto extensionDto = MonitoredExtensions[key];
                        _logger.Debug(string.Format("Client id:{0}, Extension number:{1}", key, extensionDto.Id));
                    }
                    _logger.Info("Registered extensions <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                }
                else
                {
                    _logger.Info("No extensions registered.");
                }
                if (UserNames != null && UserNames.Count > 0)
                {
                    _logger.Debug("Registered user names >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                    foreach (var key in UserNames.Keys)
                    {
                        EmployeeDto employeeDto = UserNames[key];
                        string userName = employeeDto != null ? employeeDto.LogOnUserName : "";
                        _logger.Debug(string.Format("Client id:{0}, LogOnUserName:{1}", key, userName));
                    }
                    _logger.Debug("Registered user names <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                }
                else
                {
                    _logger.Debug("No user names registered.");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Remove pre registered extension if already registered
        /// </summary>
        /// <param name="extensionId"></param>
        private static void RemoveDuplicateExtension(string extensionId)
        {
            var dupExtensionList = new List<string>();
            if (MonitoredExtensions != null && MonitoredExtensions.Count > 0)
            {
                // Matching keys are collected first and removed in a second loop, because removing
                // from the dictionary while enumerating its Keys would throw. Matching ignores
                // case, so "201" and its mixed-case forms count as one extension.
                foreach (var key in MonitoredExtensions.Keys)
                {
                    if (
                        string.Compare(MonitoredExtensions[key].Id, extensionId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        dupExtensionList.Add(key);
                    }
                }

                foreach (var item in dupExtensionList)
                {
                    if (MonitoredExtensions.Keys.Contains(item))
                    {
                        Dialer.StopMonitorOnDevice(Convert.ToInt64(MonitoredExtensions[item].PhoneId));
                        MonitoredExtensions.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Find session id based on phone id
        /// </summary>
        /// <param name="phoneId"></param>
        /// <returns></returns>
        public static string GetSessionIdForPhoneId(string phoneId)
        {
            // The dictionary is copied to a list first. With no match, FirstOrDefault returns a
            // default KeyValuePair, whose Key is null. Callers get null, not an exception.
            return MonitoredExtensions.ToList().FirstOrDefault(kv => kv.Value.PhoneId == phoneId).Key;
        }

        /// <summary>
        /// Get phone id for passed extension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetPhoneIdForExtension(string extension)
        {
            string retVal = string.Empty;
            try
            {
                // With no match, the default pair's Value is null, so reading PhoneId throws. The
                // catch logs the exception and the method returns an empty string.
                retVal = MonitoredExtensions.ToList().FirstOrDefault(kv => kv.Value.Id == extension).Value.PhoneId;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Find Call dto using callid
        /// </summary>
        /// <param name="callId"></param>
        /// <returns></returns>
        public static CallDto FindCall(string callId)
        {
            _logger.Debug("Finding callDto using callId:" + callId);
            // A call is found by its Id, which is the agent extension id, and failing that by any
            // alias. CreateCallDto creates the alias list empty.
            CallDto retVal = _calls.Find(call => call.Id == callId);
            if (retVal != null)
            {
                _logger.Debug("FindCall>>callDto found using callId:" + callId);
                return retVal;
            }
            _logger.Debug("FindCall>>callDto NOT found using callId:" + callId);

            // List.Find returns null when no call has the id as an alias, so callers check for
            // null.
            retVal = _calls.Find(call => call.Aliases.Contains(callId));
            return retVal;
        }

        /// <summary>
        /// Create Calldto
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="phoneId"></param>
        /// <param name="callerId"></param>
        /// <param name="calledId"></param>
        /// <param name="callStatus"></param>
        /// <returns></returns>
        public static CallDto CreateCallDto(string agentId, string phoneId, string callerId, string calledId, CallStatusEnum callStatus)
        {
            // Builds the call but does not add it to the call list; each caller adds it. CallId is
            // a new GUID for each call, while Id ties the call to the agent extension. The caller
            // id is unresolved and marked anonymous only later by ResolveCallerId.
            var retVal = new CallDto()
                      {
                          Id = agentId,
                          CallId = Guid.NewGuid().ToString(),
                          PhoneId = phoneId,
                          CallerId = new CallerIdDto() { Id = callerId, Resolved = false }, 
                          CalledId =HandlerSettings.GetVDNName(calledId)
                      };
            retVal.CallerId.RawCallerId = retVal.CallerId.Id;
            retVal.Aliases = new List<string>();
            //Add server call time
            retVal.StartDateTime = DateTime.Now;

            // The involved-extension list starts with only the agent's extension. Publish methods
            // use this list to decide which sessions receive messages.
            retVal.InvolvedExtensions = new List<ExtensionDto>();
            var involvedExtension = new ExtensionDto() { Id = retVal.Id, PhoneId = phoneId };
            retVal.InvolvedExtensions.Add(involvedExtension);

            retVal.Status = callStatus;
            _logger.Debug("CreateCallDto>>callDto created using agent id :" + agentId + " and callstatus : " + callStatus.ToString());
            return retVal;
        }
        #endregion

        /// <summary>
        /// Resolve callerid information
        /// </summary>
        /// <param name="callDto"></param>
        private void ResolveCallerId(CallDto callDto)
        {
            // The caller starts as anonymous and becomes known only when the database holds a
            // match. A lookup error is logged and leaves the caller anonymous, so call handling
            // continues.
            callDto.CallerId.Anonymous = true;
            try
            {
                CallerId callerIdEntity = GetCallerId(callDto.CallerId.Id);
                if (callerIdEntity != null)
                {
                    callDto.CallerId.Anonymous = false;
                    // Any earlier caller details are replaced by a single entry copied from the
                    // matched record.
                    callDto.CallerId.CallerDetails = new List<CallerInfoDto>();
                    var callerInfoDto = new CallerInfoDto();
                    callerInfoDto.ObjectId = callerIdEntity.ObjectId;
                    callerInfoDto.ObjectType = callerIdEntity.ObjectType;
                    callerInfoDto.ObjectSource = callerIdEntity.ObjectSource;
                    callerInfoDto.PhoneNumber = callerIdEntity.PhoneNumber;
                    callDto.CallerId.CallerDetails.Add(callerInfoDto);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Get callerid object information
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private CallerId GetCallerId(string phoneNumber)
        {
            CallerId retVal = null;
            // An empty or null number skips the query and returns null.
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                // The number is normalized and uppercased before comparison, and the stored
                // PhoneNumber is uppercased in the query. Stored numbers in the parser's format
                // therefore match regardless of case.
                var formattedPhoneNumber = PhoneNumberParser.ParseNumber(phoneNumber);

                using (var manager = new PersistenceManager())
                {
                    using (IPersistenceManager cdr = manager.CdrPersistenceManager())
                    {
                        var query =
                            cdr.Session.CreateQuery(
                                "select cid from Dorneno.Kcs.Phone.Entities.CallerId cid where upper(cid.PhoneNumber)=:PhoneNumber");
                        query.SetTimeout(-1);
                        query.SetParameter("PhoneNumber", formattedPhoneNumber.ToUpperInvariant());
                        var callerIdList = query.List<CallerId>();
                        if (callerIdList != null && callerIdList.Count > 0)
                        {
                            // When several records share the number, the first returned is used.
                            // Its PhoneNumber is set back to the number as received, so callers
                            // see the original, unformatted value.
                            retVal = callerIdList[0];
                            retVal.PhoneNumber = phoneNumber;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Publish server connection down to clients so that they can change icon colors
        /// and set proper status on RegisteredPhoneConsole
        /// </summary>
        internal async Task PublishServerConnectionDown()
        {
            try
            {
                if (MonitoredExtensions.Count > 0)
                {
                    // The loop runs over a snapshot because UnregisterPeer removes each entry from
                    // MonitoredExtensions. Each client is told it was logged out by the system,
                    // with the result of its own unregistration.
                    foreach (var monitoredExtension in MonitoredExtensions.ToList())
                    {
                        var publish = new UnregisterPeerResponse { LogoutBySystem = true, Success = UnregisterPeer(monitoredExtension.Value, monitoredExtension.Key) };
                        await AldevikBus.Send(Bus, monitoredExtension.Value.ObjectSource, publish, GetHeaders(monitoredExtension.Key));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Gets the registered extension list from file
        /// Format: Client id; Extension id;  Phone id, Session id
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>list of registered extension list with session id</returns>
        public static Dictionary<string, long> GetRegisteredExtensionListFromFile(out long sessionId)
        {
            var retVal = new Dictionary<string, long>();
            // Int64.MinValue stays in sessionId when no valid line is read, so callers can tell
            // that no dialer session was found.
            sessionId = Int64.MinValue;
            try
            {
                _logger.Debug("GetRegisteredExtensionListFromFile");
                var registeredExtensions = PhoneHelper.GetMonitorExtensionFromFile();
                if (!string.IsNullOrEmpty(registeredExtensions))
                {
                    // Parse lines
                    string[] lines = registeredExtensions.Split('\n');
                    if (lines != null && lines.Length != 0)
                    {
                        // WriteMonitorExtension writes lines as
                        // key;extension;phoneId;dialerSession; and ends each with a newline. Lines
                        // with fewer than four fields, such as the empty last line, are skipped.
                        foreach (var line in from line in lines let fields = line.Split(';') where fields.Length >= 4 select line)
                        {
                            // Example: "s1;201;4711;99;\r" splits into five fields, the last
                            // holding only the carriage return left when Environment.NewLine is
                            // \r\n. The result maps "s1" to 4711, and sessionId becomes 99, with
                            // the last valid line winning.
                            string[] fields = line.Split(';');
                            // A repeated key or a non-numeric id throws. The exception is logged,
                            // and the entries added up to that point are returned.
                            retVal.Add(fields[0], Convert.ToInt64(fields[2]));
                            sessionId = Convert.ToInt64(fields[3]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return retVal;
        }

        #region Database methods
        /// <summary>
        ///  Log to reports database
        /// </summary>
        /// <param name="number"></param>
        /// <param name="callDto"></param>
        /// <param name="isTransfer"></param>
        private void LogReportData(string number, CallDto callDto, bool isTransfer = false)
        {
            _logger.Debug(">> LogReportData");
            try
            {
                String sessionId = GetSessionIdForPhoneId(number);
                if (!String.IsNullOrEmpty(sessionId))
                {
                    if (UserNames.ContainsKey(sessionId))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            _logger.Debug("<< LogReportData");
        }
       


        #endregion

        /// <summary>
        /// Save registered clients, file will be used in case of server restart
        /// </summary>
        public static void WriteMonitorExtension()
        {
            try
            {
                string monitorExtensionStr = string.Empty;
                // One line per session is written, each holding the same dialer session id. With
                // no sessions, an empty string is written, which
                // GetRegisteredExtensionListFromFile reads as no registrations.
                if (MonitoredExtensions.Count > 0)
                {
                    foreach (var keyValuePair in MonitoredExtensions)
                    {
                        monitorExtensionStr = monitorExtensionStr + keyValuePair.Key + ";" + keyValuePair.Value.Id +
                                              ";" + keyValuePair.Value.PhoneId + ";" + Dialer.SessionId + ";" +
                                              Environment.NewLine;
                    }
                }
                PhoneHelper.WriteMonitorExtension(monitorExtensionStr);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public void Stop()
        {
            // Dialer is null until Run has been called, so Stop does nothing before then.
            if (Dialer != null)
                Dialer.StopService();
        }

        /// <summary>
        /// Gets user status for passed client
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static PhoneStatusEnum GetCurrentPhoneStatus(string extension)
        {
            bool retVal = false;
            // An extension that is not registered yields an empty phone id. It is reported
            // Unavailable without asking the dialer.
            var phoneId = GetPhoneIdForExtension(extension);
            if (!String.IsNullOrEmpty(phoneId))
            {
                retVal = Dialer.GetCurrentPhoneStatus(phoneId, extension);
            }
            if (!retVal)
                return PhoneStatusEnum.Unavailable;

            return PhoneStatusEnum.Available;
        }

        /// <summary>
        /// Get headers with session id
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        internal static Dictionary<string, string> GetHeaders(string sessionId)
        {
            // The session id goes in the Rebus correlation-id header of each outgoing message, so
            // the receiving client can match the message to its session.
            return new Dictionary<string, string> { { Headers.CorrelationId, sessionId } };
        }

        /// <summary>
        /// Unregster device and publish to client on restart
        /// </summary>
        internal static void UnregisterDeviceDueToRestart(string clientId)
        {
            _logger.DebugFormat("Unregistered device from client {0}",clientId);   
            // After a restart there is no registration in memory to address, so the message goes
            // to the phone hub queue, correlated by the client id, and is always marked
            // successful.
            var publish = new UnregisterPeerResponse { LogoutBySystem = true, Success = true };
            AldevikBus.Send(Bus, HubQueueName.PHONE, publish, GetHeaders(clientId)).Wait();
        }
    }
}
