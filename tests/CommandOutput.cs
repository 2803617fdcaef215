using System;
using System.IO;

namespace Tests
{
    /// <summary>The tests' one way to run a command of the program and read what it printed.</summary>
    internal static class CommandOutput
    {
        /// <summary>Runs a command of the program with its output captured; returns the exit code.</summary>
        internal static int Run(Func<string[], int> p_Command, out string p_Output, params string[] p_Args)
        {
            StringWriter l_out = new StringWriter();
            TextWriter l_console = Console.Out;
            Console.SetOut(l_out);
            // The finally puts the console back even when the command throws, and still hands out
            // what was printed up to then.
            try { return p_Command(p_Args); }
            finally { Console.SetOut(l_console); p_Output = l_out.ToString(); }
        }
    }
}
