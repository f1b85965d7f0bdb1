/*
 * Gives static lookup of appointment status rows by ID or by name. The rows come from the Core
 * database through LoadAppointmentStatus, which fills one shared static list. The
 * AppointmentStatuses property and each lookup method call LoadAppointmentStatus first, so every
 * call queries the database again and replaces the shared list before searching it. The byte
 * constants name status IDs for code that compares statuses directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Talmevik.Core.Dal.Controllers
{
    public class AppointmentStatusManagement
    {
        // list status must sync with data
        public const Byte ApptStatusSystem_None = 0;
        public const Byte ApptStatusSystem_Arrived = 1;
        public const Byte ApptStatusSystem_Left = 2;
        public const Byte ApptStatusSystem_Missing = 3;
        public const Byte ApptStatusSystem_Billed = 4;

        /// <summary>
        /// Shared by all callers. It stays null until a load succeeds and keeps its old contents
        /// when a later load throws.
        /// </summary>
        private static IList<AppointmentStatus> _appointmentStatuses;

        public static IList<AppointmentStatus> AppointmentStatuses
        {
            get
            {
                LoadAppointmentStatus();

                return _appointmentStatuses;
            }
        }

        private static void LoadAppointmentStatus(bool bRefresh = false)
        {
            // Any exception, such as a failed connection, is swallowed. Callers then see the
            // previous list, or null after a first failed load, instead of an error.
            try
            {
                using (var context = new CoreEntities(EFCoreConnectionHelper.Instance.CoreConnectionString))
                {
                    _appointmentStatuses = context.AppointmentStatuss.ToList();
                }
            }
            catch(Exception)
            {
            }
        }

        public static AppointmentStatus GetAppointmentStatusById(byte id)
        {
            LoadAppointmentStatus();

            // A null or empty list returns null without searching.
            if(_appointmentStatuses != null && _appointmentStatuses.Any())
            {
                return _appointmentStatuses.FirstOrDefault(x => x.ID == id);
            }

            return null;
        }

        public static string GetAppointmentStatusNameById(byte id)
        {
            LoadAppointmentStatus();

            if (_appointmentStatuses != null && _appointmentStatuses.Any())
            {
                var appointmentStatus  = _appointmentStatuses.FirstOrDefault(x => x.ID == id);
                
                if(appointmentStatus != null)
                    return appointmentStatus.Name;
            }

            // An unknown ID, or a list that never loaded, gives an empty string rather than null.
            return string.Empty;
        }

        public static AppointmentStatus GetAppointmentStatusByName(string name)
        {
            LoadAppointmentStatus();

            if (_appointmentStatuses != null && _appointmentStatuses.Any())
            {
                // Case is ignored, so "abc" matches "ABC". If two names differ only by case, the
                // first one in the list wins.
                return _appointmentStatuses.FirstOrDefault(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            }

            return null;
        }
    }
}
