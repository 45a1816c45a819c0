using System;

/// <summary>
/// The start: loads the level for the robot named by the argument (1, 2 or 3) and reads one
/// command a line from standard input, printing what the screen shows after each.
/// </summary>
public static class Program {

    public static void Main(string[] args)
    {
        level game = new level(args.Length > 0 ? int.Parse(args[0]) : 1);
        Console.WriteLine(game.show());
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            Console.WriteLine(game.command(line));
        }
    }
}
