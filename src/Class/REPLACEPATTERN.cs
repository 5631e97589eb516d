/*
 * Replaces each backslash, plus, asterisk, slash, question mark, vertical bar and double quote in
 * a value's text with a hyphen, so "a/b*c" becomes "a-b-c".
 */
using System;
using System.Data.SqlClient;

namespace POS.Class
{
    public class REPLACEPATTERN
    {
        private static char[] replacecharacter = new char[] { '\\', '+', '*', '/', '?', '|', '"'};
        public static string GetReplaceValue(object obj)
        {
            try
            {
                foreach (char c in replacecharacter)
                {
                    obj = obj.ToString().Replace(c, '-');
                }
                return obj.ToString();
            }
            catch (Exception ex)
            {
                // A null obj makes ToString throw, and the exception text is returned in place of
                // a value.
                return ex.ToString();
            }
        }
    }
}
