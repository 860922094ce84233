/*
 * Contract for a runnable check: test returns pass or fail, extraLog returns extra text.
 */
namespace TestHarnessDemo
{
  public interface ITest
  {
    bool test();
    string extraLog();
  }
}
