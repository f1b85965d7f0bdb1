using System;

namespace AppointmentCore
{
    /// <summary>
    /// A span of time on the appointment book.
    /// </summary>
    public interface ITimeSlot
    {
        DateTime Start { get; }
        DateTime End { get; }
        bool Contain(ITimeSlot slot);
        bool Intersect(ITimeSlot slot);
    }

    /// <summary>
    /// An item placed in an owner's column of the appointment book.
    /// </summary>
    public interface IAppointment : ITimeSlot
    {
        Guid AppointmentGUID { get; }
    }

    public interface IAppointmentEx
    {
    }

    public interface IAppointmentType
    {
    }

    /// <summary>
    /// A column of the appointment book (a doctor), handed in by the calling program. It holds the
    /// appointments placed in it and knows its slot length and working hours for a day.
    /// </summary>
    public interface IOwner
    {
        string OwnerName { get; }
        Guid OwnerGUID { get; }
        int AppointmentDuration(DateTime date);
        DateTime GetWorkStart(DateTime date);
        DateTime GetWorkEnd(DateTime date);
        void InsertApp(IAppointment app);
        void RemoveApp(IAppointment app);
        void OnApptCategoryChanged(IAppointment app);
    }

    public interface ISchedule
    {
    }

    public interface ILocation : ISchedule
    {
    }

    public interface IRecurrence
    {
    }
}
