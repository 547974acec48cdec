namespace Dorneno.Kcs.Core.Global
{
    public enum FreeBusyStatus
    {
        /// <summary>
        /// None is -1, which puts Busy at 0, the default value; later members follow in order.
        /// </summary>
        None = -1,
        Busy,
        Free,
        NoDataFound,
        /// <summary>
        /// Trailing comments give the matching presence states in the source systems; keep this
        /// order, since the values are implicit.
        /// </summary>
        Tentative, //Outlook - Away
        DoNotDisturb, //Do not Disturb
        BeRightBack, //BRB
        Away, //OofUnavailable - Lunch, WC
        Offline, //After end of duty OofOffline - not online
        Sick, //OofSick
        WorkVisit, //Work Visit
        Inactive, //Inactive
        Training, // Training
        OutOfOffice, //OofBussinessTrip - OOO
        WorkingElsewhere, //WorkingElsewhere
        DoNotStartSession, //DoNotStartSession aan session stoppen
        /// <summary>
        /// AuxCode is last; new states should be added after it to keep existing values.
        /// </summary>
        AuxCode,
        NonAvailableApposition,
        PersonalAppointment,
        AwayFromWork,
        BusyIdle,
        Available = Free,
        OOF = OutOfOffice
    }
}
