/*
 * Wraps Microsoft.Win32 registry access for the current-user and local-machine hives and for any
 * caller-supplied key. Each helper opens a subkey, does one read, write or delete, and closes it.
 * Every exception is swallowed, and failure is reported as the default value, false or null
 * instead of being thrown.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZenriLio
{
    class clsReg
    {
        public static string GetValueHKCU(string sPath, string sValue, string sObjDefaultValue)
        {
            string szRtn = sObjDefaultValue;

            try
            {
                // If the key or the value is missing, OpenSubKey or GetValue yields null. The
                // following dereference throws, which is caught, and sObjDefaultValue is returned.
                RegistryKey szCU = Registry.CurrentUser.OpenSubKey(sPath, true);
                object szValue = szCU.GetValue(sValue);

                szCU.Close();
                // Non-string data is turned into text by ToString, e.g. a DWORD of 5 gives "5".
                szRtn = szValue.ToString();
            }catch{

            }

            return szRtn;
        }

        public static string GetValueHKLM(string sPath, string sValue, string sObjDefaultValue)
        {
            string szRtn = sObjDefaultValue;

            try
            {
                RegistryKey szCU = Registry.LocalMachine.OpenSubKey(sPath, false);
                object szValue = szCU.GetValue(sValue);

                szCU.Close();
                szRtn = szValue.ToString();
            }
            catch { }

            return szRtn;
        }

        public static bool SetValueHKCU(string sPath, string sName, object sObjValue)
        {
            bool bRtn = false;
            try
            {
                // CreateSubKey opens the key or creates every missing level of sPath, so the write
                // also succeeds on a new path.
                RegistryKey szCU = Registry.CurrentUser.CreateSubKey(sPath);
                szCU.SetValue(sName, sObjValue);
                szCU.Close();

                bRtn = true;
            }catch{ }
            return bRtn;
        }

        public static bool SetValueHKLM(string sPath, string sName, object sObjValue)
        {
            bool bRtn = false;
            try
            {
                // Writing under HKLM needs write access to that hive. An access error is caught
                // and returned as false.
                RegistryKey szCU = Registry.LocalMachine.CreateSubKey(sPath);
                szCU.SetValue(sName, sObjValue);
                szCU.Close();

                bRtn = true;
            }
            catch { }

            return bRtn;
        }

        public static string[] GetKeyAll(RegistryKey rKey, string szPath)
        {
            try
            {
                RegistryKey szCU = rKey.OpenSubKey(szPath);
                string[] szName = szCU.GetSubKeyNames();
                szCU.Close();

                return szName;
            }catch{
                // A missing key or an access error gives null, not an empty array, so callers must
                // check for null.
                return null;
            }
        }

        public static string[] GetValueAll(RegistryKey rKey, string szPath)
        {
            try
            {
                RegistryKey szCU = rKey.OpenSubKey(szPath);
                string[] szName = szCU.GetValueNames();
                szCU.Close();

                return szName;
            }
            catch
            {
                return null;
            }
        }

        public static bool DeleteKey(RegistryKey rKey, string szPath)
        {
            bool bRtn = false;
            try
            {
                // DeleteSubKey throws when the subkey still has child keys, so false is returned
                // in that case.
                rKey.DeleteSubKey(szPath);
                // This closes the caller's rKey, so the key cannot be used after this call.
                rKey.Close();

                bRtn = true;
            }
            catch { }

            return bRtn;
        }


        public static bool DeltetValue(RegistryKey rKey, string sPath, string sName)
        {
            bool bRtn = false;
            try
            {
                RegistryKey szCU = rKey.OpenSubKey(sPath, true);
                // With throwOnMissingValue false, deleting an absent value still returns true.
                // Only a missing key or an access error returns false.
                szCU.DeleteValue(sName, false);
                szCU.Close();

                bRtn = true;
            }
            catch { }

            return bRtn;
        }
    }
}
