// The host's command loop: one command a line on standard input (see README.md).
using System;
using System.IO;
using BepInEx;

var world = new Herbalist.Example.World(Directory.GetCurrentDirectory());
string line;
while ((line = Console.ReadLine()) != null)
{
    ThreadingHelper.RunQueued();
    if (line.Trim() == "quit") break;
    string output = world.Run(line);
    if (output.Length > 0) Console.WriteLine(output);
}
world.Quit();
