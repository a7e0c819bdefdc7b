/*
 * Converts strings to and from Base64 over their UTF-8 bytes, and tests whether a string parses as
 * Base64. DirectoryService.GetDevice uses the test to decide whether an incoming id must be
 * decoded before lookup.
 */
using System;

public static class Base64Helper
{
    public static string Encode(String data)
    {
        return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(data));
    }
    
    public static string Decode(String base64String)
    {
        byte[] data = Convert.FromBase64String(base64String);
        return System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
    }

    public static bool IsEncoded(string str) 
    {
        try 
        {
            if (string.IsNullOrEmpty(str)) return false;
            if (str.StartsWith("\\")) return false;

            Convert.FromBase64String(str);
            return (str.Replace(" ", "").Length % 4 == 0);
        }
        catch 
        {
            return false;
        }
    }
}
