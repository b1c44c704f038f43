/*
 * xUnit tests for LogHelper: each test writes through one logging method, then reads the file back
 * and checks its lines, text or bytes. Most tests log into a new temporary directory, while the
 * info test reads a dated daily file under the application base's log folder.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Logger
{
    public class LogHelperTests
    {
        private static string NewFile()
        {
            // Each call creates a new directory, so one test's appends never meet another test's
            // file.
            return Path.Combine(Directory.CreateTempSubdirectory().FullName, "log.txt");
        }

        [Fact]
        public void LogInfoWritesDailyFileOnlyWhenAsked()
        {
            // Unique messages keep older lines in the shared daily file from passing or failing
            // the checks.
            string Msg = Guid.NewGuid().ToString();
            string Other = Guid.NewGuid().ToString();
            LogHelper.LogInfo(Msg, true);
            LogHelper.LogInfo(Other, false);
            string[] Lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "log", DateTime.Now.ToString("yyyyMMdd") + "loginfo.txt"));
            Assert.Contains(Lines, Line => Line.EndsWith(">" + Msg));
            Assert.DoesNotContain(Lines, Line => Line.Contains(Other));
        }

        [Fact]
        public void LogErrorAppends()
        {
            string FileName = NewFile();
            LogHelper.LogError(FileName, "one");
            LogHelper.LogError(FileName, "two");
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(FileName));
        }

        [Fact]
        public void LogIncomingMsgWritesInEncoding()
        {
            string FileName = NewFile();
            LogHelper.LogIncomingMsg(FileName, "héllo ü €", Encoding.Unicode);
            Assert.Equal("héllo ü €" + Environment.NewLine, File.ReadAllText(FileName, Encoding.Unicode));
        }

        [Fact]
        public void LogOutGoingMsgWritesInEncoding()
        {
            string FileName = NewFile();
            LogHelper.LogOutGoingMsg(FileName, "héllo ü", Encoding.Latin1);
            // Comparing raw bytes means a byte-order mark or other encoding would fail.
            Assert.Equal(Encoding.Latin1.GetBytes("héllo ü" + Environment.NewLine), File.ReadAllBytes(FileName));
        }
    }
}
