/*
 * Runs questbxDebugTool.exe from the application folder against a Quest 2 holding three packages.
 * It expects one row per package in the form id, version code, version name and full category, no
 * row for com.oculus.environment.prod, and the headset address as the last text.
 */
using System.Diagnostics;
using System.IO;
using questbx.Constants;
using questbx.Utility;
using Xunit;

namespace questbx.Tests
{
    public class DebugToolTests
    {
        [Fact]
        public void PrintsARowForEachPackageAndTheHeadsetAddress()
        {
            var devices = new TestDevices();
            string device = devices.Add("1WMHH0042", "Quest 2");
            TestDevices.AddPackage(device, "com.example.game", "120", "1.2.0", "LAUNCHER");
            TestDevices.AddPackage(device, "com.example.tool", "7", "0.7", "INFO");
            TestDevices.AddPackage(device, "com.oculus.environment.prod", "1", "1.0", null);

            Process process = CmdHelper.AssembleProcess(Path.Combine(Globals.APP_EXECUTABLE_DIRECTORY, "questbxDebugTool.exe"), "");
            process.StartInfo.RedirectStandardInput = true;
            process.Start();
            // Closing input at once means any read the tool makes gets end of stream instead of
            // waiting.
            process.StandardInput.Close();
            // Reading all output before WaitForExit keeps a full output pipe from stalling the
            // tool.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            Assert.Contains("com.example.game | 120 | 1.2.0 | android.intent.category.LAUNCHER", output);
            Assert.Contains("com.example.tool | 7 | 0.7 | android.intent.category.INFO", output);
            Assert.DoesNotContain("com.oculus.environment.prod |", output);
            Assert.EndsWith("10.0.0.42", output.TrimEnd());
        }
    }
}
