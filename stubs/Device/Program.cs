// The start: plays the phone in a terminal. Serves the flight data (stubs/Device/data, or --data DIR),
// launches the app through AndroidHost.Device, then reads one command a line and prints the screen after each.
using Android.Telephony;
using AndroidHost;

var data = args.Length == 2 && args[0] == "--data" ? args[1] : Path.Combine(AppContext.BaseDirectory, "data");
using var server = new DataServer(data);
using var device = Device.Launch(typeof(FlightInfo.Android.Obvino.MainActivity).Assembly);
Console.Write(device.Screen());
string line;
while (!device.Finished && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.FirstOrDefault())
        {
            case "tap": device.Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : null); break;
            case "item": device.Item(int.Parse(words[1])); break;
            case "refresh": device.Refresh(); break;
            case "back": device.Back(); break;
            case "network": device.NetworkOn = words[1] == "on"; break;
            case "sim": device.Sim = words[1] == "ready" ? SimState.Ready : SimState.Absent; break;
            case "screen": case null: break;
            default:
                Console.WriteLine("commands: tap NAME [ROW], item ROW, refresh, back, network on|off, sim ready|absent, screen");
                continue;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
    {
        Console.WriteLine("! " + e.Message);
    }
    Console.Write(device.Screen());
}
