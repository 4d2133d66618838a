/*
 * Tests clsIni against real files in a random temp folder. xUnit builds a new ClsIniTests instance
 * for each test, so the constructor makes the folder for that test and Dispose deletes it
 * recursively afterward. The tests check several things: that values round-trip through setIni and
 * the typed readers, and what each reader returns when a key is missing or unparsable. They also
 * check the overload that takes a path and a name, how sections are listed, and when a log file is
 * recreated and when it is appended to.
 */
using System;
using System.IO;
using Xunit;

namespace ZenriLio.Tests
{
    public class ClsIniTests : IDisposable
    {
        /// <summary>
        /// GetRandomFileName gives each instance a fresh folder name, so one test's files don't
        /// carry over into another test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string file;

        public ClsIniTests()
        {
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "game.ini");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SetIniWritesWhatTheReadersGiveBack()
        {
            clsIni.setIni(file, "Game", "Name", "Old");
            clsIni.setIni(file, "Patch", "Count", "3");
            clsIni.setIni(file, "Patch", "Size", "40000");
            clsIni.setIni(file, "Game", "Login", "True");
            clsIni.setIni(file, "Patch", "Path", @"C:\Game");
            // Rewriting Game/Name after other keys checks that a later write to an existing key
            // wins.
            clsIni.setIni(file, "Game", "Name", "New");
            Assert.Equal("New", clsIni.ReadString(file, "Game", "Name", "none"));
            Assert.True(clsIni.ReadBool(file, "Game", "Login"));
            Assert.Equal(3, clsIni.ReadInteger(file, "Patch", "Count", 0));
            Assert.Equal(40000, clsIni.ReadInteger(file, "Patch", "Size", 0));
            Assert.Equal(@"C:\Game", clsIni.getIni(file, "Patch", "Path"));
            // Writes alternate between the two sections, yet each section comes back once, in the
            // order it was first written.
            Assert.Equal(new object[] { "Game", "Patch" }, clsIni.getSectionLst(file).ToArray());
        }

        [Fact]
        public void MissingKeyGivesEachReadersDefault()
        {
            clsIni.setIni(file, "Game", "Name", "x");
            Assert.Equal("none", clsIni.ReadString(file, "Game", "Other", "none"));
            Assert.Equal(7, clsIni.ReadInteger(file, "Game", "Other", 7));
            // ReadBool takes no default, so a missing key reads as false.
            Assert.False(clsIni.ReadBool(file, "Game", "Other"));
            // getIni returns an empty string for a missing section.
            Assert.Equal("", clsIni.getIni(file, "Other", "Name"));
        }

        [Fact]
        public void SetIniJoinsPathAndName()
        {
            // The folder is passed with a trailing separator and the file name separately, and the
            // read below goes through Path.Combine, so both forms must reach the same file.
            clsIni.setIni(dir + Path.DirectorySeparatorChar, "joined.ini", "Game", "Name", "x");
            Assert.Equal("x", clsIni.getIni(Path.Combine(dir, "joined.ini"), "Game", "Name"));
        }

        [Fact]
        public void ReadIntegerOfTextGivesDefault()
        {
            clsIni.setIni(file, "Game", "Count", "many");
            Assert.Equal(5, clsIni.ReadInteger(file, "Game", "Count", 5));
        }

        [Fact]
        public void GetSectionLstListsTheSections()
        {
            File.WriteAllText(file, "[Game]\r\nName=x\r\n[Patch]\r\nCount=1\r\n");
            Assert.Equal(new object[] { "Game", "Patch" }, clsIni.getSectionLst(file).ToArray());
            // A missing file gives an empty list, not an exception.
            Assert.Empty(clsIni.getSectionLst(Path.Combine(dir, "missing.ini")));
        }

        [Fact]
        public void OutLogFileCreatesAnewThenAppends()
        {
            string log = Path.Combine(dir, "patch.log");
            // The file is seeded with old content, so the result shows that passing true replaces
            // the file and that the call without the flag appends.
            File.WriteAllText(log, "old\n");
            clsIni.OutLogFile(log, "first", true);
            clsIni.OutLogFile(log, "second");
            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(log));
        }
    }
}
