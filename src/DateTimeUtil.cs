using System;



using iTextSharp.text.pdf.parser;
using iTextSharp.text.pdf;
using iTextSharp.text;


/// <summary>
/// 时间动作帮助类
/// </summary>
public static class DateTimeUtil
{
    /// <summary>
    /// 返回当前时间的年
    /// </summary>
    /// <returns></returns>
    public static string GetYear()
    {
        DateTime dt = DateTime.Now;
        return dt.Year.ToString();
    }

    /// <summary>
    /// 返回当前时间的月
    /// </summary>
    /// <returns></returns>
    public static string GetMonth()
    {
        // Month, day, hour, minute and second are zero-padded to two digits, so March gives "03".
        // Only the year is left unpadded.
        DateTime dt = DateTime.Now;
        return dt.Month.ToString().PadLeft(2,'0');
    }


    /// <summary>
    /// 返回当前时间的日
    /// </summary>
    /// <returns></returns>
    public static string GetDay()
    {
        DateTime dt = DateTime.Now;
        return dt.Day.ToString().PadLeft(2,'0');
    }

    /// <summary>
    /// 返回当前时间的时
    /// </summary>
    /// <returns></returns>
    public static string GetHour()
    {
        DateTime dt = DateTime.Now;
        return dt.Hour.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// 返回当前时间的分
    /// </summary>
    /// <returns></returns>
    public static string GetMinute()
    {
        DateTime dt = DateTime.Now;
        return dt.Minute.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// 返回当前时间的秒
    /// </summary>
    /// <returns></returns>
    public static string GetSecond()
    {
        DateTime dt = DateTime.Now;
        return dt.Second.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// 获取当前日期"yyyy-MM-dd"
    /// </summary>
    /// <returns></returns>
    public static string GetDateText()
    {
        DateTime dt = DateTime.Now;
        return dt.ToString("yyyy-MM-dd");
    }

    /// <summary>
    /// 获取当前日期"yyyy年MM月dd日"
    /// </summary>
    /// <returns></returns>
    public static string GetTimeText()
    {
        DateTime dt = DateTime.Now;
        return dt.ToString("yyyy年MM月dd日");
    }

    /// <summary>
    /// 返回当前时间"yyyy-MM-dd HH:mm:ss"
    /// </summary>
    /// <returns></returns>
    public static string GetDateTimeText()
    {
        // HH is the 24-hour clock, so 3 PM prints as "15".
        DateTime dt = DateTime.Now;
        return dt.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// 返回当前时间"yyyyMMddHHmmss"
    /// </summary>
    /// <returns></returns>
    public static string GetCurrentTime_Digit()
    {
        return DateTime.Now.ToString("yyyyMMddHHmmss");
    }

    /// <summary>
    /// 获取指定时间的时间戳
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static double ToUnixSeconds(System.DateTime time)
    {
        return (time.ToUniversalTime() - new DateTime(1970, 1, 1,0,0,0,0)
        ).TotalSeconds;
    }

    /// <summary>  
    /// 获取当前时间戳  
    /// </summary>  
    /// <returns></returns>  
    public static double GetUnixSecondsNow()
    {

        TimeSpan ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1,0,0,0,0);
        return ts.TotalSeconds;  

    }  

}//end class
