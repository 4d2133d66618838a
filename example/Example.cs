/*
 * Writes four settings into a fresh INI file in the temp folder, reads them back into a PatchInfo,
 * lists the sections and writes a log line, then sets, lists and removes a value and its key under
 * HKCU\Software\ZenriLioExample. The steps must run in this order, because each read depends on
 * the write before it.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace ZenriLio
{
    // Does a caller's part once: a game's settings in an INI file, a log line and a registry value.
    static class Example
    {
        static void Main()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ZenriLioExample");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "game.ini");
            // Deleting the file first makes each run start from an empty file, so the reads
            // reflect only the writes below; File.Delete does nothing when the file is absent.
            File.Delete(ini);

            clsIni.setIni(ini, "Game", "Gname", "Sample Game");
            clsIni.setIni(ini, "Game", "ctimer", "45");
            clsIni.setIni(ini, "Game", "LoginOK", "True");
            clsIni.setIni(ini, "Patch", "path", dir);

            PatchInfo info = new PatchInfo();
            info.Gname = clsIni.ReadString(ini, "Game", "Gname", "");
            // Passing the field's current value as the default keeps PatchInfo's own starting
            // ctimer if the key is missing or not a number.
            info.ctimer = clsIni.ReadInteger(ini, "Game", "ctimer", info.ctimer);
            info.LoginOK = clsIni.ReadBool(ini, "Game", "LoginOK");
            info.path = clsIni.ReadString(ini, "Patch", "path", "");
            Console.WriteLine("Gname={0} ctimer={1} LoginOK={2} path={3}", info.Gname, info.ctimer, info.LoginOK, info.path);

            Console.WriteLine("sections: " + string.Join(", ", clsIni.getSectionLst(ini).ToArray()));
            string log = Path.Combine(dir, "patch.log");
            clsIni.OutLogFile(log, "read " + info.Gname, true);
            Console.WriteLine("log: " + File.ReadAllText(log).Trim());

            string key = @"Software\ZenriLioExample";
            clsReg.SetValueHKCU(key, "LastVer", "1.0.2");
            Console.WriteLine("LastVer={0} values: {1}", clsReg.GetValueHKCU(key, "LastVer", "none"),
                string.Join(", ", clsReg.GetValueAll(Registry.CurrentUser, key)));
            // Removing the value and then the key leaves nothing from this run under HKCU.
            clsReg.DeltetValue(Registry.CurrentUser, key, "LastVer");
            Console.WriteLine("removed: {0}", clsReg.DeleteKey(Registry.CurrentUser, key));
        }
    }
}
