/*
 * Checks how PackageHelper reads the version code, version name and category of a package on a
 * registered Quest 2, and which ids and categories give null.
 */
using questbx.Utility;
using Xunit;

namespace questbx.Tests
{
    public class PackageHelperTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the device already exists when
        /// IsQuestConnected selects it.
        /// </summary>
        private readonly string _device = new TestDevices().Add("1WMHH0042", "Quest 2");

        public PackageHelperTests()
        {
            QuestHelper.IsQuestConnected();
        }

        [Fact]
        public void GetMetaDataReadsVersionsAndCategory()
        {
            TestDevices.AddPackage(_device, "com.example.game", "120", "1.2.0", "LAUNCHER");

            var metaData = PackageHelper.GetMetaData("com.example.game");

            Assert.Equal("com.example.game", metaData.packageId);
            Assert.Equal("120", metaData.versionCode);
            Assert.Equal("1.2.0", metaData.versionName);
            // The short category that was stored comes back with the android.intent.category.
            // prefix.
            Assert.Equal("android.intent.category.LAUNCHER", metaData.category);
        }

        [Fact]
        public void AnIdThatGetPackageInfoRefusesGivesNoVersionCode()
        {
            TestDevices.AddPackage(_device, "com.example.game", "120", "1.2.0", "LAUNCHER");

            // An id with '&' and a further command gives null, not the version of the package it
            // starts with.
            Assert.Null(PackageHelper.GetVersionCode("com.example.game&whoami"));
        }

        [Fact]
        public void ADumpWithoutInfoOrLauncherGivesNoCategory()
        {
            TestDevices.AddPackage(_device, "com.example.service", "3", "0.3", "DEFAULT");

            Assert.Null(PackageHelper.GetCategory("com.example.service"));
        }
    }
}
