// A stand-in for the Kaleidescape player: a plain device on 127.0.0.1 that
// answers the control protocol of ../shared/protocol.md. Not the real player.
using System;

namespace KaleidescapeDevice
{
    public class Program
    {
        //dotnet run --project stubs/KaleidescapeDevice -- [port]
        public static void Main(String[] args)
        {
            Player player = new Player(args.Length > 0 ? Convert.ToInt32(args[0]) : 10000);
            Console.WriteLine("Kaleidescape stand-in listening on 127.0.0.1:" + player.port);
            player.listen();
        }
    }
}
