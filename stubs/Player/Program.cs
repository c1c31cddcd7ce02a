// Stand-in for the Unity player: loads scene 0, runs frames at about 30 a second on the main thread
// and plays the commands typed on standard input (read on another thread), one a line.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine.Host;

public static class Program
{
    public static int Main()
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        Scene0.Register();
        Engine.LoadLevel(0);
        while (!Commands.Quitted)
        {
            string line;
            if (lines.TryTake(out line))
            {
                string output = Commands.Run(line);
                if (output.Length > 0) Console.WriteLine(output);
            }
            else if (lines.IsCompleted) Commands.Run("quit");
            else Commands.Frame();
        }
        return 0;
    }
}
