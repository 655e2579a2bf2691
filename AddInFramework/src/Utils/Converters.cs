using System;
using System.Globalization;
using System.Net;

namespace AddInFramework.Utils
{
    /// <summary>
    /// Conversions of server values, all in the invariant culture. DBNull and null give 0 (false).
    /// Dates are read with DateTime.Parse and CultureInfo.InvariantCulture; servers write them as
    /// "yyyy-MM-ddTHH:mm:ss" (ISO 8601), e.g. "2009-08-20T14:30:00".
    /// </summary>
    public static class Converters
    {
        public static string HtmlEncode(string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        public static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull)
                return 0;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static int ToInt(object value)
        {
            return (int)ToDecimal(value);
        }

        public static bool ToBool(object value)
        {
            if (value == null || value is DBNull)
                return false;
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(string value)
        {
            return ToDateIndependent(value);
        }

        public static DateTime ToDateIndependent(string value)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
