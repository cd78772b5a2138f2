// Stand-in for the NConstruct application framework (server namespaces, used by the client):
// the text helpers and the exception eater the client's Outlook import and link handling call.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NConstruct.Server.Data.Core.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// Links in a text: http, https, ftp, file and mailto addresses and "www." names.
        /// </summary>
        private static readonly Regex _LinkRegex = new Regex(@"((https?|ftp|file)://|mailto:|www\.)[^\s<>""]+", RegexOptions.IgnoreCase);

        /// <summary>
        /// The text cut to at most maxLength characters; null stays null.
        /// </summary>
        public static string Truncate(string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }
            return text.Substring(0, maxLength);
        }

        /// <summary>
        /// The links found in the text, in their order, each once; a "www." name gets "http://"
        /// in front so that the shell can open it. Empty for null or a text without links.
        /// </summary>
        public static List<string> MakeLink(string text)
        {
            var links = new List<string>();
            if (string.IsNullOrEmpty(text))
            {
                return links;
            }
            foreach (Match match in _LinkRegex.Matches(text))
            {
                string link = match.Value.TrimEnd('.', ',', ';', ':', ')', '!', '?');
                if (link.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                {
                    link = "http://" + link;
                }
                if (!links.Contains(link))
                {
                    links.Add(link);
                }
            }
            return links;
        }
    }

    public static class ExceptionHandler
    {
        /// <summary>
        /// The function's result, or the type's default value when the function throws.
        /// </summary>
        public static T Eat<T>(Func<T> function)
        {
            try
            {
                return function();
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
