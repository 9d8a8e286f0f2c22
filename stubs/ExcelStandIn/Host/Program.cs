// Stand-in for Excel and its Office libraries: the program's start.
using System;

namespace ExcelStandIn
{
    internal static class Program
    {
        /// <summary>ExcelStandIn.exe [--addin path.dll]... [file.csv]...</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            using (ExcelHost host = ExcelHost.Start(args))
                System.Windows.Forms.Application.Run(host.Window);
        }
    }
}
