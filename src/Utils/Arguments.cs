using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Cognex.GalnoRia.DataMan.Utils
{
    /// <summary>
    /// The command line's switches: "--name value", "-name=value", "/name:value"; a switch with no
    /// value is "true". The indexer gives null for a switch that was not given.
    /// </summary>
    public class Arguments
    {
        private static readonly Regex mSwitch = new Regex(@"^(--?|/)([^=:]+)(?:[=:](.*))?$");
        private Dictionary<string, string> mValues = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        public Arguments(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                Match m = mSwitch.Match(args[i]);
                if (!m.Success)
                {
                    continue;
                }
                string value = m.Groups[3].Success ? m.Groups[3].Value : "true";
                if (!m.Groups[3].Success && i + 1 < args.Length && !mSwitch.IsMatch(args[i + 1]))
                {
                    value = args[++i];
                }
                mValues[m.Groups[2].Value] = value.Trim('"', '\'');
            }
        }

        public string this[string key]
        {
            get
            {
                string value;
                return mValues.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
