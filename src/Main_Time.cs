using System;

public class Time
{
    private int s1;
    private int s2;
    public Time()
    {
    }
    public int GetS1()
    {
        return s1;
    }
    public void SetS1(int score_1)
    {
        s1 = score_1;
    }
    /// <summary>
    /// Timestamp to the second. For use at start or end of message as a way to track program's activity.
    /// </summary>
    /// <returns>string</returns>
    public static string Stamp()
        { return DateTime.Now.ToString("yyyyMMdd+HHmmss`"); }
    /// <summary>
    /// Readable timestamp to the second, for presenting the information in the app.
    /// </summary>
    /// <returns>string</returns>
    public static string StampFormatted()
        { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
    /// <summary>
    /// Timestamp to the second, for use in file names.
    /// </summary>
    /// <returns>string</returns>
    public static string StampFormattedForFilename()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH'h'mm'm'ss's'");
    }
    /// <summary>
    /// Timestamp minus seconds. For folder naming, where second differences are not important and file names should be shorter.
    /// </summary>
    /// <returns>string</returns>
    public static string StampShort()
        { return DateTime.Now.ToString("yyMMddHHmm"); }
}
