/*
 * Holds the static paths and names the app shares. The adb executable is located in a tools folder
 * beside the running program, and the model names are compared with the product model that a
 * device reports.
 */
using System;
using System.IO;

namespace questbx.Constants
{
    public class Globals
    {
        public static string APP_EXECUTABLE_DIRECTORY = AppDomain.CurrentDomain.BaseDirectory;
        public static string TOOLS_RELATIVE_DIRECTORY = "tools";
        public static string ADB_EXECUTABLE_RELATIVE_PATH = Path.Combine(TOOLS_RELATIVE_DIRECTORY, "adb.exe");
        /// <summary>
        /// The path is wrapped in double quotes so that a directory containing spaces stays one
        /// token through cmd.exe. Callers insert it without adding quotes.
        /// </summary>
        public static string ADB_EXECUTABLE_ABSOLUTE_PATH = $"\"{Path.Combine(APP_EXECUTABLE_DIRECTORY, ADB_EXECUTABLE_RELATIVE_PATH)}\"";
        public static string COMMAND_EXECUTABLE = "cmd.exe";
        public static string QUEST_MODEL_NAME = "Quest";
        public static string QUEST_2_MODEL_NAME = "Quest 2";
        public static string EXTERNAL_STORAGE_PATH = "/sdcard";
    }
}
