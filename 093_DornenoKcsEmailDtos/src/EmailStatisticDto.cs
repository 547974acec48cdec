/*
 * Holds per-mailbox counts of opened, parked and handled emails; durations and averages are kept
 * as preformatted strings.
 */
namespace Dorneno.Kcs.Email.Dtos {
    public class EmailStatisticDto
    {
        public string Mailbox;

        public int Opened;

        public int Parked;

        public string LongestInParked;

        public int Handled;

        public string AverageHandled;

        public string HandledWithinTime;

        public string AverageHandlingTime;
    }
}
