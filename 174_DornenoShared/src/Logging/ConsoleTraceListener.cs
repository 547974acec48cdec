/*
 * Writes each trace event to the console as one coloured line: an optional source prefix, a green
 * or red marker for start and stop events, the message, and a type suffix. Colours are picked from
 * the event type and afterwards restored to the colours the console had when the class was first
 * initialized, held in two static fields.
 */
using System;
using System.Diagnostics;

namespace Dorneno.Shared.Logging
{
    /// <summary>
    /// Représente un enregistreur de trace de message à destination de la sortie standard.
    /// </summary>
    public class ConsoleTraceListener : TraceListenerBase
    {
        /// <summary>
        /// Captured once when the type is initialized; ResetColor returns to these, so colour
        /// changes other code makes later are overwritten after each trace.
        /// </summary>
        private static readonly ConsoleColor _origTextColor = Console.ForegroundColor;
        private static readonly ConsoleColor _origBackColor = Console.BackgroundColor;

        public ConsoleTraceListener() : base("Console") { }

        public ConsoleTraceListener(string name) : base(name) { }

        protected override void TraceInternal(TraceEventData e, string message)
        {
            // Colours the source prefix; a null type leaves the current colours unchanged.
            SetColor(e.Type);
            
            if (e.Source != null)
                Console.Write("{0}: ", e.Source);

            switch (e.Type)
            {
                case TraceEventType.Start:
                    SetColor(ConsoleColor.Green);
                    Console.Write("> ");
                    break;
                case TraceEventType.Stop:
                    SetColor(ConsoleColor.Red);
                    Console.Write("■ ");
                    break;
            }

            // Reapplied because the Start and Stop markers replaced the event colour.
            SetColor(e.Type);
            Console.Write(message);

            switch (e.Type)
            {
                // Start and Stop already showed their marker, so they get no suffix; Transfer
                // prints a fixed label and other types print their enum name, e.g. " (Warning)".
                case null:
                case TraceEventType.Start:
                case TraceEventType.Stop:
                    break;
                case TraceEventType.Transfer:
                    Console.Write(" (Trace)");
                    break;
                default:
                    Console.Write(" ({0})", e.Type);
                    break;
            }

            Console.WriteLine();
            // Restores the startup colours so the next console output is not tinted.
            ResetColor();
        }

        private void SetColor(ConsoleColor textColor)
        {
            SetColor(textColor, _origBackColor);
        }

        private void SetColor(ConsoleColor textColor, ConsoleColor backColor)
        {
            Console.ForegroundColor = textColor;
            Console.BackgroundColor = backColor;
        }

        private void SetColor(TraceEventType? eventType)
        {
            if (eventType == null)
                return;

            switch (eventType.Value)
            {
                case TraceEventType.Critical:
                    SetColor(ConsoleColor.White, ConsoleColor.Red);
                    break;
                case TraceEventType.Error:
                    SetColor(ConsoleColor.Red);
                    break;
                case TraceEventType.Warning:
                    SetColor(ConsoleColor.Yellow);
                    break;
                case TraceEventType.Information:
                    // Information keeps whatever colours are currently set.
                    break;
                case TraceEventType.Verbose:
                    SetColor(ConsoleColor.DarkCyan);
                    break;
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    SetColor(ConsoleColor.DarkGray);
                    break;
            }
        }

        private void ResetColor()
        {
            Console.ForegroundColor = _origTextColor;
            Console.BackgroundColor = _origBackColor;
        }
    }
}
