/*
 * Reads and writes Windows INI files through the kernel32 profile functions, and writes plain-text
 * log lines. Each reader passes a sentinel default to the native call and maps it back to the
 * caller's own default. The caller therefore sees either the stored text or its fallback.
 * Conversion and file errors are swallowed and become defaults, empty results or no-ops.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;

namespace ZenriLio
{
    class clsIni
    {
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileSection(string lpAppName, string lpString, string lpFileName);
        
        [DllImport("kernel32")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileSection(string lpAppName, string lpReturnedString, int nSize, string lpFileName);

        public static int ReadInteger(string fileName, string IpAppName, string IpKeyName, int Default)
        {
            try
            {
                StringBuilder temp = new StringBuilder(255);
                // The "error" sentinel marks a missing key or section. A value longer than 254
                // characters comes back cut to fit the 255-character buffer.
                GetPrivateProfileString(IpAppName, IpKeyName, "error", temp, 255, fileName);

                // Convert.ToInt32 throws on non-numeric text such as "abc" or on values beyond int
                // range. The catch then returns Default, the same as for a missing key.
                if (temp.ToString() == "error")
                    return Default;
                else
                    return Convert.ToInt32(temp.ToString());
            }catch{
                return Default;
            }
        }

        public static bool ReadBool(string fileName, string IpAppName, string IpKeyName)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(IpAppName, IpKeyName, "error", temp, 255, fileName);
            // The comparison is case-sensitive. Only exactly "True" or "1" yields true, so "true",
            // "yes" or a missing key (the "error" sentinel) all give false.
            if ((temp.ToString() == "True") || (temp.ToString() == "1"))
                return true;
            else
                return false;
        }

        public static string ReadString(string fileName, string IpAppName, string IpKeyName, string Default)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(IpAppName, IpKeyName, "error", temp, 255, fileName);
            // A stored value that is literally "error" also returns Default, since it matches the
            // sentinel.
            if (temp.ToString() == "error")
                return Default;
            else
                return temp.ToString();
        }

        public static string getIni(string fileName, string IpAppName, string IpKeyName)
        {
            try
            {
                StringBuilder temp = new StringBuilder(255);
                // With an empty default, a missing key and an empty value both return "".
                GetPrivateProfileString(IpAppName, IpKeyName, "", temp, 255, fileName);

                return temp.ToString();
            }catch{
                return "";
            }
        }

        public static bool setIni(string fileName, string IpAppName, string IpKeyName, string IpValue)
        {
            // Returns the write call's result, so false means the setting was not saved.
            return WritePrivateProfileString(IpAppName, IpKeyName, IpValue, fileName);
        }

        public static bool setIni(string filePath, string fileName, string IpAppName, string IpKeyName, string IpValue)
        {
            // This is plain concatenation, so filePath must end with a directory separator, e.g.
            // "C:\cfg\" + "a.ini".
            string INIPath = filePath + fileName;
            return WritePrivateProfileString(IpAppName, IpKeyName, IpValue, INIPath);
        }

        public static ArrayList getSectionLst(string fileName)
        {
            ArrayList szRtn = new ArrayList();

            try
            {
                using (StreamReader szSR = new StreamReader(fileName, Encoding.Default))
                {
                    string szLine;
                    while ((szLine = szSR.ReadLine()) != null)
                    {
                        // IndexOf > 0 keeps lines whose first ']' comes after the first character.
                        // "[Main]" becomes "Main" once both brackets are removed.
                        if (szLine.IndexOf("]") > 0)
                            szRtn.Add(szLine.Replace("[", "").Replace("]",""));
                    }

                    return szRtn;
                }
            }
            catch {
                // On a read error, this returns whatever sections were gathered before it, which
                // may be an empty list.
                return szRtn;
            }
        }

        public static void OutLogFile(string szPath, string log, bool bCreate=false)
        {
            try
            {
                string szLog = string.Format("{0}{1}", log, Environment.NewLine);
                // When bCreate is true, the file is replaced by this single line. Otherwise the
                // line is appended, and the file is created if absent. Any failure is ignored.
                if( bCreate == true )
                    File.WriteAllText(szPath, szLog, Encoding.Default);
                else
                    File.AppendAllText(szPath, szLog, Encoding.Default);
            }catch{ }

        }
    }
}
