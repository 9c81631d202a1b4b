/*
 * Checks what QuestHelper.IsQuestConnected returns, and the model and serial it leaves on the
 * DeviceController singleton, for a Quest 2, an empty device list and a device that is not a
 * Quest.
 */
using questbx.Controller;
using questbx.Utility;
using Xunit;

namespace questbx.Tests
{
    public class QuestHelperTests
    {
        [Fact]
        public void FindsTheQuest2AndPassesOverAPhoneListedBeforeIt()
        {
            var devices = new TestDevices();
            devices.Add("0PHONE01", "Pixel 7");
            devices.Add("1WMHH0042", "Quest 2");

            Assert.True(QuestHelper.IsQuestConnected());
            Assert.Equal(QuestModel.QUEST_2, DeviceController.GetInstance().Model);
            Assert.Equal("1WMHH0042", DeviceController.GetInstance().SerialNumber);
        }

        [Fact]
        public void NoDeviceGivesNone()
        {
            // Constructing TestDevices without adding a device is enough to leave the list empty.
            new TestDevices();

            Assert.False(QuestHelper.IsQuestConnected());
            Assert.Equal(QuestModel.NONE, DeviceController.GetInstance().Model);
        }

        [Fact]
        public void OnlyANonQuestModelGivesUnknown()
        {
            // A device that is present but not a Quest gives UNKNOWN rather than NONE.
            new TestDevices().Add("0PHONE01", "Pixel 7");

            Assert.False(QuestHelper.IsQuestConnected());
            Assert.Equal(QuestModel.UNKNOWN, DeviceController.GetInstance().Model);
        }
    }
}
