using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLib;
using Xunit;

namespace LandeNix.Tests
{
    public class LogTests
    {
        [Fact]
        public void ErrorLog_FailedWrite_LaterWritesGoOn()
        {
            DateTime now = DateTime.Now;
            string path = Application.StartupPath + "\\" + typeof(CLog).Assembly.GetName().Name + "_" + string.Format("{0:D4}{1:D2}{2:D2}", now.Year, now.Month, now.Day) + ".err";
            // A folder in the file's place makes the open fail, as a locked file or a full disk does.
            if (File.Exists(path)) File.Delete(path);
            Directory.CreateDirectory(path);
            Assert.ThrowsAny<Exception>(() => CLog.ERROUT("fails"));
            Directory.Delete(path);
            Assert.True(Task.Run(() => CLog.ERROUT("free")).Wait(3000));
        }
    }
}
