using System;
using UnityEngine;

namespace TutorialDisplayExample
{
    /// <summary>
    /// Reads logic commands from standard input, one a line, runs each on the host's display, plays
    /// one frame and prints what each peer's text shows.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            DisplayHost host = new DisplayHost();
            host.PlayFrame();
            Print(host);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }

                Console.WriteLine($"> {line.Trim()}");
                host.Execute(line.Trim());
                host.PlayFrame();
                Print(host);
            }

            host.Stop();
        }

        private static void Print(DisplayHost host)
        {
            Console.WriteLine($"  host:   {DisplayHost.Describe(host.HostDisplay)}");
            Console.WriteLine($"  client: {DisplayHost.Describe(host.ClientDisplay)}");
        }
    }
}
