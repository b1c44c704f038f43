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
            return Path.Combine(Directory.CreateTempSubdirectory().FullName, "log.txt");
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
            Assert.Equal(Encoding.Latin1.GetBytes("héllo ü" + Environment.NewLine), File.ReadAllBytes(FileName));
        }
    }
}
