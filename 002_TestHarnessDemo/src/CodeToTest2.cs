/*
 * Main creates an instance and passes it a fixed message, which the instance writes to the
 * console.
 */
using System;

namespace TestHarnessDemo
{
    public class CodeToTest2
    {
        public void annunciator(string msg)
        {
            Console.Write("\n  CodeToTest2 say: {0}", msg);
        }
        static void Main(string[] args)
        {
            CodeToTest2 demo = new CodeToTest2();
            demo.annunciator("this is a test");
            // Write adds no line ending, so this ends the output line.
            Console.Write("\n\n");
        }
    }
}
