// The start: builds the levels, loads "logo" (or the level named in the arguments) and runs the commands
// read from standard input, one a line. With the argument "touch" the levels get the touch scripts
// instead of the mouse/keyboard ones.
using System;
using System.Linq;
using UnityEngine;

Levels.Register(args.Contains("touch"));
Engine.Load(args.FirstOrDefault(a => a != "touch") ?? "logo");
string line;
while ((line = Console.ReadLine()) != null) Commands.Run(line);
