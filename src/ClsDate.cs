/*
 * Turns the current clock into Solar Hijri date strings and labels, and rewrites ASCII digits as
 * Extended Arabic-Indic digits for display. The fields capture the Gregorian year, month and day
 * when an instance is built. Today converts those fields in place with day-of-year arithmetic, so
 * Year, Month and Day each create a fresh instance, call Today once and pick one slash-separated
 * part; MonthName builds on the zero-padded Month. GetPersianDate takes another route through
 * System.Globalization.PersianCalendar and shares PersianNumber with the money formatter.
 */
using System;
using System.Collections.Generic;
using System.Web;
namespace RAD
{
    public class ClsDate
    {
        /// <summary>
        /// These values are read once at construction, and Today overwrites years, months and days
        /// with the converted date. The day comes from UTC shifted by 3.5 hours, separately from
        /// the local year and month.
        /// </summary>
        int years = int.Parse(DateTime.Now.Year.ToString());
        int months = int.Parse(DateTime.Now.Month.ToString());
        int days = int.Parse(DateTime.Now.ToUniversalTime().AddHours(3.5).Day.ToString());

        /// <summary>
        /// During Today, a holds the Gregorian day of the year and then the offset into the Persian
        /// year; b and r are that offset's quotient and remainder by the month length.
        /// </summary>
        int a;
        int b;
        int r;
        string strDate;

        

