// Stand-in for Xamarin.Essentials, whose served netstandard build throws for every device API: only the members the app calls, answered by this Linux machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>Key/value settings kept in a text file under LocalApplicationData (looked up on every call).</summary>
    public static class Preferences
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "xamarin.essentials.preferences.txt");

        // One "key=value" line per entry, both escaped with Uri.EscapeDataString.
        static Dictionary<string, string> Load()
        {
            var map = new Dictionary<string, string>();
            var path = FilePath;
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    var i = line.IndexOf('=');
                    if (i > 0) map[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                }
            return map;
        }

        static string Read(string key) { lock (gate) return Load().TryGetValue(key, out var v) ? v : null; }

        static void Write(string key, string value)
        {
            lock (gate)
            {
                var map = Load();
                if (value == null) map.Remove(key); else map[key] = value;
                var path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllLines(path, map.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
            }
        }

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;
        public static bool Get(string key, bool defaultValue) => bool.TryParse(Read(key), out var v) ? v : defaultValue;
        public static DateTime Get(string key, DateTime defaultValue) =>
            DateTime.TryParse(Read(key), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var v) ? v : defaultValue;

        /// <summary>A null value removes the key.</summary>
        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, bool value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value) => Write(key, value.ToString("o", CultureInfo.InvariantCulture));
    }

    public enum DeviceType { Unknown, Physical, Virtual }

    /// <summary>A physical Android 13 phone.</summary>
    public static class DeviceInfo
    {
        public static DeviceType DeviceType => DeviceType.Physical;
        public static Version Version => new Version(13, 0);
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        /// <summary>Internet when any non-loopback network interface of this machine is up, else None.</summary>
        public static NetworkAccess NetworkAccess
        {
            get
            {
                try
                {
                    return NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                        n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                        ? NetworkAccess.Internet : NetworkAccess.None;
                }
                catch (NetworkInformationException) { return NetworkAccess.Unknown; }
            }
        }
    }

    public enum DisplayOrientation { Unknown, Portrait, Landscape }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation)
        {
            Width = width; Height = height; Density = density; Orientation = orientation;
        }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public DisplayOrientation Orientation { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A portrait phone: 1080x2160 pixels at density 2.625, i.e. 411x823 Forms units.</summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2160, 2.625, DisplayOrientation.Portrait);
    }

    public static class Launcher
    {
        /// <summary>
        /// Only writes the URI to the console and completes at once; Xamarin.Essentials hands the
        /// URI to the platform to open.
        /// </summary>
        public static Task OpenAsync(string uri) { Console.WriteLine("[Launcher] open " + uri); return Task.CompletedTask; }
        public static Task OpenAsync(Uri uri) => OpenAsync(uri?.ToString());
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        /// <summary>
        /// Only prints the URI and launch mode; Xamarin.Essentials opens it in a browser.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine($"[Browser] open {uri} ({launchMode})");
            return Task.CompletedTask;
        }
    }

    public class ShareFile
    {
        public ShareFile(string fullPath) => FullPath = fullPath;
        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }
        public ShareFile File { get; set; }
    }

    public static class Share
    {
        /// <summary>
        /// Only prints the file path and title; Xamarin.Essentials opens the platform's share
        /// dialog.
        /// </summary>
        public static Task RequestAsync(ShareFileRequest request)
        {
            Console.WriteLine($"[Share] share file {request?.File?.FullPath} titled \"{request?.Title}\"");
            return Task.CompletedTask;
        }
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }
}
