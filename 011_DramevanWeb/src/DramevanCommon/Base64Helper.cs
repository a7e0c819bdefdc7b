/*
 * Converts strings to and from Base64 over their UTF-8 bytes, and guesses whether a string already
 * holds Base64 text.
 */
using System;
using System.Text;

public static class Base64Helper
{
    public static string Encode(string data)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
    }

    public static string Decode(string base64String)
    {
        byte[] data = Convert.FromBase64String(base64String);
        return Encoding.UTF8.GetString(data, 0, data.Length);
    }

    public static bool IsEncoded(string str)
    {
        try
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            if (str.StartsWith("\\"))
            {
                return false;
            }

            // Decoding throws on invalid Base64, which sends control to the catch and returns
            // false; the decoded bytes are then discarded, and the length check ignores spaces.
            var data = Convert.FromBase64String(str);
            return (str.Replace(" ","").Length % 4) == 0;
        }
        catch
        {
            return false;
        }
    }
}