        /// <summary>
        /// Each ASCII digit code from 48 to 57 is moved up by 1728 to 1776–1785, the Extended
        /// Arabic-Indic digits. Every other character, such as a comma or a slash, is copied
        /// unchanged, and empty text gives an empty string.
        /// </summary>
        public string PersianNumber(string text)
        {
            string result = "";
            for (int count = 0; count < text.Length; count++)
            {
                char c = Convert.ToChar(text.Substring(count, 1));
                int i = Convert.ToInt32(c);
                if (i >= 48 && i <= 57)
                {
                    result += ((char)(i + 1728)).ToString();
                }
                else
                    result += c.ToString();
            }
            return result;
        }
        /// <summary>
        /// First a becomes the Gregorian day of the year: the cumulative month lengths (31, 59, 90
        /// …) plus the day, with one added wherever that branch's leap-year test holds. Days 0 to
        /// 79 are then mapped into the end of the previous Persian year, and later days into six
        /// 31-day months followed by 30-day months.
        /// </summary>
        public string Today()
        {
            if (months == 1)
            {
                a = days;
                if (DateTime.IsLeapYear(years - 1))
                {
                    a = a + 1;

                }
            }
            else if (months == 2)
            {
                a = 31 + days;
                if (DateTime.IsLeapYear(years - 1))
                {
                    a = a + 1;

                }
            }
            else if (months == 3)
            {
                // In March, the previous year's leap day is only added before day 80. If that
                // addition makes a exactly 80, the fields are set directly to day 30 of month 12
                // and a is set to -1.
                a = 59 + days;
                if (DateTime.IsLeapYear(years - 1)
                    && a < 80)
                {
                    a = a + 1;
                    if (a == 80)
                    {
                        days = 30;
                        months = 12;
                        years = years - 622;
                        a = -1;
                    }
                }
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;
                }
            }
            else if (months == 4)
            {
                a = 90 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 5)
            {
                a = 120 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 6)
            {
                a = 151 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 7)
            {
                a = 181 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 8)
            {
                a = 212 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 9)
            {
                a = 243 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 10)
            {
                a = 273 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 11)
            {
                a = 304 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            else if (months == 12)
            {
                a = 334 + days;
                if (DateTime.IsLeapYear(years))
                {
                    a = a + 1;

                }
            }
            // For months 1 to 3, the offset is cut into 30-day blocks counted from day 10 of month
            // 10. For example, 15 January with no leap adjustment gives a = 15 and b = 0, so the
            // result is month 10, day 25, and the year drops by 622.
            if (a <= 79 && a >= 0)
            {
                if (months <= 3)
                {
                    b = a / 30;
                    a = a % 30;
                    months = b + 10;
                    days = a + 10;
                }
                years = years - 622;
            }
            // Tracing 10 May in a non-leap year: a = 120 + 10 = 130, minus 79 gives 51, so b = 1
            // and r = 20. That makes month 2, day 20, with the year lowered by 621.
            if (a > 79)
            {
                a = a - 79;
                if (a <= 186)
                {
                    b = a / 31;
                    r = a % 31;
                    // A zero remainder means the last day of the month before, so the result is
                    // day 31 of month b rather than day 0 of month b + 1.
                    if (r > 0)
                    {
                        months = b + 1;
                        days = r;
                    }
                    else
                    {
                        months = b;
                        days = 31;
                    }
                }
                // Past the first 186 days, the months are 30 days long and numbered from 7, and a
                // zero remainder again falls on day 30 of the previous month.
                if (a > 186)
                {
                    a = a - 186;
                    b = a / 30;
                    r = a % 30;
                    if (r > 0)
                    {
                        months = b + 7;
                        days = r;
                    }
                    else
                    {
                        months = b + 6;
                        days = 30;
                    }
                }
                years = years - 621;
            }
            // In months 7 onward a day over 30 is carried into the next month, since those months
            // have only 30 days here.
            if (months > 6)
            {
                if (days > 30)
                {
                    days = days % 30;
                    months = months + 1;
                }
            }
            // The parts are not padded (e.g. 1402/2/20); Month and Day add the padding themselves.
            strDate = years.ToString() + "/" + months.ToString() + "/" + days.ToString();
            return strDate;
        }
        public string Year()
        {
            // A new instance is needed because Today changes the very fields it reads.
            ClsDate clsdate = new ClsDate();
            string strdat = clsdate.Today();
            string[] tabdate;
            tabdate = strdat.Split('/');
            return tabdate[0].ToString();
        }
        public string Month()
        {
            ClsDate clsdate = new ClsDate();
            string strdat = clsdate.Today();
            string[] tabdate;
            tabdate = strdat.Split('/');
            // Adding 100 and dropping the first character pads the number to two digits: 7 becomes
            // 107 and then "07", while 12 becomes "12".
            int imon = Convert.ToInt32(tabdate[1]);
            imon = imon + 100;
            string smon = imon.ToString();
            smon = smon.Remove(0, 1);
            return smon;
        }
        public string Day()
        {
            ClsDate clsdate = new ClsDate();
            string strdat = clsdate.Today();
            string[] tabdate;
            tabdate = strdat.Split('/');
            int iday = Convert.ToInt32(tabdate[2]);
            iday = iday + 100;
            string sday = iday.ToString();
            sday = sday.Remove(0, 1);
            return sday;
        }
        /// <summary>
        /// The weekday is taken from UTC shifted by 2.5 hours, and its English DayOfWeek name is
        /// mapped to a fixed label; all seven names have a case.
        /// </summary>
        public string DayName()
        {
            string stday = "";
            stday = DateTime.UtcNow.AddHours(2.5).DayOfWeek.ToString();
            switch (stday)
            {
                case "Sunday":
                   stday ="یکشنبه";
                    break;
                case "Monday":
                   stday ="دوشنبه";
                    break;
                case "Tuesday":
                   stday ="سه شنبه";
                    break;
                case "Wednesday":
                   stday ="چهارشنبه";
                    break;
                case "Thursday":
                   stday ="پنج شنبه";
                    break;
                case "Friday":
                   stday ="جمعه";
                    break;
                case "Saturday":
                   stday ="شنبه";
                    break;
            }
            return stday;
        }
        public string MonthName()
        {
            // The keys "01" to "12" match only because Month pads to two digits; any other value
            // is returned unchanged.
            string stmon = Month().ToString();
            switch (stmon)
            {
                case "01":
                   stmon ="فروردین";
                    break;
                case "02":
                   stmon ="اردیبهشت";
                    break;
                case "03":
                   stmon ="خرداد";
                    break;
                case "04":
                   stmon ="تیر";
                    break;
                case "05":
                   stmon ="مرداد";
                    break;
                case "06":
                   stmon ="شهریور";
                    break;
                case "07":
                   stmon ="مهر";
                    break;
                case "08":
                   stmon ="آبان";
                    break;
                case "09":
                   stmon ="آذر";
                    break;
                case "10":
                   stmon ="دی";
                    break;
                case "11":
                   stmon ="بهمن";
                    break;
                case "12":
                   stmon ="اسفند";
                    break;
            }
            return stmon;
        }
        /// <summary>
        /// The date is formatted with the framework PersianCalendar as day / month / year, spaced
        /// and unpadded, with every digit in Persian script. This is the reverse of Today's
        /// year/month/day order.
        /// </summary>
        public string GetPersianDate(DateTime dt)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            string pDate = PersianNumber(pc.GetDayOfMonth(dt).ToString()) + " / " + PersianNumber(pc.GetMonth(dt).ToString()) + " / " + PersianNumber(pc.GetYear(dt).ToString());

