/*
 * Parses an ampersand-separated key=value string, or a URI query, into a dictionary, and splits a
 * named value on commas.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Storage
{
    public class Parameters
    {
        private Dictionary<string, string>  _keyValues = new Dictionary<string, string>();
        public Dictionary<string, string> KeyValues
        {
            get { return _keyValues;  }
        }

        public Parameters(string text)
        {
            this._Build(text);
        }

        public Parameters(Uri uri)
        {
            string query = uri.Query;
            // Uri.Query keeps its leading question mark, so it is cut off here. An empty query
            // gives an empty dictionary.
            _Build(query.Length > 0 ? query.Substring(1) : query);
        }

        private void _Build(string text)
        {
            // Each item is split at its first equals sign, so a=b=c gives key a and value b=c.
            // Items with no equals sign are dropped, and values are not URL-decoded. A repeated
            // key makes Dictionary.Add throw.
            var items = text.Split(new char[] { '&' });
            foreach (var item in items)
            {
                int index = item.IndexOf('=');
                if (index != -1)
                    _keyValues.Add(item.Substring(0, index), item.Substring(index + 1));
            }
        }

        public string[] Files(string name)
        {
            var result = new List<string>();
            // A missing name throws KeyNotFoundException. Empty pieces are kept, so a,,b gives
            // three entries.
            var files = KeyValues[name].Split(new char[] { ',' });
            foreach (var file in files)
            {
                result.Add(file);
            }
            return result.ToArray();
        }
    }
}
