/*
 * Turns filtered dumpsys output into package metadata. Each getter runs one dumpsys query,
 * filtered by findstr, through AdbHelper and parses the matching text; empty output gives null.
 * GetMetaData combines the version code, version name and category, and leaves the icon null.
 */
using System;
using System.Windows.Media.Imaging;
using questbx.Constants;
using questbx.Controller;

namespace questbx.Utility
{
    public class PackageHelper
    {
        public static (string packageId, string versionCode, string versionName, string category, BitmapSource icon) GetMetaData(string packageId)
        {
            return (
                    packageId,
                    GetVersionCode(packageId),
                    GetVersionName(packageId),
                    GetCategory(packageId),
                    icon: null
                );
        }

        public static string GetVersionCode(string packageId)
        {
            string s = AdbHelper.GetPackageInfo(packageId, "versionCode");

            if (String.IsNullOrEmpty(s))
            {
                return null;
            }

            // Example: the line "  versionCode=29 minSdk=23" is trimmed, split on whitespace to
            // its first token "versionCode=29", and split on '=' to return "29".
            return s.Trim().Split()[0].Split('=')[1];
        }

        public static string GetVersionName(string packageId)
        {
            string s = AdbHelper.GetPackageInfo(packageId, "versionName");

            if (String.IsNullOrEmpty(s))
            {
                return null;
            }

            // Returns the text between the first '=' and any second one, so "versionName=1.2.3"
            // yields "1.2.3".
            return s.Trim().Split('=')[1];
        }

        public static string GetCategory(string packageId)
        {
            return FindInfoLauncherCategory(AdbHelper.GetPackageInfo(packageId, "Category"));
        }

        public static string FindInfoLauncherCategory(string input)
        {
            if (!String.IsNullOrEmpty(input))
            {
                // The input is split on whitespace, and the first token naming the INFO or
                // LAUNCHER category is returned with its quotes removed. For example, the token
                // "\"android.intent.category.LAUNCHER\"" becomes android.intent.category.LAUNCHER.
                foreach (string s in input.Trim().Split())
                {
                    //android.intent.category.INFO or android.intent.category.LAUNCHER
                    if (s.Contains("android.intent.category.INFO") || s.Contains("android.intent.category.LAUNCHER"))
                    {
                        return s.Replace("\"", "");
                    }
                }
            }
            return null;
        }
    }
}
