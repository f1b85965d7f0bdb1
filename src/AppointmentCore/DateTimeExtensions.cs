using System;

namespace AppointmentCore
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Minute of the day, e.g. 09:30 gives 570. With endOfDay, midnight is the end of the day
        /// before and gives 1440 instead of 0.
        /// </summary>
        public static int ToMinuteInDay(this DateTime time, bool endOfDay = false)
        {
            int minute = time.Hour * 60 + time.Minute;
            if (endOfDay && minute == 0)
                return 24 * 60;
            return minute;
        }
    }
}
