/*
 * Reads single attributes from a certificate's subject distinguished name by parsing the DN text
 * itself. GetCn, GetSerialNumber, GetGivenName and GetSurname all go through GetAttribute.
 * GetAttribute turns the certificate into its subject string, splits that string with ParseDn, and
 * returns the value of the first key that matches.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GibUserAccount.WinForm.Tools
{
    /// <summary>
    /// X.500 DN yardimcisi. Sertifika SubjectName string'i uzerinden basit DN ayristirma yapiyoruz.
    /// </summary>
    internal static class X500NameHelper
    {
        /// <summary>
        /// Maps OIDs to short names only. A short name passed in is used as it stands and is never
        /// translated back to an OID.
        /// </summary>
        private static readonly Dictionary<string, string> OidToShortName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "2.5.4.3", "CN" },
            { "2.5.4.5", "SERIALNUMBER" },
            { "2.5.4.6", "C" },
            { "2.5.4.7", "L" },
            { "2.5.4.8", "ST" },
            { "2.5.4.10", "O" },
            { "2.5.4.11", "OU" },
            { "2.5.4.42", "G" },   // givenName
            { "2.5.4.4", "SN" },   // surname
            { "1.2.840.113549.1.9.1", "E" }
        };

        public static string GetCn(X509Certificate2 cert)
        {
            return GetAttribute(cert, "CN");
        }

        public static string GetSerialNumber(X509Certificate2 cert)
        {
            return GetAttribute(cert, "SERIALNUMBER");
        }

        public static string GetGivenName(X509Certificate2 cert)
        {
            return GetAttribute(cert, "G");
        }

        public static string GetSurname(X509Certificate2 cert)
        {
            return GetAttribute(cert, "SN");
        }

        /// <summary>
        /// Sertifika subject'inden istenen attribute'u doner (degere tirnak varsa soyar).
        /// </summary>
        public static string GetAttribute(X509Certificate2 cert, string nameOrOid)
        {
            if (cert == null) return null;
            // Uses the formatted Name of SubjectName when it is available, and falls back to the
            // Subject string.
            string dn = cert.SubjectName != null ? cert.SubjectName.Name : cert.Subject;
            return GetAttribute(dn, nameOrOid);
        }

        public static string GetAttribute(string dn, string nameOrOid)
        {
            if (string.IsNullOrEmpty(dn) || string.IsNullOrEmpty(nameOrOid)) return null;
            List<KeyValuePair<string, string>> pairs = ParseDn(dn);
            string lookup = nameOrOid;
            string lookupAlt = null;

            if (OidToShortName.TryGetValue(nameOrOid, out string shortName))
            {
                lookupAlt = nameOrOid;
                lookup = shortName;
            }

            // Returns the first matching pair in DN order, so for an attribute that appears more
            // than once only the first value is returned. Keys are compared case-insensitively.
            foreach (var p in pairs)
            {
                if (string.Equals(p.Key, lookup, StringComparison.OrdinalIgnoreCase))
                    return p.Value;
                if (lookupAlt != null && string.Equals(p.Key, lookupAlt, StringComparison.OrdinalIgnoreCase))
                    return p.Value;
            }
            return null;
        }

        /// <summary>
        /// Basit RFC-2253 / 4514 DN ayristirma. Tirnakli degerleri ve basit escape'leri ele alir.
        /// </summary>
        public static List<KeyValuePair<string, string>> ParseDn(string dn)
        {
            // Splits the DN into key/value pairs in order. For example, `CN=Test User, O="A, B",
            // OU=X\,Y` gives CN→"Test User", O→"A, B" and OU→"X,Y".
            var list = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(dn)) return list;

            int i = 0;
            while (i < dn.Length)
            {
                while (i < dn.Length && char.IsWhiteSpace(dn[i])) i++;
                int keyStart = i;
                while (i < dn.Length && dn[i] != '=') i++;
                // Text at the end with no '=' is dropped and parsing stops.
                if (i >= dn.Length) break;

                string key = dn.Substring(keyStart, i - keyStart).Trim();
                i++; // skip '='

                var valueBuilder = new System.Text.StringBuilder();
                while (i < dn.Length)
                {
                    char c = dn[i];
                    // A backslash copies the next character literally, so an escaped ',' does not
                    // end the value. A trailing lone backslash is kept as is.
                    if (c == '\\' && i + 1 < dn.Length)
                    {
                        valueBuilder.Append(dn[i + 1]);
                        i += 2;
                        continue;
                    }
                    // Inside quotes, ',' and ';' are ordinary characters. The quote marks
                    // themselves are not kept, and an unclosed quote runs to the end of the
                    // string.
                    if (c == '"')
                    {
                        i++;
                        while (i < dn.Length && dn[i] != '"')
                        {
                            if (dn[i] == '\\' && i + 1 < dn.Length)
                            {
                                valueBuilder.Append(dn[i + 1]);
                                i += 2;
                            }
                            else
                            {
                                valueBuilder.Append(dn[i]);
                                i++;
                            }
                        }
                        if (i < dn.Length) i++;
                        continue;
                    }
                    // Both ',' and ';' end a value. Leading whitespace of the next key is skipped
                    // at the top of the outer loop.
                    if (c == ',' || c == ';')
                    {
                        i++;
                        break;
                    }
                    valueBuilder.Append(c);
                    i++;
                }
                // The value is trimmed, so spaces deliberately kept inside quotes at either end
                // are removed too.
                string value = valueBuilder.ToString().Trim();
                list.Add(new KeyValuePair<string, string>(key, value));
            }
            return list;
        }
    }
}
