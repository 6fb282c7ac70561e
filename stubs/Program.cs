// Starts both stand-ins for the example until the process is stopped:
// Renrilix.Qiwi.Stubs.exe QIWI_PORT SQL_PORT PRV_ID API_ID API_PASSWORD
using System;
using System.Threading;

namespace Renrilix.Qiwi.Stubs
{
    static class Program
    {
        static void Main(string[] args)
        {
            var qiwi = new QiwiApiStub(int.Parse(args[0]), int.Parse(args[2]), args[3], args[4]);
            var sql = new SqlServerStub(int.Parse(args[1]));
            Console.WriteLine("QIWI API stand-in at " + qiwi.Address);
            Console.WriteLine("SQL Server stand-in at " + sql.ConnectionString);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
