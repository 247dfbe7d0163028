// Stand-in T+ open-API server: dotnet run -- <prefix e.g. http://127.0.0.1:5080/> <user> <password> <account number>
using System;
using System.Threading;
using TPlusServer;

if (args.Length != 4)
{
    Console.WriteLine("usage: TPlusServer <prefix e.g. http://127.0.0.1:5080/> <user> <password> <account number>");
    return 1;
}
using var server = OpenApiServer.Start(args[0], args[1], args[2], int.Parse(args[3]));
Console.WriteLine("T+ open-API stand-in listening on " + args[0] + " (Ctrl+C stops it)");
Thread.Sleep(Timeout.Infinite);
return 0;
