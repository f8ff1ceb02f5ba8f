// The start: the menu scene, then one command a line from standard input until it ends.
using System;

Game.Start();
Console.WriteLine(Game.Status());
string command;
while ((command = Console.ReadLine()) != null)
    Console.WriteLine(Game.Execute(command));
