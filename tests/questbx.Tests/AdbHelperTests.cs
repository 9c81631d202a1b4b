/*
 * Pushes files and folders with AdbHelper and checks where they land by reading the folder that
 * TestDevices.Add returns, in which a device path such as /sdcard/Movies appears as sdcard/Movies.
 * xUnit builds a new instance for each test, so the constructor registers a Quest 2 and calls
 * IsQuestConnected to record it before every push.
 */
using System.IO;
using questbx.Utility;
using Xunit;

namespace questbx.Tests
{
    public class AdbHelperTests
    {
        private readonly TestDevices _devices = new TestDevices();
        private readonly string _device;

        public AdbHelperTests()
        {
            _device = _devices.Add("1WMHH0042", "Quest 2");
            QuestHelper.IsQuestConnected();
        }

        [Fact]
        public void PushFilePutsTheFileAtFolderSlashDestination()
        {
            string source = Path.Combine(_devices.Root, "clip.mp4");
            File.WriteAllText(source, "movie");

            AdbHelper.PushFile(source, "/sdcard/Movies", "a.mp4");

            Assert.Equal("movie", File.ReadAllText(Path.Combine(_device, "sdcard", "Movies", "a.mp4")));
        }

        [Fact]
        public void PushFolderPutsTheFolderUnderExternalStorage()
        {
            string source = Path.Combine(_devices.Root, "videos");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "b.mp4"), "movie");

            // A bare folder name is placed under /sdcard, as the assertion on sdcard/Videos shows.
            AdbHelper.PushFolder(source, "Videos");

            Assert.Equal("movie", File.ReadAllText(Path.Combine(_device, "sdcard", "Videos", "b.mp4")));
        }

        [Fact]
        public void AnArgumentHoldingAQuotePushesNothing()
        {
            string source = Path.Combine(_devices.Root, "clip.mp4");
            File.WriteAllText(source, "movie");

            // A quote in the destination name makes PushFile return an empty string, and not even
            // the sdcard folder gets created.
            Assert.Equal(string.Empty, AdbHelper.PushFile(source, "/sdcard/Movies", "a\".mp4"));
            Assert.False(Directory.Exists(Path.Combine(_device, "sdcard")));
        }
    }
}
