using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using questbx.Constants;
using questbx.Controller;

namespace questbx.Utility
{
    public class AdbHelper
    {
        public static string GetPackages(string option)
        {
            return CmdHelper.RunAdbCmd($" shell pm list packages {option}");
        }

        /// <summary>
        /// Both tokens are restricted to letters, digits, dot, underscore and hyphen because they
        /// are spliced into a cmd.exe line; anything else yields an empty string.
        /// </summary>
        public static string GetPackageInfo(string packageId, string search)
        {
            if (!IsSafeToken(packageId) || !IsSafeToken(search))
            {
                return string.Empty;
            }
            // The pipe is evaluated by cmd.exe on the PC, so findstr filters the dumpsys output
            // locally.
            return CmdHelper.RunAdbCmd($" shell dumpsys package {packageId} | findstr {search}");
        }

        /// <summary>
        /// Push a file from PC to target device directory
        /// </summary>
        /// <param name="source">The file full path on PC</param>
        /// <param name="folder">The folder path on target device</param>
        /// <param name="destination">The file name on target device</param>
        public static string PushFile(string source, string folder, string destination)
        {
            // Arguments containing a double quote are refused since they are wrapped in quotes on
            // the command line.
            if (HasQuote(source) || HasQuote(folder) || HasQuote(destination))
            {
                return string.Empty;
            }
            return CmdHelper.RunAdbCmd($" push \"{source}\" \"{folder}/{destination}\"");
        }

        /// <summary>
        /// Push a first level folder from PC to target device external storage path
        /// </summary>
        /// <param name="source">The first level folder name on PC</param>
        /// <param name="destination">The directory name on target device</param>
        public static string PushFolder(string source, string destination)
        {
            if (HasQuote(source) || HasQuote(destination))
            {
                return string.Empty;
            }
            return CmdHelper.RunAdbCmd($" push \"{source}\" \"{Globals.EXTERNAL_STORAGE_PATH}/{destination}\"");
        }

        private static bool IsSafeToken(string value)
        {
            // Null passes and interpolates as nothing.
            return value == null || Regex.IsMatch(value, @"^[A-Za-z0-9._\-]*$");
        }

        private static bool HasQuote(string value)
        {
            return value != null && value.Contains("\"");
        }
    }
}
