/*
 * Builds and runs hidden child processes and returns their captured standard output. Each layer
 * adds to the one below it: RunAdbCmd wraps an adb command for cmd.exe /C, RunCmd fixes cmd.exe as
 * the executable, and RunExecutable starts the process, reads its output and waits for it to end.
 */
using System.Diagnostics;
using questbx.Constants;
using questbx.Controller;

namespace questbx.Utility
{
    public class CmdHelper
    {
        /// <summary>
        /// UseShellExecute must be false for output redirection to work. When workingDirectory is
        /// null, the process keeps the default working directory.
        /// </summary>
        public static Process AssembleProcess(string executableFileName, string arguments, string workingDirectory = null)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = executableFileName,
                Arguments = arguments,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            if (workingDirectory != null)
            {
                process.StartInfo.WorkingDirectory = workingDirectory;
            }
            return process;
        }

        public static string RunExecutable(string executableFileName, string arguments, string workingDirectory = null)
        {
            Process process = AssembleProcess(executableFileName, arguments, workingDirectory);
            process.Start();

            // Output is read to the end before WaitForExit, so the child cannot stall on a full
            // output pipe while the parent waits for it.
            string result = process.StandardOutput.ReadToEnd();

            process.WaitForExit();
            process.Close();

            return result;
        }

        /// <summary>
        /// Equal to CmdHelper.RunExecutable("cmd.exe", arguments, workingDirectory);
        /// </summary>
        public static string RunCmd(string arguments, string workingDirectory = null)
        {
            return RunExecutable(Globals.COMMAND_EXECUTABLE, arguments, workingDirectory);
        }

        public static string RunAdbCmd(string option, string workingDirectory = null)
        {
            // For example, option " shell ip route" with serial ABC gives /C
            // ""<dir>\tools\adb.exe" -s ABC shell ip route". cmd strips only the outer pair of
            // quotes, which keeps the quoted path intact. The option must begin with a space
            // because it is appended directly after the serial.
            return RunCmd($"/C \"{Globals.ADB_EXECUTABLE_ABSOLUTE_PATH} -s {DeviceController.GetInstance().SerialNumber}{option}\"", workingDirectory);
        }
    }
}
