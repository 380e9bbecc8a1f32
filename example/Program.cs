using System;
using System.Diagnostics;

//O início do jogo: cada linha é um botão do UIManager (SelectGame 1, clickOption3, Menu, Quit, ...)
//ou o nome de um campo e o valor digitado nele (TextQuestionTable3 3)
public static class Program
{
    public static void Main()
    {
        Host host = new Host();
        Stopwatch clock = Stopwatch.StartNew();
        while (!host.quit)
        {
            Console.Write(host.Screen() + "> ");
            string line = Console.ReadLine();
            if (line == null)
            {
                break;
            }
            host.Frame(line, (float)clock.Elapsed.TotalSeconds);
            clock.Restart();
        }
    }
}
