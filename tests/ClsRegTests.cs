/*
 * Tests clsReg against the live registry under Software\ClsRegTests in both HKCU and HKLM. Dispose
 * removes that tree from both hives after each test. The tests cover setting and reading values,
 * listing subkeys and value names, and deleting values and keys. Writing under HKLM normally
 * requires administrator rights.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace ZenriLio.Tests
{
    public class ClsRegTests : IDisposable
    {
        const string Root = @"Software\ClsRegTests";

        public void Dispose()
        {
            // Passing false means a tree that this test never created raises no error.
            Registry.CurrentUser.DeleteSubKeyTree(Root, false);
            Registry.LocalMachine.DeleteSubKeyTree(Root, false);
        }

        [Fact]
        public void ValueSetUnderHKCUComesBack()
        {
            Assert.True(clsReg.SetValueHKCU(Root, "Name", "one"));
            Assert.Equal("one", clsReg.GetValueHKCU(Root, "Name", "none"));
            Assert.Equal("none", clsReg.GetValueHKCU(Root, "Missing", "none"));
        }

        [Fact]
        public void ValueSetUnderHKLMComesBack()
        {
            Assert.True(clsReg.SetValueHKLM(Root, "Name", 5));
            // The int 5 is read back as the string "5".
            Assert.Equal("5", clsReg.GetValueHKLM(Root, "Name", "none"));
            Assert.Equal("none", clsReg.GetValueHKLM(Root, "Missing", "none"));
        }

        [Fact]
        public void KeysAndValuesAreListed()
        {
            clsReg.SetValueHKCU(Root + @"\sub", "A", 1);
            clsReg.SetValueHKCU(Root, "B", "b");
            // Only direct children are listed: the subkey "sub" appears but not its value A, and B
            // is Root's only own value.
            Assert.Equal(new[] { "sub" }, clsReg.GetKeyAll(Registry.CurrentUser, Root));
            Assert.Equal(new[] { "B" }, clsReg.GetValueAll(Registry.CurrentUser, Root));
            // A missing key gives null rather than an empty array.
            Assert.Null(clsReg.GetKeyAll(Registry.CurrentUser, Root + @"\Missing"));
            Assert.Null(clsReg.GetValueAll(Registry.CurrentUser, Root + @"\Missing"));
        }

        [Fact]
        public void DeltetValueRemovesAValue()
        {
            clsReg.SetValueHKCU(Root, "Name", "one");
            Assert.True(clsReg.DeltetValue(Registry.CurrentUser, Root, "Name"));
            Assert.Equal("none", clsReg.GetValueHKCU(Root, "Name", "none"));
        }

        [Fact]
        public void DeleteKeyRemovesOnlyAKeyWithoutSubkeys()
        {
            clsReg.SetValueHKCU(Root + @"\sub", "A", 1);
            // Root still holds the subkey sub, so DeleteKey returns false. After sub is deleted,
            // the empty result (not null) shows that Root itself remains.
            Assert.False(clsReg.DeleteKey(Registry.CurrentUser, Root));
            Assert.True(clsReg.DeleteKey(Registry.CurrentUser, Root + @"\sub"));
            Assert.Empty(clsReg.GetKeyAll(Registry.CurrentUser, Root));
        }
    }
}
