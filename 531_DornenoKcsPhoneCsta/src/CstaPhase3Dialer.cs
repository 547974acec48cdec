/*
 * Drives a PBX over CSTA Phase 3 through the Com.Objsys CSTA library. Init opens a PBXSession,
 * creates a device-specific worker and makes the ACSE association, and later commands reach the
 * PBX through the Worker property. Most commands look up the call or monitored extension for a
 * client session in CallManager, rewrite the stored connection to name the local device, send the
 * request and decode the reply with DecodeResponseResult, logging failures instead of throwing.
 * Incoming data arrives on the session's ClientCallback, is BER-decoded in HandleAsyncData,
 * filtered for repeats per extension and handed to Manager under a lock shared by all instances.
 * Init must run before any other member, because the session and worker are only created there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Com.Objsys.Asn1.Runtime;
using Com.Objsys.Csta.Devices;
using Com.Objsys.Csta.Phase3;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using log4net;


namespace Dorneno.Kcs.Phone.Csta
{
    /// <summary>
    ///     The dialer handling functionality according to the Phase 3 CSTA standard.
    /// </summary>
    public class CstaPhase3Dialer : GenericCstaDialer
    {
        /// <summary>
        ///     The Logger object
        /// </summary>
        private static readonly ILog _logger =
            LogManager.GetLogger(typeof(CstaPhase3Dialer));

        /// <summary>
        /// Static, so one lock serialises event handling for every instance of the dialer; it
        /// guards the CallManager updates made through Manager and the contents of
        /// _dicLastReceivedEvent.
        /// </summary>
        private static readonly object _lockObject = new object();
        /// <summary>
        /// Maps an extension number to the ChoiceID of the last call control event accepted for it;
        /// read and written only by IsDuplicateEvent, which runs inside the lock.
        /// </summary>
        private Dictionary<string, int> _dicLastReceivedEvent           = new Dictionary<string, int>();
        /// <summary>
        /// Created in Init; its Connected flag gates monitoring and association release, and its
        /// callbacks feed HandleAsyncData, HandleConnectionLost and HandleExceptionCallback.
        /// </summary>
        private PBXSession              _session;
        /// <summary>
        /// Worker for every PBX type other than UnifyOpenscapeX5, created by reflection in Init.
        /// </summary>
        private GenericCSTAp3           _worker;
        /// <summary>
        /// Worker used only when HandlerSettings.PbxType is UnifyOpenscapeX5; each Init call sets
        /// only one of the two worker fields.
        /// </summary>
        private UnifyOpenscapeX5        _unifyOpenscapeX5worker;

        /// <summary>
        /// Picks the worker with the same case-insensitive PbxType test that Init uses, so the
        /// setting must not change after Init. For the UnifyOpenscapeX5 type a null worker ends the
        /// process instead of returning null; for any other type _worker is returned as is and is
        /// null if Init failed to create it.
        /// </summary>
        private GenericCSTAp3 Worker
        {
            get
            {
                if (string.Compare(HandlerSettings.PbxType, "UnifyOpenscapeX5", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (_unifyOpenscapeX5worker == null)
                    {
                        _logger.Error("_unifyOpenscapeX5worker is null even after initialization so exiting application, PBX session connected: " +
                                      _session.Connected);
                        Environment.Exit(0);
                    }

                    return _unifyOpenscapeX5worker;
                }

                return _worker;
            }
        }

        /// <summary>
        /// Starts monitoring without reading the reply, so no cross-reference id is recorded for a
        /// later StopMonitorOnDevice(object). A disconnected session or a socket error ends the
        /// process; other errors are only logged.
        /// </summary>
        public override void StartMonitorOnDevice(string number)
        {
            try
            {
                _logger.DebugFormat("StartMonitorOnDevice: " + number);
                if (Worker != null && string.IsNullOrEmpty(number) == false)
                {
                    if (_session.Connected)
                    {
                        Worker.MonitorStart(number);
                    }
                    else
                    {
                        _logger.Error("PBX session is not connected so exiting application");
                        Environment.Exit(0);
                    }
                }
                else
                {
                    _logger.Debug("Either worker object is null or number is empty");
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                _logger.Error(ex);
                _logger.Error("PBX session connected: " + _session.Connected + ", Exiting application");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns true only when the PBX reply decodes as a MonitorStartResult and the session has
        /// an entry in CallManager.MonitoredExtensions; that entry then holds the
        /// crossRefIdentifier that StopMonitorOnDevice(object) expects. A ReturnError is swallowed
        /// by DecodeResponseResult and comes back as null, giving false. A disconnected session or
        /// a socket error ends the process.
        /// </summary>
        public override bool StartMonitorOnDevice(string number, string sessionId)
        {
            try
            {
                _logger.DebugFormat("StartMonitorOnDevice: {0}, {1}", number, sessionId);
                if (Worker != null && string.IsNullOrEmpty(number) == false)
                {
                    if (_session.Connected)
                    {
                        var cstaResponse = Worker.MonitorStart(number);
                        var monitorStartResult =
                            (MonitorStartResult)DecodeResponseResult(cstaResponse.ResponseFromPBX, new MonitorStartResult());
                        if (monitorStartResult != null && CallManager.MonitoredExtensions[sessionId] != null)
                        {
                            CallManager.MonitoredExtensions[sessionId].MonitorCrossRefId = monitorStartResult.crossRefIdentifier;
                            return true;
                        }
                    }
                    else
                    {
                        _logger.Error("PBX session is not connected so exiting application");
                        Environment.Exit(0);
                    }
                }
                else
                {
                    _logger.Debug("Either worker object is null or number is empty");
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                _logger.Error(ex);
                _logger.Error("PBX session connected: " + _session.Connected + ", Exiting application");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                _logger.Error("PBX session connected: " + _session.Connected);
                _logger.Error(ex);
            }

            return false;
        }


        /// <summary>
        /// Expects the MonitorCrossRefID stored by StartMonitorOnDevice(string, string); a null id
        /// does nothing, and an object of another type fails the cast and is only logged.
        /// </summary>
        public override void StopMonitorOnDevice(object monitorCrossRefId)
        {
            try
            {
                if (monitorCrossRefId != null)
                {
                    _logger.DebugFormat("StopMonitorOnDevice: {0}", monitorCrossRefId);
                    Worker.MonitorStop((MonitorCrossRefID)monitorCrossRefId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("PBX session connected: " + _session.Connected);
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Stops monitoring by device number rather than by cross-reference id; a null or empty
        /// number does nothing, and the reply is not decoded.
        /// </summary>
        public override void StopMonitorOnDevice(string number)
        {
            try
            {
                _logger.DebugFormat("StopMonitorOnDevice: {0}", number);
                if (string.IsNullOrEmpty(number) == false)
                {
                    Worker.MonitorStop(number);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("PBX session connected: " + _session.Connected);
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Answers the session's current call after ToLocalConnection rewrites the stored
        /// connection to name this extension as the device. The decoded result is discarded, so a
        /// refused answer shows only in the log.
        /// </summary>
        public override void AnswerIncomingCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("AnswerIncomingCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    var cstaResponse = Worker.AnswerCall(ToLocalConnection(currentCall.CurrentCallReference, sessionId));
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new AnswerCallResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Needs both a current and a secondary call reference, otherwise nothing happens. The
        /// secondary connection is cleared, the call is marked Ringing, then answered and held
        /// again, with a 200 millisecond Thread.Sleep between the PBX requests. Each called method
        /// logs its own errors, so a failed step does not stop the next one.
        /// </summary>
        public override void CancelCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("CancelCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null && currentCall.SecondaryCallReference != null)
                {
                    TerminateCall(ToLocalConnection(currentCall.SecondaryCallReference, sessionId));
                    currentCall.Status = CallStatusEnum.Ringing;
                    Thread.Sleep(200);
                    AnswerIncomingCall(sessionId);
                    Thread.Sleep(200);
                    HoldCall(sessionId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Single step transfer of the current call's local connection to the normalised number;
        /// unlike WarmTransfer, it leaves no consultation leg to finish or cancel later.
        /// </summary>
        public override void ColdTransfer(string sessionId, string number)
        {
            try
            {
                // Normalisation runs inside the try, so a null number raises an exception that is
                // only logged.
                number = ParseExternalNumber(number);
                _logger.DebugFormat("ColdTransfer: {0}, {1}", sessionId, number);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    var cstaResponse = Worker.SingleStepTransfer(ToLocalConnection(currentCall.CurrentCallReference, sessionId), number);
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new SingleStepTransResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Places a call from the session's monitored extension to the normalised number, then
        /// replaces any call CallManager holds for that extension with a new outbound entry in
        /// Dialing state.
        /// </summary>
        public override void DialNumber(string sessionId, string number)
        {
            try
            {
                number = ParseExternalNumber(number);
                _logger.DebugFormat("DialNumber: {0}, {1}", sessionId, number);
                var ext = CallManager.GetMonitoredExtensionFromSession(sessionId);
                if (ext != null)
                {
                    var cstaResponse = Worker.MakeCall(ext.Id, number);
                    // The decoded reply is not checked, so the Dialing entry below is added even
                    // when the PBX answered with an error.
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new MakeCallResult());
                    // The entry FindCall returns for ext.Id, if any, is removed before the new one
                    // is added, so this method does not leave two entries it created for the same
                    // extension.
                    var call = CallManager.FindCall(ext.Id);
                    if (call != null)
                    {
                        CallManager.Calls.Remove(call);
                    }

                    call          = CallManager.CreateCallDto(ext.Id, number, CallStatusEnum.Dialing);
                    call.CallType = Phone.Dtos.CallType.Outbound;
                    CallManager.Calls.Add(call);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Reads the worker fields directly instead of the Worker property, so Dispose never
        /// reaches the exit in the Worker getter; the ACSE association is released only while the
        /// session is still connected, and release errors are logged.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                GenericCSTAp3 worker = _unifyOpenscapeX5worker ?? _worker;
                if (_session != null && _session.Connected && worker != null)
                {
                    worker.ReleaseACSEAssociation();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds the current call through its local connection. Errors are logged, not thrown, so
        /// CancelCall carries on after a failed hold.
        /// </summary>
        public override void HoldCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("HoldCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    var connectionId = ToLocalConnection(currentCall.CurrentCallReference, sessionId);
                    var cstaResponse = Worker.HoldCall(connectionId);
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new HoldCallResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Updates the passed ConnectionID in place and returns that same object: its callID is
        /// kept and its deviceID is replaced by a static id built from the session's monitored
        /// extension. Example: a connection with callID c and the far party's device, for a session
        /// whose extension Id is "201", leaves with callID c and deviceID dialing number "201".
        /// Because the object itself changes, the stored call reference keeps the local device
        /// afterwards. A missing extension or a connection not holding the both choice is logged
        /// and gives null.
        /// </summary>
        private ConnectionID ToLocalConnection(object connectionId, string sessionId)
        {
            try
            {
                var               ext = CallManager.GetMonitoredExtensionFromSession(sessionId);
                var               conn = connectionId as ConnectionID;
                LocalDeviceID     local = OwnDeviceId(ext.Id);
                ConnectionID_both both = new ConnectionID_both();
                ConnectionID_both tempCid = (ConnectionID_both)conn.GetElement();
                both.callID = tempCid.callID;
                _logger.DebugFormat("Local Connection info: {0} - {1}", ext.Id, tempCid.callID.ToString());
                both.deviceID = local;
                conn.Set_both(both);
                return conn;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Wraps the extension number as dialingNumber inside a DeviceID, set as the staticID
        /// choice of a LocalDeviceID, which is the form ToLocalConnection places into the
        /// connection; returns null on error.
        /// </summary>
        private LocalDeviceID OwnDeviceId(string ownId)
        {
            try
            {
                LocalDeviceID     local    = new LocalDeviceID();
                DeviceID_deviceIdentifier devid = new DeviceID_deviceIdentifier();
                devid.Set_dialingNumber(new NumberDigits(ownId));
                DeviceID deviceId = new DeviceID(devid);
                local.Set_staticID(deviceId);
                return local;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Copies license files, opens the PBXSession, creates the worker for
        /// HandlerSettings.PbxType, makes the ACSE association and only then wires the session
        /// callbacks. A failed association throws into the general catch below, so the callbacks
        /// stay unset and the failure is only logged; only a socket error ends the process.
        /// </summary>
        public override void Init()
        {
            try
            {
                _logger.DebugFormat("Init, Pbx type: " + HandlerSettings.PbxType + ", Pbx ip address: " + HandlerSettings.PbxIPAddress +
                                    ", Pbx port: " + HandlerSettings.PbxPort + ", License folder: " + HandlerSettings.LicenseFolder);
                // Runs first, so the license environment variables are already set in the process
                // before any library object is created.
                SetLicenseFolder();

                _session = new PBXSession(HandlerSettings.PbxIPAddress, HandlerSettings.PbxPort);
                if (string.Compare(HandlerSettings.PbxType, "UnifyOpenscapeX5", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Only the username is logged; the password is masked.
                    _logger.Debug("ACSE username: " + HandlerSettings.ACSEAssociationUsername + ", password: ****");
                    _unifyOpenscapeX5worker = new Com.Objsys.Csta.Devices.UnifyOpenscapeX5(_session);
                    // Credentials are sent only when both username and password are set; if either
                    // is empty the association is made without them.
                    var cstaResponse = !string.IsNullOrEmpty(HandlerSettings.ACSEAssociationUsername) &&
                                       !string.IsNullOrEmpty(HandlerSettings.ACSEAssociationPassword)
                                           ? _unifyOpenscapeX5worker.MakeACSEAssociation(HandlerSettings.ACSEAssociationUsername,
                                                                                         HandlerSettings.ACSEAssociationPassword)
                                           : _unifyOpenscapeX5worker.MakeACSEAssociation();
                    // A negative StatusCode counts as failure; zero and positive codes are
                    // accepted.
                    if (cstaResponse.StatusCode < 0)
                    {
                        throw new Exception("Unable to associate to PBX:  " + cstaResponse.StatusMessage);
                    }
                }
                else
                {
                    // Other PBX types are resolved by name from the CSTABERPhase3 assembly:
                    // PbxType "Xyz" becomes type Com.Objsys.Csta.Devices.Xyz, constructed with the
                    // session as its only argument. The name match is case-sensitive (ignoreCase
                    // is false), unlike the UnifyOpenscapeX5 test, and Assembly.CreateInstance
                    // returns null for an unknown type, so the association call below then throws
                    // and is logged.
                    Assembly csta = Assembly.Load("CSTABERPhase3");
                    _worker = (GenericCSTAp3)csta.CreateInstance("Com.Objsys.Csta.Devices." + HandlerSettings.PbxType, false,
                                                                 BindingFlags.CreateInstance, null, new object[] { _session },
                                                                 null, null);
                    // These types always associate without credentials, even when ACSE settings
                    // are configured.
                    var cstaResponse = _worker.MakeACSEAssociation();
                    if (cstaResponse.StatusCode < 0)
                    {
                        throw new Exception("Unable to associate to PBX:  " + cstaResponse.StatusMessage);
                    }
                }

                // Set only after a successful association, so PBX events, connection loss and
                // session exceptions are handled only once the worker is ready.
                _session.ClientCallback       = HandleAsyncData;
                _session.ConnectionLostCallback = HandleConnectionLost;
                _session.ExceptionCallback    = HandleExceptionCallback;
                _session.MaxReceiveTimeout    = 15000;
            }
            catch (LicenseException lex)
            {
                // A license error is logged with the configured folder and the RLM_LICENSE value
                // and does not end the process.
                _logger.Error("License exception thrown by csta, configured license folder: " + HandlerSettings.LicenseFolder +
                              ", configured environment variable RLM_LICENSE: " + Environment.GetEnvironmentVariable("RLM_LICENSE") +
                              ", Error could be due to license slot not available");
                _logger.Error(lex);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                _logger.Error(ex);
                // _session is checked for null because the socket error may come from the
                // PBXSession constructor before the field is assigned.
                _logger.Error("PBX session connected: " + (_session != null && _session.Connected) + ", Exiting application");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Each file directly in HandlerSettings.LicenseFolder is copied, overwriting, into the
        /// application base directory. The extension tests run on the whole path returned by
        /// Directory.GetFiles, folder part included: a path containing ".lic" sets RLM_LICENSE,
        /// otherwise one containing ".txt" sets OSLICDIR, in both cases to the configured folder
        /// rather than the copy, for process, machine and user scopes. An empty, missing or
        /// file-less folder is only logged, and Init continues.
        /// </summary>
        private void SetLicenseFolder()
        {
            if (string.IsNullOrEmpty(HandlerSettings.LicenseFolder) == false && Directory.Exists(HandlerSettings.LicenseFolder) &&
                Directory.GetFiles(HandlerSettings.LicenseFolder).Length != 0)
            {
                foreach (var licenseFileName in Directory.GetFiles(HandlerSettings.LicenseFolder))
                {
                    var licenseFile     = Path.GetFileName(licenseFileName);
                    // Only the file name is kept, so copies land flat in the base directory;
                    // Directory.GetFiles without options does not read subfolders.
                    var licenseFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, licenseFile);
                    File.Copy(licenseFileName, licenseFilePath, true);
                    if (licenseFileName.Contains(".lic", StringComparison.OrdinalIgnoreCase))
                    {
                        Environment.SetEnvironmentVariable("RLM_LICENSE", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.Process);
                        // Writing the machine scope needs administrative rights; a refusal throws
                        // out of this method into Init's catch, before the session is created.
                        Environment.SetEnvironmentVariable("RLM_LICENSE", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.Machine);
                        Environment.SetEnvironmentVariable("RLM_LICENSE", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.User);
                    }
                    else if (licenseFileName.Contains(".txt", StringComparison.OrdinalIgnoreCase))
                    {
                        Environment.SetEnvironmentVariable("OSLICDIR", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.Process);
                        Environment.SetEnvironmentVariable("OSLICDIR", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.Machine);
                        Environment.SetEnvironmentVariable("OSLICDIR", HandlerSettings.LicenseFolder, EnvironmentVariableTarget.User);
                    }
                }
            }
            else
            {
                _logger.Error("License file not found under configured license folder");
            }
        }

        /// <summary>
        /// Runs on the session's ConnectionLostCallback; it logs every client out through Manager
        /// but neither reconnects nor exits.
        /// </summary>
        private void HandleConnectionLost(PBXSession sessionObject)
        {
            try
            {
                _logger.Error("Connection lost");
                Manager.LogoutAllClients();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs on the session's ExceptionCallback. It tries to release the ACSE association while
        /// the session is still connected, and the finally block ends the process in every case,
        /// even when logging or the release throws.
        /// </summary>
        private void HandleExceptionCallback(PBXSession sessionObject, ApplicationException exception)
        {
            try
            {
                _logger.Error("Received exception callback");
                if (sessionObject != null && exception != null)
                {
                    _logger.Error("Exception callback, PBX session connected: " + sessionObject.Connected + ", exception: " + exception.Message +
                                  ", " + exception.StackTrace);
                }

                // For the UnifyOpenscapeX5 type the Worker getter itself exits when that worker is
                // null.
                if (_session != null && _session.Connected && Worker != null)
                {
                    Worker.ReleaseACSEAssociation();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                _logger.Error("Exiting application");
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Clears the current connection as stored, without ToLocalConnection, so the request
        /// carries whatever device the reference already holds; the body matches
        /// TerminateCall(string).
        /// </summary>
        public override void RejectIncomingCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("RejectIncomingCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    TerminateCall(currentCall.CurrentCallReference);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// waitReponse is not read; the current call is retrieved through its local connection and
        /// the reply decoded as RetrieveCallResult.
        /// </summary>
        public override void ResumeCall(string sessionId, bool waitReponse = false)
        {
            try
            {
                _logger.DebugFormat("ResumeCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    var cstaResponse = Worker.RetrieveCall(ToLocalConnection(currentCall.CurrentCallReference, sessionId));
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new RetrieveCallResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Delegates to TerminateCall(object) with the stored reference unchanged.
        /// </summary>
        public override void TerminateCall(string sessionId)
        {
            try
            {
                _logger.DebugFormat("TerminateCall: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    TerminateCall(currentCall.CurrentCallReference);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends ClearConnection for any object; a value that is not a ConnectionID is passed on as
        /// null by the as cast. PBX errors and exceptions show only in the log.
        /// </summary>
        public void TerminateCall(object connectionId)
        {
            try
            {
                _logger.DebugFormat("TerminateCall (connection)");
                var cstaResponse = Worker.ClearConnection(connectionId as ConnectionID);
                DecodeResponseResult(cstaResponse.ResponseFromPBX, new ClearConnectionResult());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Starts a warm transfer by placing a consultation call from the current call's local
        /// connection to the normalised number; WarmTransferEnd and CancelCall later act on the
        /// secondary call reference.
        /// </summary>
        public override void WarmTransfer(string sessionId, string number)
        {
            try
            {
                number = ParseExternalNumber(number);
                _logger.DebugFormat("WarmTransfer: {0}, {1}", sessionId, number);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null)
                {
                    var cstaResponse = Worker.ConsultationCall(ToLocalConnection(currentCall.CurrentCallReference, sessionId), number);
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new ConsultationCallResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Completes a warm transfer and needs both references; the secondary connection is passed
        /// as the first TransferCall argument and the current one as the second, each rewritten to
        /// the local device.
        /// </summary>
        public override void WarmTransferEnd(string sessionId)
        {
            try
            {
                _logger.DebugFormat("WarmTransferEnd: {0}", sessionId);
                var currentCall = CallManager.GetCallReferenceFromSession(sessionId);
                if (currentCall != null && currentCall.CurrentCallReference != null && currentCall.SecondaryCallReference != null)
                {
                    var cstaResponse = Worker.TransferCall(ToLocalConnection(currentCall.SecondaryCallReference, sessionId),
                                                           ToLocalConnection(currentCall.CurrentCallReference, sessionId));
                    DecodeResponseResult(cstaResponse.ResponseFromPBX, new TransferCallResult());
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Extensions listed in HandlerSettings.AgentList are toggled by dialing a configured
        /// number from the extension, AgentBusyNumber for Busy and AgentAvailableNumber for any
        /// other value, without reading the reply; other extensions set or clear Do Not Disturb.
        /// Returns true whenever the session has a monitored extension and nothing throws, since
        /// DecodeResponseResult swallows PBX errors; false only when the extension is missing or a
        /// call throws.
        /// </summary>
        public override bool UpdatePhoneStatus(string sessionId, PhoneStatusEnum phoneStatusEnum)
        {
            _logger.Debug(">>UpdatePhoneStatus");
            bool result = false;
            try
            {
                var ext = CallManager.GetMonitoredExtensionFromSession(sessionId);
                if (ext != null)
                {
                    //tryout for agent toggel busy/free
                    if (HandlerSettings.AgentList.Contains(ext.Id))
                    {
                        _logger.DebugFormat("MakeBusyAvailable:{0}", phoneStatusEnum.ToString());
                        if (phoneStatusEnum == PhoneStatusEnum.Busy)
                        {
                            Worker.MakeCall(ext.Id, HandlerSettings.AgentBusyNumber);
                        }
                        else
                        {
                            Worker.MakeCall(ext.Id, HandlerSettings.AgentAvailableNumber);
                        }
                    }
                    else
                    {
                        _logger.DebugFormat("DoNotDisturb:{0}", phoneStatusEnum.ToString());
                        CSTAResponseInfo cstaResponse;
                        if (phoneStatusEnum == PhoneStatusEnum.Busy)
                        {
                            cstaResponse = Worker.SetDoNotDisturb(ext.Id);
                        }
                        else
                        {
                            cstaResponse = Worker.ClearDoNotDisturb(ext.Id);
                        }

                        // Replies to both the set and the clear request are decoded as
                        // SetDoNotDisturbResult.
                        DecodeResponseResult(cstaResponse.ResponseFromPBX, new SetDoNotDisturbResult());
                    }

                    result = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("<<UpdatePhoneStatus");
            return result;
        }

        /// <summary>
        /// Returns the callID text of a ConnectionID holding the both choice, or an empty string
        /// for null or non-ConnectionID input. The cast to ConnectionID_both is outside any try, so
        /// a connection holding another choice throws to the caller.
        /// </summary>
        public override string GetCallIdFromConnectionId(object connectionId)
        {
            var connectionString = string.Empty;
            if (connectionId != null)
            {
                var conn = connectionId as ConnectionID;
                if (conn != null)
                {
                    ConnectionID_both connection = (ConnectionID_both)conn.GetElement();
                    connectionString = connection.callID.ToString();
                }
            }

            return connectionString;
        }

        /// <summary>
        /// Dispatches one call control event to Manager. Each case reads the extension from the
        /// event's own device field (answering, retrieving, alerting, holding, releasing,
        /// transferring, originating, initiating or calling device), skips the event when
        /// IsDuplicateEvent reports a repeat, then calls the matching Manager method. Event types
        /// without a case are ignored after logging.
        /// </summary>
        private void HandleIncomingCstaEvent(cerd_EventSpecificInfo esi)
        {
            try
            {
                lock (_lockObject) //Need to lock here, else CallManager's call information could become unreliable
                {
                    // Each case uses an as cast on the inner element; a mismatch gives null, the
                    // next field access throws, and the outer catch logs it after the lock is
                    // released.
                    cerd_CallControlEvents cstaMessage = (cerd_CallControlEvents)esi.GetElement();
                    _logger.DebugFormat("Received event {0}", cstaMessage.ChoiceID);
                    switch (cstaMessage.ChoiceID)
                    {
                        case cerd_CallControlEvents.choice_Enum.established:
                            EstablishedEvent estEvent = cstaMessage.GetElement() as EstablishedEvent;
                            var              ext      = NumberFromDeviceID(estEvent.answeringDevice);
                            if (IsDuplicateEvent(ext, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received EstablishedEvent for {0}, cause {1}", ext, estEvent.cause);
                                Manager.ProcessCallEstablished(NumberFromDeviceID(estEvent.callingDevice), ext, estEvent.establishedConnection);
                                // Established and ConnectionCleared are the only events that also
                                // push a busy or free phone state.
                                SendPhoneState_Busy(ext);
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.retrieved:
                            RetrievedEvent retEvent = cstaMessage.GetElement() as RetrievedEvent;
                            var            extr     = NumberFromDeviceID(retEvent.retrievingDevice);
                            if (IsDuplicateEvent(extr, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received RetrievedEvent for {0}, cause {1}", extr, retEvent.cause);
                                Manager.ProcessCallRetrieved(extr, retEvent.retrievedConnection);
                            }

                            break;
                        case cerd_CallControlEvents.choice_Enum.delivered:
                            DeliveredEvent delEvent = cstaMessage.GetElement() as DeliveredEvent;
                            // Delivered events with cause recallBusy are dropped before the
                            // duplicate check, so they leave _dicLastReceivedEvent unchanged.
                            if (delEvent.cause != EventCause.recallBusy())
                            {
                                var extd = NumberFromDeviceID(delEvent.alertingDevice);
                                if (IsDuplicateEvent(extd, cstaMessage.ChoiceID) == false)
                                {
                                    _logger.DebugFormat("Received DeliveredEvent for {0}, cause {1}", extd, delEvent.cause);
                                    Manager.ProcessNewCall(NumberFromDeviceID(delEvent.callingDevice), extd, delEvent.connection);
                                }
                            }

                            break;
                        case cerd_CallControlEvents.choice_Enum.held:
                            HeldEvent hntEvent = cstaMessage.GetElement() as HeldEvent;
                            var       exth     = NumberFromDeviceID(hntEvent.holdingDevice);
                            // Held events with cause consultation, such as those from a
                            // consultation call, are dropped the same way and never reach
                            // Manager.ProcessCallHeld.
                            if (hntEvent.cause != EventCause.consultation())
                            {
                                if (IsDuplicateEvent(exth, cstaMessage.ChoiceID) == false)
                                {
                                    _logger.DebugFormat("Received HeldEvent for {0}, cause {1}", exth, hntEvent.cause);
                                    Manager.ProcessCallHeld(exth, hntEvent.heldConnection);
                                }
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.connectionCleared:
                            ConnectionClearedEvent cncEvent = cstaMessage.GetElement() as ConnectionClearedEvent;
                            var                    exthu    = NumberFromDeviceID(cncEvent.releasingDevice);
                            if (IsDuplicateEvent(exthu, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received ConnectionClearedEvent for {0}, cause {1}", exthu, cncEvent.cause);
                                Manager.ProcessCallHangup(exthu, cncEvent.droppedConnection);
                                SendPhoneState_Free(exthu);
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.transferred:
                            TransferredEvent traEvent = cstaMessage.GetElement() as TransferredEvent;
                            var              traExt   = NumberFromDeviceID(traEvent.transferringDevice);
                            if (IsDuplicateEvent(traExt, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received TransferredEvent for {0}, cause {1}", traExt, traEvent.cause);
                                Manager.ProcessCallTransfer(traExt);
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.originated:
                            var      coeEvent       = cstaMessage.GetElement() as OriginatedEvent;
                            var      sourceExt      = NumberFromDeviceID(coeEvent.originatingDevice);
                            var      destNoOrExt    = NumberFromDeviceID(coeEvent.calledDevice);
                            if (IsDuplicateEvent(sourceExt, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received OriginatedEvent for {0}, cause {1}", sourceExt, coeEvent.cause);
                                // Originated passes null as the cause, while ServiceInitiated
                                // passes its cause text to the same Manager method.
                                Manager.ProcessCallDialing(sourceExt, destNoOrExt, coeEvent.originatedConnection, null);
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.serviceInitiated:
                            var      siniEvent      = cstaMessage.GetElement() as ServiceInitiatedEvent;
                            var      initiatingExt  = NumberFromDeviceID(siniEvent.initiatingDevice);
                            var      calledNoOrExt  = NumberFromDeviceID(siniEvent.calledDevice);
                            if (IsDuplicateEvent(initiatingExt, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received ServiceInitiated for {0}, cause {1}", initiatingExt, siniEvent.cause);
                                Manager.ProcessCallDialing(initiatingExt, calledNoOrExt, siniEvent.initiatedConnection, siniEvent.cause.ToString());
                            }

                            break;

                        case cerd_CallControlEvents.choice_Enum.failed:
                            FailedEvent failEvent = cstaMessage.GetElement() as FailedEvent;
                            var         failExt   = NumberFromDeviceID(failEvent.callingDevice);
                            if (IsDuplicateEvent(failExt, cstaMessage.ChoiceID) == false)
                            {
                                _logger.DebugFormat("Received FailedEvent for {0}, cause {1}", failExt, failEvent.cause);
                                Manager.ProcessCallFailed(failExt);
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Reports a repeat when the last accepted event for the number has the same type; a
        /// different type replaces the stored one and is accepted. Example for "201": established
        /// gives false and is stored, a second established gives true, connectionCleared gives
        /// false and replaces it, and a later established is accepted again. Only the type is
        /// compared, so two calls on one extension raising the same event back to back count as a
        /// repeat. Called only inside the lock in HandleIncomingCstaEvent.
        /// </summary>
        private bool IsDuplicateEvent(string number, int eventTypeId)
        {
            if (_dicLastReceivedEvent.ContainsKey(number))
            {
                if (_dicLastReceivedEvent[number] == eventTypeId)
                {
                    return true;
                }

                _dicLastReceivedEvent[number] = eventTypeId;
            }
            else
            {
                _dicLastReceivedEvent.Add(number, eventTypeId);
            }

            return false;
        }

        /// <summary>
        /// Pushes Busy for the extension only when the availability component or phone status
        /// monitoring is enabled.
        /// </summary>
        private void SendPhoneState_Busy(string extension)
        {
            _logger.Debug(">>SendPhoneState_Busy");
            if (HandlerSettings.IsAvailabilityComponentEnabled || HandlerSettings.EnablePhoneStatusMonitoring)
            {
                _logger.Debug("availability csta is enabled, & extension is " + extension);
                PhoneStatusHelper.UpdatePhoneStatus(extension, FreeBusyStatus.Busy);
            }

            _logger.Debug("<<SendPhoneState_Busy");
        }

        /// <summary>
        /// Pushes Free under the same settings test as SendPhoneState_Busy.
        /// </summary>
        private void SendPhoneState_Free(string extension)
        {
            _logger.Debug(">>SendPhoneState_Free");
            if (HandlerSettings.IsAvailabilityComponentEnabled || HandlerSettings.EnablePhoneStatusMonitoring)
            {
                _logger.Debug("availability csta is enabled, & extension is " + extension);
                PhoneStatusHelper.UpdatePhoneStatus(extension, FreeBusyStatus.Free);
            }

            _logger.Debug("<<SendPhoneState_Free");
        }

        /// <summary>
        /// Runs on the session's ClientCallback with raw BER bytes. The outer ROSE PDU is decoded;
        /// only an invoke whose opcode is the local value 21 has its argument decoded as
        /// cerd_CSTAEventReportArgument, and only call control events from it reach
        /// HandleIncomingCstaEvent. Other PDU kinds, opcodes and event groups are dropped without
        /// logging; decode errors are logged.
        /// </summary>
        private void HandleAsyncData(PBXSession sessionObject, byte[] asyncData)
        {
            try
            {
                Asn1BerDecodeBuffer     decBuffer;
                CSTA_ROSE_PDU           decPdu           = new CSTA_ROSE_PDU();
                CSTA_ROSE_PDU_invoke    argumentsToEvent = null;
                Code                    cstaEvent        = null;
                cerd_CSTAEventReportArgument eventArguments   = null;
                cerd_EventSpecificInfo       cstaMessage      = null;

                decBuffer = new Asn1BerDecodeBuffer(asyncData);
                decPdu.Decode(decBuffer);
                if (decPdu.ChoiceID == CSTA_ROSE_PDU.choice_Enum.invoke)
                {
                    argumentsToEvent = decPdu.GetElement() as CSTA_ROSE_PDU_invoke;
                    cstaEvent        = argumentsToEvent.opcode;
                    if (cstaEvent.ChoiceID == Code.choice_Enum.localValue &&
                        ((Asn1Integer)cstaEvent.GetElement()).mValue == 21)
                    {
                        // The invoke argument arrives as bytes in argument.mValue, so it needs its
                        // own decode buffer.
                        decBuffer      = new Asn1BerDecodeBuffer(argumentsToEvent.argument.mValue);
                        eventArguments = new cerd_CSTAEventReportArgument();
                        eventArguments.Decode(decBuffer);
                        cstaMessage = eventArguments.eventSpecificInfo;
                        if (cstaMessage.ChoiceID == cerd_EventSpecificInfo.choice_Enum.callControlEvents)
                        {
                            HandleIncomingCstaEvent(cstaMessage);
                        }
                    }
                }
            }
            catch (LicenseException lex)
            {
                _logger.Error("License exception thrown by csta, configured license folder: " + HandlerSettings.LicenseFolder +
                              ", configured environment variable RLM_LICENSE: " + Environment.GetEnvironmentVariable("RLM_LICENSE") +
                              ", Error could be due to license slot not available");
                _logger.Error(lex);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        ///     This method handles decoding the response that comes from the PBX. This method decodes both ReturnResult and
        ///     ReturnError
        /// </summary>
        /// <param name="responseFromPBX">
        ///     The result from the method called by the worker class in the form of a byte array.
        /// </param>
        /// <returns>
        ///     An Asn1Type object having the decoded result information
        /// </returns>
        private Asn1Type DecodeResponseResult(byte[] responseFromPBX, Asn1Type returnObject)
        {
            try
            {
                // Failures never reach the caller: a ReturnResult whose inner bytes fail to decode
                // prints to the console and gives null, a ReturnError is thrown and caught just
                // below so it is logged and gives null, and anything else, including a null from
                // DecodeResponse, is logged and gives null. On success returnObject itself is
                // filled and returned, so callers pass a fresh instance of the expected result
                // type.
                var csta = DecodeResponse(responseFromPBX);
                if (csta is ReturnResult highType)
                {
                    Asn1BerDecodeBuffer decodeBuffer =
                        new Asn1BerDecodeBuffer(highType.result.result.mValue);
                    try
                    {
                        // Decode the contents of the response.
                        returnObject.Decode(decodeBuffer);
                        return returnObject;
                    }
                    catch (Asn1Exception decodeException)
                    {
                        Console.WriteLine("Error decoding result:  " + decodeException.Message);
                    }
                }
                else if (csta is ReturnError returnError)
                {
                    throw new Exception("Return error code received: " + returnError.errcode);
                }
                else
                {
                    _logger.Error("Response received is not either type of ReturnResult or type of ReturnError");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        ///     Decodes the high-level ROSE response from the PBX.
        /// </summary>
        /// <param name="response">A buffer containing the response data.</param>
        private Asn1Type DecodeResponse(byte[] response)
        {
            // Returns the chosen element of the outer PDU, such as a ReturnResult or ReturnError
            // for a reply, or null when the envelope fails to decode; an Asn1Exception goes to the
            // console, other exceptions to the log.
            try
            {
                // Decode the evelope, which helps us determine what kind of response was sent back.
                CSTA_ROSE_PDU decPdu = new CSTA_ROSE_PDU();
                var           decBuff = new Asn1BerDecodeBuffer(response);
                try
                {
                    decPdu.Decode(decBuff);
                }
                catch (Asn1Exception a1)
                {
                    Console.WriteLine("Error decoding ROSE header:  " + a1.Message);
                    return null;
                }

                return decPdu.GetElement();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        ///     The method returns the extension number from the deviceID
        /// </summary>
        /// <param name="deviceID">The deviceId which is eithe DeviceID or CallingDeviceID or SubjectDeviceID</param>
        /// <returns>The extension number string</returns>
        private string NumberFromDeviceID(object deviceID)
        {
            // Accepts a DeviceID directly or unwraps a CallingDeviceID or SubjectDeviceID; any
            // other type, a wrapper holding something other than a DeviceID, or an error gives an
            // empty string. The returned text is the ToString of the deviceIdentifier's element,
            // and HandleIncomingCstaEvent uses it both as the IsDuplicateEvent key and as the
            // extension passed to Manager.
            try
            {
                DeviceID did = null;
                if (deviceID is DeviceID)
                {
                    did = deviceID as DeviceID;
                }
                else if (deviceID is CallingDeviceID)
                {
                    did = ((CallingDeviceID)deviceID).GetElement() as DeviceID;
                }
                else if (deviceID is SubjectDeviceID)
                {
                    did = ((SubjectDeviceID)deviceID).GetElement() as DeviceID;
                }

                if (did != null)
                {
                    return (((DeviceID_deviceIdentifier)did.deviceIdentifier).GetElement()).ToString();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return string.Empty;
        }

        /// <summary>
        ///     The method to format the external number from the input number. The prepended zeros (0) will depend on the
        ///     positions and values of input string length and plus sign (+) respectively.
        /// </summary>
        /// <returns>
        ///     Formatted output number.
        /// </returns>
        private string ParseExternalNumber(string number)
        {
            // Spaces and hyphens are stripped before the length test, and only results of 10 or
            // more characters, plus sign included, change: a leading "+" becomes "000", anything
            // else gets one "0" in front. Examples: "+12 3456 7890" becomes "+1234567890" (11
            // characters) and then "0001234567890"; "012-345-6789" becomes "0123456789" and then
            // "00123456789"; "+12345678" has 9 characters and is returned unchanged. A null number
            // throws, and each caller here catches it.
            number = number.Replace(" ", "");
            number = number.Replace("-", "");
            if (number.Length >= 10)
            {
                if (number.StartsWith("+", StringComparison.OrdinalIgnoreCase))
                {
                    number = "000" + number.Substring(1);
                }
                else
                {
                    number = "0" + number;
                }
            }

            return number;
        }
    }
}
