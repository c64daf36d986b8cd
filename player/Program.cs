// Starts the game as Unity would and reads the player's commands, one a line, from the file named
// as the first argument or from standard input.
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        GamePlayer player = new GamePlayer();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            Console.Write(player.run(line));
        }
        return 0;
    }
}
