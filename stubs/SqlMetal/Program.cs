// Stand-in for SqlMetal.exe, the LINQ to SQL code generator, which can't be had on this machine.
// It generates nothing: it names itself, prints each argument it received, one a line, and
// exits 0, so that Build Project shows what the form asked for.
using System;

namespace SqlMetalStub
{
    static class Program
    {
        static int Main(string[] strArguments)
        {
            Console.WriteLine("SqlMetal.exe stand-in: generates nothing, prints its arguments");

            foreach (string strArgument in strArguments)
                Console.WriteLine(strArgument);

            return 0;
        }
    }
}
