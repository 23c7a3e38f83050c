// Starts the game at "splash" and feeds the host a command a line from standard input.
Console.WriteLine("commands: click NAME, enter A B, wait SECONDS, show, quit");
var host = new Host(Console.Out);
string line;
while ((line = Console.ReadLine()) != null && host.Run(line)) { }
