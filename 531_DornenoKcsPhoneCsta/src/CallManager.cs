using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Phone.Csta
{
    /// <summary>
    /// The CSTA connector's calls and registered extensions: the handlers reach the dialer through
    /// it, and the dialer reports the PBX's call events to it, which go to the phone hub of every
    /// session registered on the extension. One call is kept per extension.
    /// </summary>
    public class CallManager
    {
        private static ILog _logger = LogManager.GetLogger(typeof(CallManager));
        private static IBus _bus;
        private static readonly List<CallDto> _calls = new List<CallDto>();
        private static readonly Dictionary<string, CstaExtensionDto> _monitoredExtensions = new Dictionary<string, CstaExtensionDto>();
        private static readonly Dictionary<string, EmployeeDto> _userNames = new Dictionary<string, EmployeeDto>();
        private static readonly Dictionary<string, TransferInfo> _extensionTransfer = new Dictionary<string, TransferInfo>();

        public static GenericCstaDialer Dialer;

        /// <summary>The registered extensions by session id.</summary>
        public static Dictionary<string, CstaExtensionDto> MonitoredExtensions => _monitoredExtensions;

        public static List<CallDto> Calls => _calls;

        /// <summary>The warm transfers waiting for their held call to be retrieved, by extension.</summary>
        public static Dictionary<string, TransferInfo> ExtensionTransfer => _extensionTransfer;

        public CallManager(IBus bus)
        {
            _bus = bus;
        }

        public void Run()
        {
            _logger.Debug(">>CSTA initialization at startup");
            Dialer = new CstaPhase3Dialer { Manager = this, PbxType = HandlerSettings.PbxType };
            Dialer.Init();
            _logger.Debug("<<CSTA initialization at startup");
        }

        public void Stop()
        {
            UnregisterAll();
            Dialer?.Dispose();
        }

        public static bool RegisterPeer(ExtensionDto extensionToRegister, string sessionId, EmployeeDto employeeDto)
        {
            if (extensionToRegister == null || string.IsNullOrEmpty(extensionToRegister.Id) || string.IsNullOrEmpty(sessionId) || Dialer == null)
            {
                return false;
            }
            _logger.DebugFormat("Registering extension {0} for session {1}", extensionToRegister.Id, sessionId);
            foreach (var key in _monitoredExtensions.Where(e => e.Value.Id == extensionToRegister.Id && e.Key != sessionId).Select(e => e.Key).ToList())
            {
                UnregisterPeer(_monitoredExtensions[key], key);
            }
            if (_monitoredExtensions.ContainsKey(sessionId))
            {
                UnregisterPeer(_monitoredExtensions[sessionId], sessionId);
            }
            // The dialer keeps the monitor's cross-reference id on the registered extension.
            _monitoredExtensions[sessionId] = new CstaExtensionDto { Id = extensionToRegister.Id, PhoneId = extensionToRegister.Id, LoginName = extensionToRegister.LoginName };
            _userNames[sessionId] = employeeDto;
            if (Dialer.StartMonitorOnDevice(extensionToRegister.Id, sessionId))
            {
                return true;
            }
            _monitoredExtensions.Remove(sessionId);
            _userNames.Remove(sessionId);
            return false;
        }

        public static bool UnregisterPeer(ExtensionDto extensionToUnregister, string sessionId)
        {
            if (extensionToUnregister == null || string.IsNullOrEmpty(extensionToUnregister.Id))
            {
                return false;
            }
            _logger.DebugFormat("Unregistering extension {0} for session {1}", extensionToUnregister.Id, sessionId);
            CstaExtensionDto extension;
            if (sessionId != null && _monitoredExtensions.TryGetValue(sessionId, out extension))
            {
                Dialer?.StopMonitorOnDevice(extension.MonitorCrossRefId);
                _monitoredExtensions.Remove(sessionId);
            }
            _userNames.Remove(sessionId ?? "");
            if (!_monitoredExtensions.Values.Any(e => e.Id == extensionToUnregister.Id))
            {
                _calls.RemoveAll(c => c.Id == extensionToUnregister.Id);
                _extensionTransfer.Remove(extensionToUnregister.Id);
            }
            return true;
        }

        public static void UnregisterAll()
        {
            foreach (var key in _monitoredExtensions.Keys.ToList())
            {
                UnregisterPeer(_monitoredExtensions[key], key);
            }
            _calls.Clear();
        }

        public static CstaExtensionDto GetMonitoredExtensionFromSession(string sessionId)
        {
            CstaExtensionDto extension;
            return sessionId != null && _monitoredExtensions.TryGetValue(sessionId, out extension) ? extension : null;
        }

        public static CallDto GetCallReferenceFromSession(string sessionId)
        {
            var extension = GetMonitoredExtensionFromSession(sessionId);
            return extension == null ? null : FindCall(extension.Id);
        }

        public static CallDto FindCall(string extensionId)
        {
            return _calls.Find(call => call.Id == extensionId);
        }

        public static CallDto CreateCallDto(string extensionId, string number, CallStatusEnum status)
        {
            var callDto = new CallDto
            {
                Id = extensionId,
                CallId = Guid.NewGuid().ToString(),
                PhoneId = extensionId,
                CallerId = new CallerIdDto { Id = number, RawCallerId = number },
                CalledId = number,
                Aliases = new List<string>(),
                StartDateTime = DateTime.Now,
                InvolvedExtensions = new List<ExtensionDto> { new ExtensionDto { Id = extensionId, PhoneId = extensionId } },
                Status = status,
            };
            return callDto;
        }

        /// <summary>The PBX alerts the extension of a call from the calling number.</summary>
        public void ProcessNewCall(string callingNumber, string extensionId, object connection)
        {
            if (!IsRegistered(extensionId)) return;
            var call = FindCall(extensionId);
            // While the extension consults for a warm transfer its call stays as it is.
            if (call != null && call.Status == CallStatusEnum.WarmTransferring) return;
            if (call != null) _calls.Remove(call);
            call = CreateCallDto(extensionId, callingNumber, CallStatusEnum.Ringing);
            call.CallType = CallType.Incoming;
            call.CurrentCallReference = connection;
            _calls.Add(call);
            ResolveCallerId(call);
            Publish(call, dto => new NewCallEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        /// <summary>The extension starts a call to a number (from the handset, or the dialer's make call).</summary>
        public void ProcessCallDialing(string extensionId, string number, object connection, string cause)
        {
            if (!IsRegistered(extensionId)) return;
            var call = FindCall(extensionId);
            if (call != null && call.Status == CallStatusEnum.WarmTransferring && call.CurrentCallReference != null &&
                Dialer.GetCallIdFromConnectionId(call.CurrentCallReference) != Dialer.GetCallIdFromConnectionId(connection))
            {
                // The consultation leg of a warm transfer.
                call.SecondaryCallReference = connection;
                return;
            }
            if (call == null || call.Status != CallStatusEnum.Dialing)
            {
                if (call != null) _calls.Remove(call);
                call = CreateCallDto(extensionId, number, CallStatusEnum.Dialing);
                call.CallType = CallType.Outbound;
                _calls.Add(call);
            }
            call.CurrentCallReference = connection;
            Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        /// <summary>A call is answered: at the extension, or by the called party of the extension's call.</summary>
        public void ProcessCallEstablished(string callingNumber, string answeringDevice, object connection)
        {
            var call = IsRegistered(answeringDevice) ? FindCall(answeringDevice) : null;
            if (call == null && IsRegistered(callingNumber)) call = FindCall(callingNumber);
            if (call == null) return;
            if (call.SecondaryCallReference != null &&
                Dialer.GetCallIdFromConnectionId(call.SecondaryCallReference) == Dialer.GetCallIdFromConnectionId(connection))
            {
                // The consulted party answers; the extension may now complete the transfer.
                return;
            }
            if (call.Id == answeringDevice) call.CurrentCallReference = connection;
            call.Status = CallStatusEnum.Established;
            Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        public void ProcessCallHeld(string extensionId, object connection)
        {
            var call = IsRegistered(extensionId) ? FindCall(extensionId) : null;
            if (call == null) return;
            call.CurrentCallReference = connection;
            if (call.Status == CallStatusEnum.WarmTransferring) return;
            call.Status = CallStatusEnum.Held;
            Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        /// <summary>A held call is taken back; a warm transfer waiting for it now consults its target.</summary>
        public void ProcessCallRetrieved(string extensionId, object connection)
        {
            var call = IsRegistered(extensionId) ? FindCall(extensionId) : null;
            if (call == null) return;
            call.CurrentCallReference = connection;
            TransferInfo transfer;
            if (_extensionTransfer.TryGetValue(extensionId, out transfer))
            {
                _extensionTransfer.Remove(extensionId);
                Dialer.WarmTransfer(transfer.SessionId, transfer.TargetNumber);
                return;
            }
            call.Status = CallStatusEnum.Established;
            Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        /// <summary>A connection of the extension's call is cleared: the consultation leg, or the call itself.</summary>
        public void ProcessCallHangup(string extensionId, object droppedConnection)
        {
            var call = IsRegistered(extensionId) ? FindCall(extensionId) : null;
            if (call == null) return;
            if (call.SecondaryCallReference != null &&
                Dialer.GetCallIdFromConnectionId(call.SecondaryCallReference) == Dialer.GetCallIdFromConnectionId(droppedConnection))
            {
                call.SecondaryCallReference = null;
                call.Status = CallStatusEnum.Held;
                Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
                return;
            }
            EndCall(call, CallStatusEnum.Terminated);
        }

        /// <summary>The extension has transferred its call away.</summary>
        public void ProcessCallTransfer(string extensionId)
        {
            var call = IsRegistered(extensionId) ? FindCall(extensionId) : null;
            if (call != null) EndCall(call, CallStatusEnum.Transferred);
        }

        /// <summary>The extension's call failed: a failed consultation returns to the held call.</summary>
        public void ProcessCallFailed(string extensionId)
        {
            var call = IsRegistered(extensionId) ? FindCall(extensionId) : null;
            if (call == null) return;
            if (call.SecondaryCallReference != null || call.Status == CallStatusEnum.WarmTransferring)
            {
                call.SecondaryCallReference = null;
                call.Status = CallStatusEnum.Held;
                Publish(call, dto => new CallStatusChangedEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
                return;
            }
            EndCall(call, CallStatusEnum.Failed);
        }

        /// <summary>The PBX link is lost: every session is told it is logged out and its extension released.</summary>
        public void LogoutAllClients()
        {
            foreach (var sessionId in _monitoredExtensions.Keys.ToList())
            {
                AldevikBus.Send(_bus, HubQueueName.PHONE, new UnregisterPeerResponse { LogoutBySystem = true, Success = true }, Headers(sessionId)).Wait();
            }
            _monitoredExtensions.Clear();
            _userNames.Clear();
            _extensionTransfer.Clear();
            _calls.Clear();
        }

        private void EndCall(CallDto call, CallStatusEnum status)
        {
            call.Status = status;
            _calls.Remove(call);
            Publish(call, dto => new EndCallEvent { Handler = typeof(CallManager).Namespace, CallDto = dto }).Wait();
        }

        private static bool IsRegistered(string extensionId)
        {
            return !string.IsNullOrEmpty(extensionId) && _monitoredExtensions.Values.Any(e => e.Id == extensionId);
        }

        private static void ResolveCallerId(CallDto call)
        {
            call.CallerId.Anonymous = true;
            try
            {
                var callerId = CallerIdHelper.GetEntity(call.CallerId.Id);
                if (callerId != null)
                {
                    call.CallerId.Anonymous = false;
                    call.CallerId.Resolved = true;
                    call.CallerId.CallerDetails = new List<CallerInfoDto>
                    {
                        new CallerInfoDto { ObjectId = callerId.ObjectId, ObjectType = callerId.ObjectType, ObjectSource = callerId.ObjectSource, PhoneNumber = callerId.PhoneNumber }
                    };
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends the call to every session registered on its extension. The PBX's connection
        /// references are not sent with it.
        /// </summary>
        private static async Task Publish(CallDto call, Func<CallDto, Dorneno.Kcs.Core.Messages.Message> message)
        {
            object current = call.CurrentCallReference, secondary = call.SecondaryCallReference;
            call.CurrentCallReference = null;
            call.SecondaryCallReference = null;
            try
            {
                foreach (var session in _monitoredExtensions.Where(e => e.Value.Id == call.Id).Select(e => e.Key).ToList())
                {
                    var employee = _userNames.ContainsKey(session) ? _userNames[session] : null;
                    if (employee != null) call.HandlerId = employee.Id;
                    await AldevikBus.Send(_bus, HubQueueName.PHONE, message(call), Headers(session));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                call.CurrentCallReference = current;
                call.SecondaryCallReference = secondary;
            }
        }

        private static Dictionary<string, string> Headers(string sessionId)
        {
            return new Dictionary<string, string> { { "rbs2-corr-id", sessionId } };
        }
    }

    /// <summary>A registered extension with the PBX monitor that watches it.</summary>
    public class CstaExtensionDto : ExtensionDto
    {
        public object MonitorCrossRefId;
    }

    /// <summary>A warm transfer waiting for the extension's held call to be retrieved.</summary>
    public class TransferInfo
    {
        public string SessionId;
        public string TargetNumber;
    }
}
