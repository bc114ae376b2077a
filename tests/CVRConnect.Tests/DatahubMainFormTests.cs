/*
 * Clicks through DatahubMainForm and checks the run log it writes. After one summed-figures run,
 * the log names the report count. The next form moves that log aside under a ._lo suffix.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CVRConnect.Tests
{
    public class DatahubMainFormTests
    {
        /// <summary>
        /// Searches nested controls depth-first and returns the first one whose Text matches
        /// exactly, or null. On null, the callers' cast and click would throw.
        /// </summary>
        private static Control Find(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Text == text) return child;
                var found = Find(child, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void RunLogsLineWithRunNumberAndNextStartKeepsOldLog()
        {
            string logname;
            using (var form = new DatahubMainForm())
            {
                logname = form.Vars.OutputDirectory + "CVR_" + form.Vars.UserName + ".log";
                form.Show();
                ((Button)Find(form, "Add report")).PerformClick();
                ((Button)Find(form, "Summed figures")).PerformClick();
                Assert.Equal(1, form.Vars.ImportRunNumber);
            }
            Assert.Contains("Summed figures on 1 report(s)", File.ReadAllText(logname));

            using (new DatahubMainForm())
            {
                Assert.False(File.Exists(logname));
                Assert.Contains("(1)", File.ReadAllText(logname + "._lo"));
            }
            // Deletes the moved log, which the test otherwise leaves on disk.
            File.Delete(logname + "._lo");
        }
    }
}
