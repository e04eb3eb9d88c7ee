using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WindowsApplication3
{
    /// <summary>
    /// The settings file: reads and writes keys of an ini file, as the Windows profile functions do, in managed code.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>Adds or replaces Key in Section; the rest of the file stays.</summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int end;
            int i = Find(lines, Section, Key, out end);
            if (i >= 0)
                lines[i] = Key + "=" + Value;
            else if (end >= 0)
                lines.Insert(end, Key + "=" + Value);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>The value of Key in Section, or "" where the file, the section or the key is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = ReadLines();
            int end;
            int i = Find(lines, Section, Key, out end);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>Writes Value protected for the current user (DPAPI), so that the file holds no plain text of it.</summary>
        public void IniWriteProtectedValue(string Section, string Key, string Value)
        {
            IniWriteValue(Section, Key, Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Value), null, DataProtectionScope.CurrentUser)));
        }

        /// <summary>The value that IniWriteProtectedValue wrote; one that is not protected (as earlier files hold it) as it stands.</summary>
        public string IniReadProtectedValue(string Section, string Key)
        {
            string value = IniReadValue(Section, Key);
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                return value;
            }
            catch (CryptographicException)
            {
                return value;
            }
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        // The line of Key in Section, or -1; end is the line after the section's last key, or -1 where there is no such section.
        private static int Find(List<string> lines, string Section, string Key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        end = i + 1;
                }
                else if (inSection && line != "")
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
