// Stand-in for the CSTA phase 3 types of the ASN.1/CSTA library, which is not served here: devices,
// connections, results and call-control event reports as the PBX stand-in link carries them (see
// Devices.cs); a PDU is one tab-separated line.
using System;
using System.Collections.Generic;
using Com.Objsys.Asn1.Runtime;

namespace Com.Objsys.Csta.Phase3
{
    public class NumberDigits : Asn1Type
    {
        public string mValue;

        public NumberDigits(string value)
        {
            mValue = value;
        }

        public override string ToString() => mValue;
    }

    public class DeviceID_deviceIdentifier : Asn1Choice
    {
        public const int dialingNumber = 1;

        public void Set_dialingNumber(NumberDigits value) => SetElement(dialingNumber, value);
    }

    public class DeviceID : Asn1Type
    {
        public DeviceID_deviceIdentifier deviceIdentifier;

        public DeviceID()
        {
        }

        public DeviceID(DeviceID_deviceIdentifier identifier)
        {
            deviceIdentifier = identifier;
        }

        internal static DeviceID Of(string number)
        {
            var identifier = new DeviceID_deviceIdentifier();
            identifier.Set_dialingNumber(new NumberDigits(number ?? ""));
            return new DeviceID(identifier);
        }

        internal string Number => deviceIdentifier?.GetElement()?.ToString() ?? "";
    }

    public class CallingDeviceID : Asn1Choice
    {
        public const int deviceIdentifier = 1;

        public CallingDeviceID(DeviceID device)
        {
            SetElement(deviceIdentifier, device);
        }
    }

    public class SubjectDeviceID : Asn1Choice
    {
        public const int deviceIdentifier = 1;

        public SubjectDeviceID(DeviceID device)
        {
            SetElement(deviceIdentifier, device);
        }
    }

    public class LocalDeviceID : Asn1Choice
    {
        public const int staticID = 1;

        public void Set_staticID(DeviceID device) => SetElement(staticID, device);

        internal string Number => (GetElement() as DeviceID)?.Number ?? "";
    }

    public class CallID : Asn1Type
    {
        public string mValue;

        public CallID(string value)
        {
            mValue = value;
        }

        public override string ToString() => mValue;
    }

    public class ConnectionID_both : Asn1Type
    {
        public CallID callID;
        public LocalDeviceID deviceID;
    }

    public class ConnectionID : Asn1Choice
    {
        public const int both = 3;

        public void Set_both(ConnectionID_both value) => SetElement(both, value);

        internal static ConnectionID Of(string callId, string device)
        {
            var local = new LocalDeviceID();
            local.Set_staticID(DeviceID.Of(device));
            var connection = new ConnectionID();
            connection.Set_both(new ConnectionID_both { callID = new CallID(callId ?? ""), deviceID = local });
            return connection;
        }

        /// <summary>The call id and the device, as the link carries a connection.</summary>
        internal string[] Fields
        {
            get
            {
                var value = GetElement() as ConnectionID_both;
                return new[] { value?.callID?.ToString() ?? "", value?.deviceID?.Number ?? "" };
            }
        }
    }

    public class MonitorCrossRefID : Asn1Type
    {
        public string mValue;

        public MonitorCrossRefID(string value)
        {
            mValue = value;
        }

        public override string ToString() => mValue;
    }

    public class MonitorStartResult : Asn1Type
    {
        public MonitorCrossRefID crossRefIdentifier;

        /// <summary>The result's value is the monitor's cross-reference id.</summary>
        public override void Decode(Asn1BerDecodeBuffer buffer)
        {
            if (buffer.Text.Length == 0) throw new Asn1Exception("No monitor cross-reference id");
            crossRefIdentifier = new MonitorCrossRefID(buffer.Text);
        }
    }

    public class AnswerCallResult : Asn1Type { }
    public class SingleStepTransResult : Asn1Type { }
    public class MakeCallResult : Asn1Type { }
    public class HoldCallResult : Asn1Type { }
    public class RetrieveCallResult : Asn1Type { }
    public class ClearConnectionResult : Asn1Type { }
    public class ConsultationCallResult : Asn1Type { }
    public class TransferCallResult : Asn1Type { }
    public class SetDoNotDisturbResult : Asn1Type { }

