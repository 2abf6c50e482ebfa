/*
 * Lets the user pick a .docx, reads its table into a list of UserInfo through WordHelper and shows
 * it in the grid, then later hands the same path and list back to WordHelper to write passwords.
 * The two fields carry state from the open handler to the write handler, so a successful open has
 * to come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinOfficeApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 当前打开的Word文件路径
        /// </summary>
        private string wordPath;
        /// <summary>
        /// 表格中的用户信息
        /// </summary>
        private List<UserInfo> userInfos;
        private WordHelper wordHelper = new WordHelper();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开Word，读取表格并显示
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            List<UserInfo> list = wordHelper.GetWordTable(openFileDialog1.FileName);
            // The fields change only on a non-null result, so a failed read leaves the previous
            // file and list in place.
            if (list == null)
            {
                return;
            }
            wordPath = openFileDialog1.FileName;
            userInfos = list;
            dataGridView1.DataSource = new BindingList<UserInfo>(userInfos);
        }

        /// <summary>
        /// 把输入的密码写入Word
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                wordHelper.SetWord(wordPath, userInfos);
            }
            catch (Exception)
            {
                // SetWord 已弹出错误信息
            }
        }
    }
}
