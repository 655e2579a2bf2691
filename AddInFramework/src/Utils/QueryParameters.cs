using System;
using System.Collections.Generic;
using System.Text;

namespace AddInFramework.Utils
{
    /// <summary>
    /// Name/value pairs of an HTTP query: ToString() gives "a=b&amp;c=d" for a URL (values escaped with
    /// Uri.EscapeDataString), GetBytes() the same text as an application/x-www-form-urlencoded body.
    /// </summary>
    public class QueryParameters
    {
        private readonly List<KeyValuePair<string, string>> _params = new List<KeyValuePair<string, string>>();

        public void AddParam(string name, string value)
        {
            _params.Add(new KeyValuePair<string, string>(name, value));
        }

        public byte[] GetBytes()
        {
            return Encoding.ASCII.GetBytes(ToString());
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var param in _params)
            {
                if (sb.Length > 0)
                    sb.Append('&');
                sb.Append(param.Key).Append('=').Append(Uri.EscapeDataString(param.Value));
            }
            return sb.ToString();
        }
    }
}
