// Starts the stand-ins for the example: Renrilix.Qiwi.Stubs.exe QIWI_PORT PRV_ID API_ID API_PASSWORD
// They run until the process is stopped.
using System;
using System.Threading;

namespace Renrilix.Qiwi.Stubs
{
    static class Program
    {
        static void Main(string[] args)
        {
            var qiwi = new QiwiApiStub(int.Parse(args[0]), int.Parse(args[1]), args[2], args[3]);
            Console.WriteLine("QIWI API stand-in at " + qiwi.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
