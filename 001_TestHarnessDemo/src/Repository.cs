/*
 * Reads, copies and writes files in a Tests folder three directory levels above the process's
 * current working directory. Each public static method rebuilds that path, combines it with a
 * caller-supplied name, and calls isInside so the resolved file stays under that folder before
 * touching the disk. The methods share no state and can be called in any order.
 */
using System;
using System.IO;

namespace TestHarnessDemo
{
  public class Repository
  {
    public static string getLog(string logName)
    {
      //get result logs file from Tests folder
      string currentPath = System.IO.Path.GetFullPath(@"..\..\..\");
      string testPath = System.IO.Path.Combine(currentPath, "Tests");
      string file = System.IO.Path.Combine(testPath, logName);
      // A name such as ..\x resolves outside Tests and, like a missing file, gives the fallback
      // text instead of an exception.
      if (isInside(testPath, file) && System.IO.File.Exists(file))
      {
        return System.IO.File.ReadAllText(file);
      }
      else
        return "not avaliable";
    }

    public static bool copyFileTo(string file, string targetPath)
    {
      string currentPath = System.IO.Path.GetFullPath(@"..\..\..\");
      string testPath = System.IO.Path.Combine(currentPath, "Tests");
      string filePath = System.IO.Path.Combine(testPath, file);
      string targetFile = System.IO.Path.Combine(targetPath, file);
      // Both checks run before the target directory is created, so a rejected name leaves the disk
      // untouched.
      if (!isInside(testPath, filePath) || !isInside(targetPath, targetFile))
        return false;
      //create target directory if it doesn't exist
      if (!System.IO.Directory.Exists(targetPath))
      {
        System.IO.Directory.CreateDirectory(targetPath);
      }
      //copy the file from Tests folder to target path
      if (System.IO.File.Exists(filePath))
      {

        System.IO.File.Copy(filePath, targetFile, true);
        return true;
      }
      else
        return false;

    }

    public static bool saveLog(string logString)
    {
      Console.Write("\n");
      // Characters 18 through 42 of the log text become the file name, so logString must be at
      // least 43 characters long or Substring throws ArgumentOutOfRangeException.
      string logName = logString.Substring(18, 25);
      logName += ".txt";
      string currentPath = System.IO.Path.GetFullPath(@"..\..\..\");
      string testPath = System.IO.Path.Combine(currentPath, "Tests");
      string file = System.IO.Path.Combine(testPath, logName);
      if (!isInside(testPath, file))
        return false;
      // An existing log with the same 25-character name is overwritten.
      System.IO.File.WriteAllText(file, logString);
      return true;

    }

    private static bool isInside(string baseDir, string path)
    {
      // The appended separator stops a sibling such as C:\a\Tests2 from matching the base
      // C:\a\Tests. It also means the base folder itself never counts as inside.
      string fullBase = System.IO.Path.GetFullPath(baseDir).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
      string fullPath = System.IO.Path.GetFullPath(path);
      return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
    }

  }

}
