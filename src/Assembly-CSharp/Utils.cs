/*
 * Static helpers. They format times and zero-padded numbers, build colors from strings or packed
 * integers, and clamp or wrap integers. They compute centered list offsets and convert strings to
 * and from bytes through DesUtil and UTF-8.
 */
using System;
using UnityEngine;

public class Utils {
    /// <summary>
    /// Example: 75.5 gives 1 minute, 15 seconds and 50 hundredths, which formats as "01:15.50".
    /// Minutes are not wrapped at 60.
    /// </summary>
    public static string ConvertTime2String(float time) {
        int time_min = (int)(time / 60);
        int time_second = (int)(time - time_min * 60);
        int time_msec = ((int)((float)System.Math.Round(time, 2) * 100)) % 100;
        return string.Format("{0:00}:{1:00}.{2:00}", time_min, time_second, time_msec);
    }

    private static string ConvertTime2String(float time, string format) {
        // Rounds to hundredths, takes whole seconds through TimeSpan, and passes minutes, seconds
        // and hundredths as format arguments 0, 1 and 2. TimeSpan.Minutes drops whole hours, so
        // 3700 seconds yields minutes 01 and seconds 40.
        time = (float)System.Math.Round(time, 2);
        int time_second = (int)time;
        TimeSpan timeSpan = new TimeSpan(0, 0, 0, time_second);
        return String.Format(format, String.Format("{0:00}", timeSpan.Minutes), String.Format("{0:00}", timeSpan.Seconds), String.Format("{0:00}", System.Math.Round((time - time_second) * 100, 0)));
    }
    
    private static string ConvertTime2String4HMS(float time, string format) {
        time = (float)System.Math.Round(time, 2);
        int time_second = (int)time;
        TimeSpan timeSpan = new TimeSpan(0, 0, 0, time_second);
        // Same as the three-part form, with hours added in front as argument 0.
        return String.Format(format,String.Format("{0:00}", timeSpan.Hours), String.Format("{0:00}", timeSpan.Minutes), String.Format("{0:00}", timeSpan.Seconds), String.Format("{0:00}", System.Math.Round((time - time_second) * 100, 0))); 
    }
    
    public static bool IsTimeArrived(System.DateTime dateDead) {
        // Compares against the local clock. It returns true once the deadline is reached,
        // including exact equality.
        return System.DateTime.Now.CompareTo(dateDead) >= 0;
    }
    
    public static Color String2Color(string color) {
        string[] colorsplit = color.Split('_');
        // Expects "R_G_B" with values from 0 to 255. For example, "255_128_0" gives about (1,
        // 0.502, 0), with alpha 1.
        return new Color((float)double.Parse(colorsplit[0]) / 255, (float)double.Parse(colorsplit[1]) / 255, (float)double.Parse(colorsplit[2]) / 255);
    }
    
    /// <summary>
    /// Int2s the color.
    /// </summary>
    /// <returns>The color.</returns>
    /// <param name="color">Color.</param>
    public static Color Int2Color(int color) {
        // Unpacks 0xRRGGBB. For example, 16744448 gives r 255, g 32768 / 256 = 128 and b 0.
        int r = color / 65536;
        int g = color % 65536 / 256;
        int b = color % 65536 % 256;
        return new Color((float)r / 255, (float)g / 255, (float)b / 255);
    }
    
    /// <summary>
    /// Converts the bytes to string.
    /// </summary>
    /// <returns>The bytes to string.</returns>
    /// <param name="bytes">Bytes.</param>
    public static string ConvertBytes2String(byte[] bytes, bool needCode = true) {
        // Bytes are decoded as UTF-8 first and decrypted afterwards, which is the reverse of
        // ConvertString2Bytes.
        string str = System.Text.UTF8Encoding.UTF8.GetString(bytes);
        if (needCode)
        {
            str = DesUtil.Decrypt(str, "YOUR_KEY", "YOUR_IV_");
            return str;
        }
        else
        {
            return str;
        }
    }

    /// <summary>
    /// Converts the string to bytes.
    /// </summary>
    /// <returns>The string to bytes.</returns>
    /// <param name="str">String.</param>
    public static byte[] ConvertString2Bytes(string str, bool needCode = true) {
        if (needCode)
        {
            // The string is encrypted before UTF-8 encoding, so ConvertBytes2String with the same
            // needCode reverses it.
            str = DesUtil.Encrypt(str, "YOUR_KEY", "YOUR_IV_");
        }
        return System.Text.UTF8Encoding.UTF8.GetBytes(str);
    }

    /// <summary>
    /// Limits the value.
    /// </summary>
    /// <returns>The value.</returns>
    /// <param name="val">Value.</param>
    /// <param name="min">Minimum.</param>
    /// <param name="max">Max.</param>
    /// <param name="isLoop"></param>
    public static int LimitValue(int val, int min, int max, bool isLoop) {
        // For example, with min 0 and max 9, -1 becomes 9 when looping and 0 otherwise, and 10
        // becomes 0 or 9.
        if (val<min){
            if (isLoop){
                val=max;
            }
            else{
                val=min;
            }
        }
        else if (val>max){
            if (isLoop){
                val=min;
            }
            else{
                val=max;
            }
        }
        return val;
    }

    /// <summary>
    /// Gets the position of list.
    /// </summary>
    /// <returns>The position of list.</returns>
    /// <param name="index">Index.</param>
    /// <param name="totalCount">Total count.</param>
    /// <param name="gap">Gap.</param>
    public static float GetPositionOfList(int index, int totalCount, int gap) {
        // Centers the items around 0. For example, with 3 items and a gap of 100, indexes 0, 1 and
        // 2 give -100, 0 and 100.
        float deltaY = (totalCount - 1) / 2f;
        return (index - deltaY) * gap;
    }

    /// <summary>
    /// Format the specified digit.
    /// </summary>
    /// <returns>The format.</returns>
    /// <param name="digit">Digit.</param>
    public static string FormatDoubleDigit(int digit) {
        // D2 pads to at least two digits: 7 becomes "07", and 123 stays "123".
        return FormatDigit(digit, "{0:D2}");
    }

    public static string FormatThreeDigit(int digit) {
        // D3 pads to at least three digits: 7 becomes "007".
        return FormatDigit(digit, "{0:D3}");
    }

    public static string FormatDigit(int digit, string format) {
        return String.Format(format, digit);
    }
}
