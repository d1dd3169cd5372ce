// Stands in for the phone and the Android head (PerfectTest.Droid): starts the app, prints the
// screen, and reads touches and dialog answers from standard input.
using System;
using System.Globalization;
using System.Threading;
using PhoneHost;

Phone.Interactive = true;
Console.WriteLine("Phone stand-in: tap N | back | menu | go N | sleep S | screen | quit; a line while a dialog is open answers it.");
Phone.Start();
Console.WriteLine(Phone.Screen());
bool echo = Console.IsInputRedirected;
string line;
while ((line = Console.ReadLine()) != null)
{
    if (echo) Console.WriteLine("> " + line);
    bool sleep = line.TrimStart().StartsWith("sleep ", StringComparison.OrdinalIgnoreCase);
    if (Phone.DialogOpen && !sleep) Phone.Answer(line);
    else
    {
        var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var word = parts.Length > 0 ? parts[0].ToLowerInvariant() : "";
        int.TryParse(parts.Length > 1 ? parts[1] : "", out int n);
        if (word == "quit" || word == "exit") break;
        else if (word == "tap") Phone.Tap(n);
        else if (word == "back") Phone.Back();
        else if (word == "menu") { Console.WriteLine(Phone.Menu()); continue; }
        else if (word == "go") Phone.Go(n);
        else if (word == "sleep" && double.TryParse(parts.Length > 1 ? parts[1] : "", NumberStyles.Float, CultureInfo.InvariantCulture, out double s))
            Thread.Sleep(TimeSpan.FromSeconds(s));
        else if (word != "screen") { Console.WriteLine("? tap N | back | menu | go N | sleep S | screen | quit"); continue; }
    }
    Phone.Settle();
    Console.WriteLine(Phone.Screen());
}
