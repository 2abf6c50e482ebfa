/*
 * Tests WordHelper and Program.Main against real .docx files. NPOI builds a temporary document
 * with a four-column table, the code under test reads or writes it, and NPOI reads the table back
 * as one flat string for comparison. Each call under test runs inside CloseBoxes, which closes any
 * window that opens so a message box cannot block the run.
 */
using NPOI.XWPF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WinOfficeApp
{
    /// <summary>
    /// 启动、读取表格、写入密码三个功能的测试，放在一个类里，消息框不会互相重叠
    /// </summary>
    public class WordHelperTests
    {
        /// <summary>
        /// 执行操作，期间关闭弹出的每个窗口，返回它们的标题
        /// </summary>
        static List<string> CloseBoxes(Action action)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI message loop, which a modal message box keeps
            // running, so every 50 ms while a box is open its caption is recorded and the box is
            // closed.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied to a list first because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    captions.Add(form.Text);
                    form.Close();
                }
            };
            timer.Start();
            // Disposing in finally stops the timer even when the action throws, and the exception
            // still reaches the caller.
            try { action(); } finally { timer.Dispose(); }
            return captions;
        }

        /// <summary>
        /// 创建一个表格：表头和每行的序号、主机、用户名、密码
        /// </summary>
        static string MakeWord(params string[] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            XWPFDocument document = new XWPFDocument();
            XWPFTable table = document.CreateTable(rows.Length, 4);
            for (int i = 0; i < rows.Length; i++)
            {
                // Each row is comma-separated and needs four fields; "1,h1,u1," splits into "1",
                // "h1", "u1" and an empty password.
                string[] cells = rows[i].Split(',');
                for (int j = 0; j < 4; j++)
                {
                    table.GetRow(i).GetCell(j).SetText(cells[j]);
                }
            }
            using (FileStream filestream = File.Create(path))
            {
                document.Write(filestream);
            }
            return path;
        }

        static string ReadWord(string path)
        {
            using (FileStream filestream = File.OpenRead(path))
            {
                // Rows are joined by semicolons and cells by commas, giving for example
                // "序号,主机,用户名,密码;1,h1,u1,pw1".
                return string.Join(";", new XWPFDocument(filestream).Tables[0].Rows
                    .Select(row => string.Join(",", row.GetTableCells().Select(cell => cell.GetText()))));
            }
        }

        [Fact]
        public void MainPastCutoffShowsOnlyExpiryWarning()
        {
            // Main is private and static, so it is found by reflection; the test expects exactly
            // one window, with the caption "警告".
            MethodInfo main = typeof(Form1).Assembly.GetType("WinOfficeApp.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(new[] { "警告" }, CloseBoxes(() => main.Invoke(null, null)));
        }

        [Fact]
        public void GetWordTableReadsRowsAndBlanksPasswords()
        {
            string path = MakeWord("序号,主机,用户名,密码", "1,h1,u1,p1", "2,h2,u2,p2");
            List<UserInfo> list = null;
            Assert.Empty(CloseBoxes(() => list = new WordHelper().GetWordTable(path)));
            Assert.Equal(new[] { "h1:u1", "h2:u2" }, list.Select(u => $"{u.host}:{u.UserName}"));
            Assert.All(list, u => Assert.Null(u.Password));
            // Reading also clears the password column in the file itself, while the header row
            // keeps its text.
            Assert.Equal("序号,主机,用户名,密码;1,h1,u1,;2,h2,u2,", ReadWord(path));
        }

        [Fact]
        public void GetWordTableReturnsNullOnError()
        {
            // Starting from a non-null list shows that the null comes from GetWordTable and not
            // from the lambda never running.
            List<UserInfo> list = new List<UserInfo>();
            CloseBoxes(() => list = new WordHelper().GetWordTable("/nonexistent.docx"));
            Assert.Null(list);
        }

        [Fact]
        public void SetWordWritesPasswordsIntoColumn3()
        {
            string path = MakeWord("序号,主机,用户名,密码", "1,h1,u1,", "2,h2,u2,");
            List<UserInfo> list = new List<UserInfo> { new UserInfo { Password = "pw1" }, new UserInfo { Password = "pw2" } };
            new WordHelper().SetWord(path, list);
            new WordHelper().SetWord(path, list); // 再写一次：替换，不追加
            Assert.Equal("序号,主机,用户名,密码;1,h1,u1,pw1;2,h2,u2,pw2", ReadWord(path));
        }

        [Fact]
        public void SetWordThrowsOnShortList()
        {
            string path = MakeWord("序号,主机,用户名,密码", "1,h1,u1,", "2,h2,u2,");
            List<UserInfo> list = new List<UserInfo> { new UserInfo { Password = "pw1" } };
            // One password for two data rows makes SetWord throw, and the exception passes out
            // through CloseBoxes.
            Assert.Throws<ArgumentOutOfRangeException>(() => CloseBoxes(() => new WordHelper().SetWord(path, list)));
        }
    }
}
