/*
 * Entry point of the Windows Forms app: it applies visual style settings, then shows the main form
 * or, after a fixed cutoff, only a warning.
 */
using System;
using System.Windows.Forms;

namespace WinOfficeApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Compares against the local system clock.
            if (DateTime.Now < Convert.ToDateTime("2023/12/02 20:30:00"))// 截至时间 2023年12月2日20:30
            {
                Application.Run(new Form1());
            }
            else
            {
                MessageBox.Show("软件已过期，请与开发者联系！！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
