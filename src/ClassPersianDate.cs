using System;
using System.Globalization;

namespace RAD
{
    /// <summary>today's date in the Persian calendar</summary>
    public class ClassPersianDate
    {
        /// <summary>today as yyyy/m/d (Persian calendar)</summary>
        public string persianCal()
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime now = DateTime.Now;
            // Parts are not zero-padded: month 7, day 3 ends in "/7/3".
            return pc.GetYear(now) + "/" + pc.GetMonth(now) + "/" + pc.GetDayOfMonth(now);
        }
    }
}
