using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace DrugLib
{
    /// <summary>
    /// Other names of the drugs in one language. Read from "DrugAliases.{language}.txt" beside the DrugLib assembly (its first place, before any shadow copy),
    /// one drug a line: "DisplayName=alias;alias".
    /// </summary>
    public class DrugAliasList
    {
        Dictionary<string, List<string>> aliases = new Dictionary<string, List<string>>(StringComparer.CurrentCultureIgnoreCase);

        public static DrugAliasList LoadFromDefaultLocation(string language)
        {
            string path = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "DrugAliases." + language + ".txt");
            DrugAliasList list = new DrugAliasList();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        list.aliases[line.Substring(0, eq).Trim()] = new List<string>(Array.ConvertAll(line.Substring(eq + 1).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), s => s.Trim()));
                    }
                }
            }
            return list;
        }

        public List<string> GetAliases(string drugName)
        {
            List<string> names;
            return aliases.TryGetValue(drugName, out names) ? names : new List<string>();
        }
    }
}
