/*
 * Parses command-line arguments once, at construction, into a dictionary keyed by upper-cased
 * name. Arguments starting with / or - are switches split at the first colon into name and value,
 * with surrounding double quotes trimmed from the value. Other non-empty arguments are stored
 * under the empty key, so the last such argument wins, as does the last repeat of any switch.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    public class CommandLineParser
    {
        public static CommandLineParser Parse(string[] args)
        {
            return new CommandLineParser(args);
        }
        private Dictionary<string, string> m_Params = new Dictionary<string, string>();
        private readonly string[] m_Args;

        public CommandLineParser(string[] args)
        {
            this.m_Args = args;
            this.ParseCommandLine();
        }

        private void ParseCommandLine()
        {
            foreach (var arg in this.m_Args)
            {
                if (!string.IsNullOrEmpty(arg))
                {
                    this.ParseParameter(arg);
                }
            }
        }

        private void ParseParameter(string arg)
        {
            string[] pair = null;

            if (arg.StartsWith("/", StringComparison.Ordinal) || arg.StartsWith("-", StringComparison.Ordinal))
            {
                // Splitting into at most two parts keeps later colons in the value: /Path:"C:\x"
                // gives key PATH and value C:\x, while a bare "/" or "/:v" has an empty name and
                // is ignored.
                pair = arg.Substring(1).Split(new char[] { ':' }, 2);
                if (pair.Length == 0 || string.IsNullOrEmpty(pair[0]))
                {
                    return;
                }
            }
            else
            {
                pair = new string[2];
                pair[0] = string.Empty;
                pair[1] = arg;
            }

            if (pair.Length == 2)
            {
                this.m_Params[pair[0].ToUpper()] = pair[1].Trim(new char[] { '"' });
            }
            else
            {
                // A switch without a colon, such as -v, is stored under V with a null value; the
                // indexer returns null both for this and for a missing key, so use ContainsKey to
                // tell them apart.
                this.m_Params[pair[0].ToUpper()] = (string)null;
            }
        }

        public bool ContainsKey(string key)
        {
            return this.m_Params.ContainsKey(key.ToUpper());
        }

        public string this[string key]
        {
            get
            {
                var k = key.ToUpper();
                if (!this.m_Params.ContainsKey(k))
                {
                    return default(string);
                }
                return this.m_Params[k];
            }
        }

        public string[] Keys { get { return m_Params.Keys.Cast<string>().ToArray(); } }
    }
}
