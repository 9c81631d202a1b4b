using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using questbx.Utility;
using questbx.Constants;
using questbx.Controller;

namespace questbxDebugTool
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "快斯特宝箱调试工具";
            Console.WriteLine(AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("---------------------------------------");

            // Also records the chosen serial on DeviceController; later adb calls pass it with -s,
            // so it must run before any package query. Without a headset there is nothing to query.
            if (!QuestHelper.IsQuestConnected())
            {
                Console.ReadKey();
                return;
            }

            Console.WriteLine("---------------------------------------");

            string packages = AdbHelper.GetPackages("-3");
            packages = packages.Replace("package:", string.Empty);
            Console.WriteLine(packages);

            Console.WriteLine("---------------------------------------");

            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();

            // Packages are queried concurrently, so output lines appear in no fixed order and
            // failures are collected rather than stopping the loop, and printed after it.
            Parallel.ForEach(packages.Trim().Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries), packageId => {
                // The environment package is skipped from the listing.
                try {if (!string.IsNullOrWhiteSpace(packageId) && !packageId.Contains("com.oculus.environment.prod"))
                        {
                            var metaData = PackageHelper.GetMetaData(packageId);
                            Console.WriteLine($"{metaData.packageId} | {metaData.versionCode} | {metaData.versionName} | {metaData.category}");
                        }
                    } catch (Exception ex) {
                        exceptions.Enqueue(ex);
                }
            });

            foreach (Exception ex in exceptions)
            {
                Console.WriteLine(ex);
            }

            Console.WriteLine("---------------------------------------");

            // The last space-separated token of the route output is printed as the headset
            // address.
            string route = CmdHelper.RunAdbCmd(" shell ip route");
            string[] routeTokens = route.Trim().Split(' ');
            Console.WriteLine(routeTokens[routeTokens.Length - 1]);

            Console.ReadKey();
        }
    }
}
