/*
 * Prints a labelled message to the console; Main sends one test message through an instance.
 */
using System;

namespace TestHarnessDemo
{
    public class CodeToTest3
    {
        public void annunciator (string msg)
        {
            Console.Write(string.Format("\n  CodeToTest3 say: {0}", msg));
        }
        static private void Main(string[] args)
        {
            CodeToTest3 ctt3 = new CodeToTest3();
            ctt3.annunciator("this is a test");
            // The message write leaves no trailing newline, so this ends the output line.
            Console.Write("\n\n");
        }
    }
}
