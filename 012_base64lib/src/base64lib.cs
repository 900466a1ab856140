/*
 * Builds query strings of page parameters, turns them into UTF-8 bytes and encodes those bytes as
 * Base64 text, while base64decode reverses the two steps; both link builders pass their strings
 * through base64encode.
 */
using System;
using System.Text;

namespace base64lib
{
    public class base64lib
    {
        //ToBase64Encode
        public static string base64encode(string text)
        {
            // Base64 works on bytes, so the text becomes UTF-8 first; for example "abc" gives
            // bytes 97 98 99 and then "YWJj".
            var plainTextBytes = Encoding.UTF8.GetBytes(Convert.ToString(text));
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string base64decode(string base64string)
        {
            // Input that is not valid Base64 makes Convert throw a FormatException before any
            // bytes reach UTF-8 decoding.
            var plainTextBytes = Convert.FromBase64String(base64string);
            return System.Text.Encoding.UTF8.GetString(plainTextBytes);
        }

        public static string generateBase64PageLink(string sectionID, string pitId, int mandant, string username, string passwordPhrase, string callFunctionName)
        {
            // Values are inserted exactly as given, with no escaping, so the Base64 result encodes
            // exactly this text.
            string regularString = "site=show&sectionID=" + sectionID + "&pid=" + pitId + "&cid=" + mandant + "&userid=" + username + "&passwd=" + passwordPhrase + "&callFunctionName=" + callFunctionName + "&dl=1";
            return base64encode(regularString);
        }
        public static string generateBase64PageLinkMultipleIDs(string sectionID, string[] pitIDs, int mandant, string username, string passwordPhrase, string callFunctionName)
        {
            // Quotes are written back into the caller's own array, so it keeps them after the call
            // and a second call quotes them again.
            for (int i = 0; i < pitIDs.Length; i++)
            {
                pitIDs[i] = "\"" + pitIDs[i] + "\"";
            }
            string commaSeparatedPitIDArray = string.Join(", ", pitIDs);

            string regularString = "site=show&sectionID=" + sectionID + "&pitIDs=[" + commaSeparatedPitIDArray + "]&cid=" + mandant + "&userid=" + username + "&passwd=" + passwordPhrase + "&callFunctionName=" + callFunctionName + "&dl=1";
            return base64encode(regularString);
        }
    }
}
