/*
 * xUnit checks of the demo program and its log store. ProgramTests capture console output to check
 * each annunciator line and run TestDriver4's own check. RepositoryTests save a log tagged with a
 * fresh Guid, read it back, copy it into a new temp folder, and confirm that names reaching
 * outside the store are refused. All paths are relative to the test working directory.
 */
using System;
using System.IO;
using TestDemo;
using TestHarnessDemo;
using Xunit;

// Console is redirected in some tests and saveLog writes to it, so none run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UnitTests
{
  public class ProgramTests
  {
    /// <summary>
    /// Swaps Console.Out for a StringWriter and restores the original in finally, even if run
    /// throws.
    /// </summary>
    static string output(Action run)
    {
      TextWriter console = Console.Out;
      StringWriter captured = new StringWriter();
      Console.SetOut(captured);
      try { run(); }
      finally { Console.SetOut(console); }
      return captured.ToString();
    }

    [Fact]
    public void annunciatorsWriteTheirLine()
    {
      Assert.Equal("\n  CodeToTest2 say: hi", output(() => new CodeToTest2().annunciator("hi")));
      Assert.Equal("\n  CodeToTest3 say: hi", output(() => new CodeToTest3().annunciator("hi")));
    }

    [Fact]
    public void testDriverPassesItsLocalTest()
    {
      // Clears any earlier copy of that log so the driver's run starts without it.
      File.Delete(Path.Combine("..", "..", "..", "Tests", "Kay2020-10-03_02-57-56-PM.txt"));
      ITest test = TestDriver4.create();
      Assert.True(test.test());
      Assert.Equal("saveLog, getLog works\ncopyFileTo works", test.extraLog());
    }
  }

  public class RepositoryTests
  {
    static string save()
    {
      // The Guid makes each saved log unique, so a stale file cannot pass the read-back check.
      string log = "Author Date-time: Tst2020-01-01_00-00-00-AM\r\n" + Guid.NewGuid();
      Assert.True(Repository.saveLog(log));
      return log;
    }

    [Fact]
    public void getLogReturnsTheSavedLog()
    {
      string log = save();
      Assert.Equal(log, Repository.getLog("Tst2020-01-01_00-00-00-AM.txt"));
      // Unknown names return this text rather than file contents.
      Assert.Equal("not avaliable", Repository.getLog("Missing-" + Guid.NewGuid() + ".txt"));
    }

    [Fact]
    public void copyFileToCopiesIntoANewFolder()
    {
      string log = save();
      string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Assert.True(Repository.copyFileTo("Tst2020-01-01_00-00-00-AM.txt", target));
      Assert.Equal(log, File.ReadAllText(Path.Combine(target, "Tst2020-01-01_00-00-00-AM.txt")));
      Directory.Delete(target, true);
    }

    [Fact]
    public void namesOutsideTheStoreAreRefused()
    {
      string outside = Path.Combine("..", "README.md");
      Assert.Equal("not avaliable", Repository.getLog(outside));
      Assert.False(Repository.copyFileTo(outside, Path.GetTempPath()));
      // A name containing ../ must be rejected, and no file may be written above the store.
      Assert.False(Repository.saveLog("Author Date-time: ../outside-the-store-1234"));
      Assert.False(File.Exists(Path.Combine("..", "..", "..", "outside-the-store-1234.txt")));
    }
  }
}
