// The start: the game at its main menu, then one command a line from standard input until it ends or the
// game quits. The first argument names the PlayerPrefs file.
Host.Start(args.Length > 0 ? args[0] : "prefs.txt");
string line;
while ((line = System.Console.ReadLine()) != null && Host.Execute(line))
{
}
