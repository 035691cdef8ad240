/*
 * Holds a calendar day as year, month and day fields. The int constructor takes today's local
 * date, while the all-zero default means no date. It also gives the day count between two dates
 * and orders dates with the two operators.
 */
using System;

public struct Date
{
    public int year;
    public byte month;
    public byte day;

    /// <param name="unused">because structures should not contain default constructors</param>
    public Date(int unused)
    {
        DateTime nowLocal = DateTime.Now;
        year = nowLocal.Year;
        month = (byte)nowLocal.Month;
        day = (byte)nowLocal.Day;
    }

	public bool isEmpty()
	{
		return year == 0;
	}

    /// <summary>
    /// Both dates must be real calendar dates, because DateTime rejects a year or month of 0;
    /// callers test isEmpty first. Midnight values make TotalDays a whole number.
    /// </summary>
    public static int getDaysDifference(Date higerDate, Date lowerDate)
    {
        DateTime daysHi = new DateTime(higerDate.year, higerDate.month, higerDate.day);
        DateTime daysLo = new DateTime(lowerDate.year, lowerDate.month, lowerDate.day);
        return (int)(daysHi - daysLo).TotalDays;
    }

    public static bool operator <(Date a, Date b)
    {
        if (a.year < b.year)
        {
            return true;
        }
        if (a.year > b.year)
        {
            return false;
        }
        // Putting the month in the high byte makes it outrank the day: March 5 gives 773 and
        // February 28 gives 540.
        int monthDayA = a.day + (a.month << 8), monthDayB = b.day + (b.month << 8);
        return monthDayA < monthDayB;
    }

    public static bool operator >(Date a, Date b)
    {
        if (a.year > b.year)
        {
            return true;
        }
        if (a.year < b.year)
        {
            return false;
        }
        int monthDayA = a.day + (a.month << 8), monthDayB = b.day + (b.month << 8);
        return monthDayA > monthDayB;
    }
}
