using System;
using System.IO;
using System.Text;

/// <summary>
/// The cloud-device log (Log\yyyyMMdd.log beside the program) and the GB2312 text the devices' names travel in.
/// </summary>
public static class LogHelper
{
    public static void Receive(string message)
    {
        Write("Receive", message);
    }

    public static void Error(string message)
    {
        Write("Error", message);
    }

    static void Write(string kind, string message)
    {
        try
        {
            Directory.CreateDirectory("Log");
            File.AppendAllText(Path.Combine("Log", DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + kind + " " + message + Environment.NewLine);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// The text as a GB2312 device holds it: characters GB2312 lacks become '?'.
    /// </summary>
    public static string gb2312_utf8(string text)
    {
        return Convert(text, Encoding.GetEncoding("gb2312"), Encoding.UTF8);
    }

    /// <summary>
    /// The text a device sent, as GB2312 holds it.
    /// </summary>
    public static string utf8_gb2312(string text)
    {
        return Convert(text, Encoding.UTF8, Encoding.GetEncoding("gb2312"));
    }

    static string Convert(string text, Encoding from, Encoding to)
    {
        byte[] bytes = Encoding.Convert(from, to, from.GetBytes(text ?? ""));
        return to.GetString(bytes);
    }
}
