/*
 * Builds a fake device tree on disk for tests. Each instance makes a fresh temp root and sets
 * ADB_DEVICES to it. Add gives each serial a folder with model and route files and an empty
 * packages folder, and AddPackage writes one package file into it. The variable is process-wide,
 * so the newest instance wins.
 */
using System;
using System.IO;
using Xunit;

// The tests share one DeviceController and one ADB_DEVICES folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace questbx.Tests
{
    /// <summary>
    /// Makes device folders for the adb.exe stand-in in a new temp folder and points ADB_DEVICES at it.
    /// </summary>
    internal class TestDevices
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "questbx-" + Guid.NewGuid().ToString("N"));

        public TestDevices()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("ADB_DEVICES", Root);
        }

        public string Add(string serial, string model)
        {
            string device = Path.Combine(Root, serial);
            Directory.CreateDirectory(Path.Combine(device, "packages"));
            File.WriteAllText(Path.Combine(device, "model"), model + "\n");
            // Every device gets the same route line.
            File.WriteAllText(Path.Combine(device, "route"), "10.0.0.0/24 dev wlan0 proto kernel scope link src 10.0.0.42\n");
            return device;
        }

        public static void AddPackage(string device, string packageId, string versionCode, string versionName, string category)
        {
            // A null category leaves out the Category line. "LAUNCHER" yields a line quoting
            // android.intent.category.LAUNCHER. Writing the same id again overwrites the file.
            File.WriteAllText(Path.Combine(device, "packages", packageId),
                $"  Package [{packageId}]:\n    versionCode={versionCode} minSdk=23 targetSdk=29\n    versionName={versionName}\n" +
                (category == null ? "" : $"        Category: \"android.intent.category.{category}\"\n"));
        }
    }
}
