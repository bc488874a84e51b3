// Loads the first argument's scene or Screen1, then runs console lines until input ends.
Host.Start(args.Length > 0 ? args[0] : "Screen1");
string line;
while ((line = System.Console.ReadLine()) != null) Host.Run(line);
