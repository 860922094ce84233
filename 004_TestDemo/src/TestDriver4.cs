/*
 * Exercises Repository's static log and copy methods as an ITest: a harness builds it through
 * create, runs test, then reads extraLog for the status text. Main runs the same sequence
 * standalone and prints pass or fail.
 */
using System;
using TestHarnessDemo;

namespace TestDemo
{ 
  public class TestDriver4 : ITest
  {
    Repository code;
    /// <summary>
    /// Holds one status line per check; only test appends to it, so extraLog returns empty text
    /// until test has run.
    /// </summary>
    private string extraLog_;

    public TestDriver4()
    {
      code = new Repository();
      extraLog_ = "";
    }
    public static ITest create()
    {
      return new TestDriver4();
    }
    public bool test()
    {
      bool result = true;
      // Test saveLog and getLog.
      string logString = "Author Date-time: Kay2020-10-03_02-57-56-PM\r\n" +
                         "Test driver: TestDriver.dll\r\n" +
                         "Code tested: CodeToTest.dll\r\n" +
                         "Results: \r\n" +
                         "TEST TestRep PASSED.\r\n" +
                         "comme si comme ca";
      Repository.saveLog(logString);
      string fetchedLog = Repository.getLog("Kay2020-10-03_02-57-56-PM.txt");
      // The check passes only if fetching by this name returns exactly the saved text, line breaks
      // included.
      if (logString == fetchedLog)
      {
        Console.Write("\n  saveLog, getLog works");
        extraLog_ += "saveLog, getLog works";
        Console.Write("\n\n  Fetched log:\n{0}", fetchedLog);
      }
      else
      {
        result = false;
        Console.Write("\n  saveLog, getLog not working");
        extraLog_ += "saveLog, getLog not working";
      }
      // Test copyFileTo.
      if (Repository.copyFileTo("Kay2020-10-03_02-57-56-PM", "NotExist") == false)
      {
        // This check counts as working only when copyFileTo returns false for these arguments, so
        // a true return fails the test.
        Console.Write("\n\n  copyFileTo works");
        extraLog_ += "\ncopyFileTo works";
      }
      else
      {
        result = false;
        Console.Write("\n\n  copyFileTo not working");
        extraLog_ += "\ncopyFileTo not working";
      }
      // Both checks always run, and either one failing makes the whole result false.
      return result;
    }
    public string extraLog() { return extraLog_; }

    static void Main(string[] args)
    {
      Console.Write("\n  Local test:");
      ITest test = create();
      if (test.test()) Console.Write("\n\n  test passed");
      else Console.Write("\n\n  test failed");
      Console.Write("\n\n");
    }
  }
}