    /// <summary>An event cause; each cause is one instance, so causes compare by reference.</summary>
    public class EventCause : Asn1Type
    {
        private static readonly Dictionary<string, EventCause> _causes = new Dictionary<string, EventCause>(StringComparer.OrdinalIgnoreCase);
        private readonly string _name;

        private EventCause(string name)
        {
            _name = name;
        }

        public static EventCause recallBusy() => Of("recallBusy");

        public static EventCause consultation() => Of("consultation");

        internal static EventCause Of(string name)
        {
            lock (_causes)
            {
                EventCause cause;
                if (!_causes.TryGetValue(name ?? "", out cause))
                {
                    cause = new EventCause(name ?? "");
                    _causes.Add(cause._name, cause);
                }
                return cause;
            }
        }

        public override string ToString() => _name;
    }

    public class DeliveredEvent : Asn1Type
    {
        public ConnectionID connection;
        public SubjectDeviceID alertingDevice;
        public CallingDeviceID callingDevice;
        public EventCause cause;
    }

    public class EstablishedEvent : Asn1Type
    {
        public ConnectionID establishedConnection;
        public SubjectDeviceID answeringDevice;
        public CallingDeviceID callingDevice;
        public EventCause cause;
    }

    public class HeldEvent : Asn1Type
    {
        public ConnectionID heldConnection;
        public SubjectDeviceID holdingDevice;
        public EventCause cause;
    }

    public class RetrievedEvent : Asn1Type
    {
        public ConnectionID retrievedConnection;
        public SubjectDeviceID retrievingDevice;
        public EventCause cause;
    }

    public class ConnectionClearedEvent : Asn1Type
    {
        public ConnectionID droppedConnection;
        public SubjectDeviceID releasingDevice;
        public EventCause cause;
    }

    public class TransferredEvent : Asn1Type
    {
        public ConnectionID primaryOldCall;
        public SubjectDeviceID transferringDevice;
        public EventCause cause;
    }

    public class OriginatedEvent : Asn1Type
    {
        public ConnectionID originatedConnection;
        public SubjectDeviceID originatingDevice;
        public DeviceID calledDevice;
        public EventCause cause;
    }

    public class ServiceInitiatedEvent : Asn1Type
    {
        public ConnectionID initiatedConnection;
        public SubjectDeviceID initiatingDevice;
        public DeviceID calledDevice;
        public EventCause cause;
    }

    public class FailedEvent : Asn1Type
    {
        public ConnectionID failedConnection;
        public SubjectDeviceID callingDevice;
        public EventCause cause;
    }

    public class cerd_CallControlEvents : Asn1Choice
    {
        public static class choice_Enum
        {
            public const int connectionCleared = 4;
            public const int delivered = 6;
            public const int established = 8;
            public const int failed = 9;
            public const int held = 10;
            public const int originated = 13;
            public const int retrieved = 15;
            public const int serviceInitiated = 16;
            public const int transferred = 17;
        }

        /// <summary>
        /// An event line: "&lt;event&gt;\t&lt;callId&gt;\t&lt;device&gt;\t&lt;otherDevice&gt;\t&lt;cause&gt;". The
        /// device is the one the event is about (alerting, answering, holding, retrieving, releasing,
        /// transferring, originating, initiating or failing); the other device is the calling device of
        /// a delivered or established call and the called device of an originated or initiated one. The
        /// connection is the call id at the device.
        /// </summary>
        internal static cerd_CallControlEvents Parse(string[] f)
        {
            string Field(int i) => f.Length > i ? f[i] : "";
            var connection = ConnectionID.Of(Field(1), Field(2));
            var device = new SubjectDeviceID(DeviceID.Of(Field(2)));
            var other = DeviceID.Of(Field(3));
            var cause = EventCause.Of(Field(4));
            var events = new cerd_CallControlEvents();
            switch (f[0].ToLowerInvariant())
            {
                case "delivered":
                    events.SetElement(choice_Enum.delivered, new DeliveredEvent { connection = connection, alertingDevice = device, callingDevice = new CallingDeviceID(other), cause = cause });
                    break;
                case "established":
                    events.SetElement(choice_Enum.established, new EstablishedEvent { establishedConnection = connection, answeringDevice = device, callingDevice = new CallingDeviceID(other), cause = cause });
                    break;
                case "held":
                    events.SetElement(choice_Enum.held, new HeldEvent { heldConnection = connection, holdingDevice = device, cause = cause });
                    break;
                case "retrieved":
                    events.SetElement(choice_Enum.retrieved, new RetrievedEvent { retrievedConnection = connection, retrievingDevice = device, cause = cause });
                    break;
                case "connectioncleared":
                    events.SetElement(choice_Enum.connectionCleared, new ConnectionClearedEvent { droppedConnection = connection, releasingDevice = device, cause = cause });
                    break;
                case "transferred":
                    events.SetElement(choice_Enum.transferred, new TransferredEvent { primaryOldCall = connection, transferringDevice = device, cause = cause });
                    break;
                case "originated":
                    events.SetElement(choice_Enum.originated, new OriginatedEvent { originatedConnection = connection, originatingDevice = device, calledDevice = other, cause = cause });
                    break;
                case "serviceinitiated":
                    events.SetElement(choice_Enum.serviceInitiated, new ServiceInitiatedEvent { initiatedConnection = connection, initiatingDevice = device, calledDevice = other, cause = cause });
                    break;
                case "failed":
                    events.SetElement(choice_Enum.failed, new FailedEvent { failedConnection = connection, callingDevice = device, cause = cause });
                    break;
                default:
                    return null;
            }
            return events;
        }
    }

