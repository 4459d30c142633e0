/*
 * Opens the menu scene, then answers each input line until input ends or the line is quit.
 */
using System;

Host.Open("SniperWelcome");
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	Console.WriteLine(Host.Run(line));
}
