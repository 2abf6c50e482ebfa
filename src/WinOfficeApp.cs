/*
 * Uses NPOI to read and rewrite the first table of a Word document. GetWordTable treats row 0 and
 * cell 0 as headers, builds a UserInfo per data row, blanks column 3 and saves the file over
 * itself. SetWord writes each entry's Password into column 3 by row position and saves again.
 */
using NPOI.XWPF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WinOfficeApp
{
    /// <summary>
    /// Holds one table row. Host comes from column 1 and UserName from column 2; Password is never
    /// set here, and only SetWord reads it.
    /// </summary>
    public class UserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string host { get; set; }
    }

    public class WordHelper
    {
        /// <summary>
        /// 获取表格内容
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public List<UserInfo> GetWordTable(string Path)
        {
			XWPFDocument document = new XWPFDocument(); // 创建一个新的 XWPFDocument 对象，用于处理 Word 文档

			List<UserInfo> vs_list = new List<UserInfo>();
            try
            {
				// The read stream must be closed before the FileMode.Create stream opens the same
				// path, truncates it and writes the document back.
				using (FileStream filestream = new FileStream(Path, FileMode.Open, FileAccess.ReadWrite))
				{
					XWPFDocument docx = new XWPFDocument(filestream);
					// Row 0 is skipped as a header. With 4 rows, i runs 0..2, which reads rows
					// 1..3 and yields 3 entries.
					for (int i = 0; i < docx.Tables[0].Rows.Count - 1; i++)
					{
						XWPFTableRow row = docx.Tables[0].Rows[i + 1];

						if (row == null)
						{
							continue;
						}
						UserInfo model = new UserInfo();
						// Cell 0 is skipped. With 4 cells, j+1 runs 1..3, and any cell past 3
						// falls through the switch.
						for (int j = 0; j < row.GetTableCells().Count - 1; j++)
						{
							XWPFTableCell cell = row.GetTableCells()[j + 1];						
							switch (j + 1)
							{
								case 1:
									model.host = cell.GetText();
									break;
								case 2:
									model.UserName = cell.GetText();
									break;
								case 3:
									// The change is saved below, so reading the table also erases
									// column 3 in the file.
									XWPFParagraph par = cell.Paragraphs[0];
									if (!string.IsNullOrEmpty(par.Text))
									{
										par.ReplaceText(par.Text, "");
									}
									break;
							}
						}
						vs_list.Add(model);
					}
					document = docx;
				}
				using (FileStream filestream = new FileStream(Path, FileMode.Create, FileAccess.Write))
				{
					filestream.Position = 0;
					document.Write(filestream); // 保存 XWPFDocument 对象到 Word 文档文件中
				}
				return vs_list;
			}
			catch (Exception ex)
			{
				// 弹出消息框，显示异常信息
				MessageBox.Show($"出错了:{ex.Message}","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// Null, not an empty list, marks failure.
				return null;
			}
        }

        /// <summary>
        /// 往表格填入数据
        /// </summary>
        /// <param name="WordPath"></param>
        /// <param name="userInfos"></param>
        public void SetWord(string WordPath, List<UserInfo> userInfos)
        {
            XWPFDocument document = new XWPFDocument();
            try
            {
                //读取word文件获取文件名
                string path = WordPath.Substring(0, WordPath.LastIndexOf(@"\") + 1);
                string name = WordPath.Substring(WordPath.LastIndexOf(@"\") + 1);
				using (FileStream filestream = new FileStream(WordPath, FileMode.Open, FileAccess.ReadWrite))
                {
                    XWPFDocument docx = new XWPFDocument(filestream);
                    XWPFTable table = docx.Tables[0];
                    // Data row i+1 takes userInfos[i]. A shorter list throws before anything is
                    // saved.
                    for (int i = 0; i < table.Rows.Count - 1; i++)
                    {
                        #region 写入Word
                        UserInfo userInfo = userInfos[i];
                        //填空缺少的标签或内容
                        for (int j = 0; j < table.Rows[i + 1].GetTableCells().Count - 1; j++)
                        {
                            switch (j + 1)
                            {
                                case 3:
									XWPFParagraph par = table.GetRow(i + 1).GetCell(j + 1).Paragraphs[0];
									if (!string.IsNullOrEmpty(par.Text))
									{
										par.ReplaceText(par.Text, "");
									}
									table.GetRow(i + 1).GetCell(j + 1).SetText(userInfo.Password);
									break;
                            }
                        }
                        #endregion
                    }
                    document = docx;
                }
				using (FileStream filestream = new FileStream(WordPath, FileMode.Create, FileAccess.Write))
				{
					filestream.Position = 0;
					document.Write(filestream);
				}
			}
            catch (Exception ex)
            {
				MessageBox.Show($"出错了:{ex.Message}", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Unlike GetWordTable, this method rethrows the error, so callers must handle it.
				throw;
            }
		}
    }

}