    public class cerd_EventSpecificInfo : Asn1Choice
    {
        public static class choice_Enum
        {
            public const int callControlEvents = 1;
        }

        internal cerd_EventSpecificInfo(cerd_CallControlEvents events)
        {
            SetElement(choice_Enum.callControlEvents, events);
        }
    }

    public class cerd_CSTAEventReportArgument : Asn1Type
    {
        public MonitorCrossRefID crossRefIdentifier;
        public cerd_EventSpecificInfo eventSpecificInfo;

        public override void Decode(Asn1BerDecodeBuffer buffer)
        {
            var events = cerd_CallControlEvents.Parse(buffer.Fields);
            if (events == null) throw new Asn1Exception("Unknown event: " + buffer.Fields[0]);
            eventSpecificInfo = new cerd_EventSpecificInfo(events);
        }
    }

    public class Code : Asn1Choice
    {
        public static class choice_Enum
        {
            public const int localValue = 1;
        }

        internal Code(long value)
        {
            SetElement(choice_Enum.localValue, new Asn1Integer(value));
        }

        public override string ToString() => GetElement()?.ToString();
    }

    public class CSTA_ROSE_PDU_invoke : Asn1Type
    {
        public Code opcode;
        public Asn1OpenType argument;
    }

    public class ReturnResult_result : Asn1Type
    {
        public Asn1OpenType result;
    }

    public class ReturnResult : Asn1Type
    {
        public ReturnResult_result result;
    }

    public class ReturnError : Asn1Type
    {
        public string errcode;
    }

    /// <summary>
    /// A line from the PBX: "Response\t&lt;invokeId&gt;\t&lt;error&gt;\t&lt;value&gt;" answers a request
    /// (a result when the error is empty); any other line is a call-control event report, an
    /// invoke of operation 21 whose argument is the line itself.
    /// </summary>
    public class CSTA_ROSE_PDU : Asn1Choice
    {
        public static class choice_Enum
        {
            public const int invoke = 1;
            public const int returnResult = 2;
            public const int returnError = 3;
        }

        public override void Decode(Asn1BerDecodeBuffer buffer)
        {
            var f = buffer.Fields;
            if (f[0].Length == 0) throw new Asn1Exception("Empty PDU");
            if (f[0] == "Response")
            {
                if (f.Length > 2 && f[2].Length > 0)
                {
                    SetElement(choice_Enum.returnError, new ReturnError { errcode = f[2] });
                }
                else
                {
                    var value = System.Text.Encoding.UTF8.GetBytes(f.Length > 3 ? f[3] : "");
                    SetElement(choice_Enum.returnResult, new ReturnResult { result = new ReturnResult_result { result = new Asn1OpenType(value) } });
                }
            }
            else
            {
                SetElement(choice_Enum.invoke, new CSTA_ROSE_PDU_invoke { opcode = new Code(21), argument = new Asn1OpenType(buffer.Data) });
            }
        }
    }
}