            return pDate;
        }
        /// <summary>
        /// The current UTC hour, minute and second are written to the ref arguments and joined
        /// unpadded, so 9:05:07 gives "9:5:7". The result starts as true and is cleared only when
        /// the hour is folded modulo 24.
        /// </summary>
        public bool time(ref string time, ref int h, ref int m, ref int s)
        {
            bool tar;
            tar = true;
            h = (DateTime.UtcNow).Hour;
            m = (DateTime.UtcNow).Minute;
            s = (DateTime.UtcNow).Second;
            if (m >= 60)
            {
                m = m - 60;
                h = h + 1;
            }
            if (h >= 24)
            {
                h = h % 24;
                tar = false;
            }
            time = h + ":" + m + ":" + s;
            return tar;

        }

        public string GetPersianDate()
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            // This overload reads DateTime.Now, which is local server time, not shifted UTC.
            string pDate = PersianNumber(pc.GetDayOfMonth(DateTime.Now).ToString()) + " / " + PersianNumber(pc.GetMonth(DateTime.Now).ToString()) + " / " + PersianNumber(pc.GetYear(DateTime.Now).ToString());


            return pDate;
        }

        /// <summary>
        /// The numbers 1 to 12 give English month names; any other number, such as 0 or 13, comes
        /// back as its decimal text.
        /// </summary>
        public string GetMonthName(int month)
        {
            try
            {
                switch (month)
                {
                    case 1:
                        {
                            return "January";
                        }

                    case 2:
                        {
                            return "February";
                        }

                    case 3:
                        {
                            return "March";
                        }

                    case 4:
                        {
                            return "April";
                        }

                    case 5:
                        {
                            return "May";
                        }

                    case 6:
                        {
                            return "June";
                        }

                    case 7:
                        {
                            return "July";
                        }

                    case 8:
                        {
                            return "August";
                        }

                    case 9:
                        {
                            return "September";
                        }

                    case 10:
                        {
                            return "October";
                        }

                    case 11:
                        {
                            return "November";
                        }

                    case 12:
                        {
                            return "December";
                        }
                   
                    default:
                        {
                            return month.ToString();
                        }
                }
            }
            catch
            {
                return month.ToString();
            }
        }

        public string ChangeStringToMoneyFa(string TPrice)
        {

            // Digits are grouped in threes from the right with commas, then converted to Persian
            // script; the ASCII commas stay as they are.
            string StrPriceResult = "";

            string[] Fc;
            int i = 0;
            int j = 0;
            // Text of three characters or fewer needs no separator.
            if (TPrice.ToString().Length <= 3)
                StrPriceResult = TPrice.ToString();
            else
            {
                
                for (int x = 1; x * 3 < TPrice.ToString().Length; x++)
                {
                    i++;
                }
                Fc = new string[i + 1];
                i = 0;
                 // Trace for "1234567": the loop runs for x = 1 and x = 2, filling Fc[0] with
                 // ",567" and Fc[1] with ",234". Then 7 % 3 = 1 leaves "1" as the head, and the
                 // reverse join gives "1,234,567".
                 for (int x = 1; x * 3 < TPrice.ToString().Length; x++)
                {
                    Fc[i] = "," + TPrice.ToString().Substring(TPrice.ToString().Length - x * 3, 3);
                    i++;
                }
                j = TPrice.ToString().Length % 3;
                // A length divisible by 3 keeps a full three-character head: "123456" gives ",456"
                // plus "123", joined as "123,456".
                if (j == 0) j = 3;

                Fc[i] = TPrice.ToString().Substring(0, j);
                for (int x = Fc.Length-1 ; x >= 0; x--)
                {
                    StrPriceResult = StrPriceResult + Fc[x];
                }
            }
            return PersianNumber(StrPriceResult);

        }
    }
}
