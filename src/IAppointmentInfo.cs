/*
 * Read-only view of an appointment entry: Id, Name, ListOrder, AppointmentInterval, Branch and
 * OldID.
 */
using System;


namespace Talmevik.Core.Dal
{
    public interface IAppointmentInfo
    {
        int? ListOrder { get; }
        byte? AppointmentInterval { get; }
        Guid Id { get; }
        string Name { get; }
        int? OldID { get; }
        string Branch { get; }
    }
}
