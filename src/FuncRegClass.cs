/*
 * Holds regex patterns for bracketed fields, function names, <% %> scripts and {xh,n,d} tokens,
 * and returns every match of a pattern.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MelvaZo
{
    class FuncRegClass
    {

        #region 常量
        public const string patternField = @"\[\w{1,20}\]";
        public const string patternFunction = @"[A-Za-z]{3,}\(";
        public const string patternScript = @"<%[^%^>]{1,100}%>";
        public const string patternXh = @"{xh,\d{1,6},\d{1}}";
        #endregion

        #region 正则方法
    
        /// <summary>
        /// Returns each match's text in input order, or an empty list when nothing matches.
        /// </summary>
        public static List<string> GetScriptTxts(string input, string thePattern)
        {
            List<string> myReturn = new List<string>();
            MatchCollection matches = Regex.Matches(input, thePattern);
            foreach (Match m in matches)
            {
                myReturn.Add(m.Value);
            }
            return myReturn;
        }
        #endregion
    }
}
