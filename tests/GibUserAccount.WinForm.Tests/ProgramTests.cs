/*
 * Checks that Program's private static IsNetFramework472OrLaterInstalled reads the Release value
 * under the local machine's .NET Framework 4 Full setup key. It should return true for the
 * machine's current value and false once Release is lowered, and the key is restored afterwards.
 */
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace GibUserAccount.WinForm.Tests
{
    /// <summary>
    /// The start's .NET Framework 4.7.2 check, against the registry copy that stubs/with-stubs makes.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void Net472Check_FollowsTheReleaseValue()
        {
            // Reached through reflection because the method is not public; the binding flags must
            // match its private static declaration, or GetMethod returns null and Invoke throws.
            var check = typeof(Program).GetMethod("IsNetFramework472OrLaterInstalled", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)check.Invoke(null, null));

            // The second argument opens the key for writing, which needs write access to HKLM.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\", true))
            {
                var release = key.GetValue("Release");
                try
                {
                    // The False assertion below requires this value to be one the check rejects.
                    key.SetValue("Release", 461807);
                    Assert.False((bool)check.Invoke(null, null));
                }
                finally
                {
                    // The value read before the change is written back in finally, so a failed
                    // assertion still leaves the registry as other tests expect.
                    key.SetValue("Release", release);
                }
            }
        }
    }
}
