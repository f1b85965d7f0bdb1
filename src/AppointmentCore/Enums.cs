namespace AppointmentCore
{
    /// <summary>
    /// Kind of an AppointmentSchedule, cast from its ScheduleType byte.
    /// </summary>
    public enum eScheduleType
    {
        Working = 0,
        Absent = 1,
        Appointment = 2
    }

    /// <summary>
    /// Kind of an Appointment, cast from its ApptCategory byte.
    /// </summary>
    public enum eAppCategory
    {
        Appointment = 0,
        Note = 1,
        RecurrenceTemplate = 2
    }
}
