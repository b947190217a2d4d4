using System;

namespace ra.ce.common
{
    public static class CommonUtil
    {
        //Last day of the month of the given date
        public static DateTime GetLastDay(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }
    }
}
