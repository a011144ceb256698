/*
 * Runs the DemoThreads assembly's entry point with console output captured, then checks that
 * "message #1" comes first and that each of messages 1 to 5 appears exactly once, with no other
 * lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace StartingThreads.Tests
{
  public class DemoThreadsTests
  {
      [Fact]
      public void MainPrintsEachMessageOnceWithFirstMessageFirst()
      {
          var output = new StringWriter();
          var stdout = Console.Out;
          Console.SetOut(output);
          try
          {
              Assembly.Load("DemoThreads").EntryPoint.Invoke(null, new object[] { new string[0] });
          }
          finally
          {
              // Restoring in finally keeps the console usable if the entry point throws.
              Console.SetOut(stdout);
          }

          // Trimming drops any trailing '\r', so Windows line endings still match.
          var lines = output.ToString().Split('\n').Select(l => l.Trim()).Where(l => l != "").ToList();
          Assert.Equal("message #1", lines[0]);
          for (int i = 1; i <= 5; ++i)
              Assert.Single(lines, "message #" + i);
          Assert.Equal(5, lines.Count);
      }
  }
}
