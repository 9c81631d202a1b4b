/*
 * Detects a connected headset by listing adb devices and asking each online serial for its product
 * model. The first serial that reports a known Quest model is stored, with its model, on
 * DeviceController. The stored model becomes NONE when adb lists no device, and UNKNOWN when no
 * listed device matches a known model.
 */
using System;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;

using questbx.Constants;
using questbx.Controller;

namespace questbx.Utility
{
    public enum QuestModel
    {
        NONE, QUEST, QUEST_2, UNKNOWN
    }

    public class QuestHelper
    {
        public static bool IsQuestConnected()
        {
            string adb_result = CmdHelper.RunCmd("/C " + Globals.ADB_EXECUTABLE_ABSOLUTE_PATH + " devices");
            Console.WriteLine(adb_result);
            Console.WriteLine("---------------------------------------");

            // When no device is attached, adb prints only its header line, so trimmed output that
            // ends with the header means the list is empty.
            if (adb_result.Trim().EndsWith("List of devices attached"))
            {
                DeviceController.GetInstance().Model = QuestModel.NONE;
                return false;
            }

            //\r \n \t space
            string[] tokens = adb_result.Trim().Split(new string[] {"\r\n", "\t", " "}, StringSplitOptions.None);
            for (int i = 0; i < tokens.Length; i++)
            {
                Console.WriteLine(tokens[i]);
                // The i - 1 >= 0 check keeps a "device" token at index 0 from reading before the
                // start of the array.
                if (tokens[i] == "device" && i - 1 >= 0)
                {
                    QuestModel model = GetQuestModel(tokens[i - 1]);
                    if (model == QuestModel.QUEST || model == QuestModel.QUEST_2)
                    {
                        DeviceController.GetInstance().Model = model;
                        DeviceController.GetInstance().SerialNumber = tokens[i - 1];
                        return true;
                    }
                }
            }

            DeviceController.GetInstance().Model = QuestModel.UNKNOWN;
            return false;
        }

        public static QuestModel GetQuestModel(string serialNumber)
        {
            // adb is called directly with the given serial rather than through RunAdbCmd, because
            // no serial is stored on DeviceController yet at this point. Trim removes the trailing
            // line break before the name comparison.
            string modelName = CmdHelper.RunCmd("/C " + Globals.ADB_EXECUTABLE_ABSOLUTE_PATH + " -s " + serialNumber + " shell getprop ro.product.model").Trim();

            Console.WriteLine(modelName);

            if (modelName.Equals(Globals.QUEST_MODEL_NAME))
            {
                return QuestModel.QUEST;
            }
            else if (modelName.Equals(Globals.QUEST_2_MODEL_NAME))
            {
                return QuestModel.QUEST_2;
            }
            else
            {
                return QuestModel.UNKNOWN;
            }
        }
    }
}
