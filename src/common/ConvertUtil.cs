/*
 * Turns loosely typed field values into numbers and dates. A null, DBNull or blank value gives 0
 * as a number, while dates go straight to Convert.
 */
using System;

namespace ra.ce.common
{
    public static class ConvertUtil
    {
        //null, DBNull or blank give 0
        public static double ConvertObjToDouble(object value)
        {
            if (value == null || value is DBNull || value.ToString().Trim() == "")
                return 0;
            return Convert.ToDouble(value);
        }

        public static DateTime ConvertObjToDateTime(object value)
        {
            return Convert.ToDateTime(value);
        }
    }
}
