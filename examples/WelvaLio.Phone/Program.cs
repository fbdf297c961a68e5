// The phone: runs WelvaLio (as Android, or as iOS with the argument "ios") and reads commands from standard input.
using System;
using WelvaLio.Platform;
using Xamarin.Forms;

var phone = new Phone(args.Length > 0 && args[0].Equals("ios", StringComparison.OrdinalIgnoreCase) ? TargetPlatform.iOS : TargetPlatform.Android);
Console.Write(phone.Run(""));
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    if (line.Trim().Length > 0)
        Console.Write("\n> " + line.Trim() + "\n" + phone.Run(line));
}
