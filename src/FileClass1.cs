/*
 * Moves table data between Excel files and the application. getData reads one named sheet through
 * OLE DB into a DataSet and returns null on any failure. ToExcel starts Excel through COM, copies
 * a grid's headers and visible cells into a new workbook and saves it. save lets the user pick an
 * existing .xls file and sets one cell with NPOI, the same edit DataproceClass1.DifferSum makes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb; 
using System.IO; 
using Excel = Microsoft.Office.Interop.Excel;
using NPOI.HSSF.UserModel;
using System.Runtime.InteropServices;


namespace 数据处理
{
    class FileClass1
    {
        #region
        //获取Excel表格
        public DataSet getData(int i,string FileName) //FileName文件路径；i为excel的第几个sheet
        {
            try
            {
                string fileType = Path.GetExtension(FileName);
                // A path with no extension returns null before any connection is tried.
                if (string.IsNullOrEmpty(fileType)) return null;

                using (DataSet ds = new DataSet())
                {
                    string strConn;
                    // Only an exact lowercase ".xls" uses the Jet provider, and any other
                    // extension goes to ACE. HDR=YES takes the first row as column names, and
                    // IMEX=1 reads mixed columns as text.
                    if (fileType == ".xls")
                        strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";" + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
                    else
                        strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";" + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                    // The sheet is chosen by name, not by position: i = 1 queries [Sheet1$], so a
                    // renamed sheet is not found.
                    string strExcel = " SELECT * FROM [Sheet" + i + "$]";
                    using (OleDbConnection mycon = new OleDbConnection(strConn))
                    {
                        using (OleDbDataAdapter da = new OleDbDataAdapter(strExcel, mycon))
                        {
                            mycon.Open();
                            da.Fill(ds);
                            mycon.Close(); 

                        }
                    }
                    if (ds == null || ds.Tables.Count <= 0) return null;
                    return ds;
                }
            }
            catch
            {
                // Every failure, such as a missing provider or a missing sheet, ends as null, so
                // the caller cannot tell the causes apart.
                return null;
            }

        }


        //数据导入Excel
        public void ToExcel(DataGridView dataGridView1)
        {
            try
            {
                if (dataGridView1.Rows.Count == 0) return;
                //读出数据到Excel
                Excel.Application xlApp = (Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                xlApp.Visible = true;
                xlApp.Application.Workbooks.Add(true);
                //列名
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Visible == true)
                    {
                        // Excel cells are one-based, so grid column i goes to Excel column i + 1.
                        xlApp.Cells[1, i + 1] = dataGridView1.Columns[i].HeaderText;//将每一列表头的列名写到第一行
                    }
                }
                //将每个单元格的数据写入Excel
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)//每一行
                {
                    // Rows.Count - 1 skips the grid's last row, the placeholder row when adding
                    // rows is allowed; data start at Excel row 2, under the headers.
                    System.Windows.Forms.Application.DoEvents(); //强制处理此线程上的所有当前在队列中的 Windows 消息。
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)//每一列
                    {
                        // Hidden columns are skipped but keep their j + 1 position, which leaves a
                        // blank Excel column.
                        if (dataGridView1.Columns[j].Visible == true)
                        {
                            if (dataGridView1[j, i].ValueType == typeof(string))
                            {
                                // A leading apostrophe makes Excel store the value as text, so
                                // "007" keeps its leading zeros.
                                xlApp.Cells[i + 2, j + 1] = "'" + dataGridView1[j, i].Value.ToString();
                            }
                            else
                            {
                                xlApp.Cells[i + 2, j + 1] = dataGridView1[j, i].Value.ToString();
                            }
                        }
                    }
                }

                // Turning alerts off stops overwrite and save prompts from blocking the save that
                // follows.
                xlApp.DisplayAlerts = false;
                xlApp.AlertBeforeOverwriting = false;
                xlApp.ActiveWorkbook.Save();

                ((Excel._Application)xlApp).Save("D:\\KKHMD.xls");

                xlApp.Quit();
                xlApp = null; //将 Microsoft Office Excel 与 COM 完全分离

                GC.Collect();

                System.Windows.Forms.MessageBox.Show("文件已经成功导出！", "信息提示");
            }
            catch (Exception e) //捕获异常
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "错误提示");
            }
        }

        //另存为
        public void save()
        {
            // FileMode.Open below needs the chosen file to exist, and an open dialog checks this
            // by default.
            System.Windows.Forms.OpenFileDialog opdlgExportExecl = new System.Windows.Forms.OpenFileDialog();
            //Filter 属性上的文件扩展名必须使用分号分隔(";")  
            opdlgExportExecl.Filter = "Excel(*.xls)|*.xls";
            if (opdlgExportExecl.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            //得到文件名
            string FileName = opdlgExportExecl.FileName;
            FileStream fs =
                new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);

            HSSFWorkbook hwk = new HSSFWorkbook(fs);
            // Index 1 is the second sheet, row and cell, because NPOI counts from zero.
            HSSFSheet hsheet =
                (HSSFSheet)hwk.GetSheetAt(1);
            //这是根据指定的索引来确定在哪个Sheet

            HSSFRow hrow = (HSSFRow)hsheet.GetRow(1);
            //这是根据指定的行来确定在哪行
            hrow.GetCell(1).SetCellValue("1");
            //这是根据行确定哪列，然后再为其设置值

            FileStream fileStream = 
                new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
            hwk.Write(fileStream);
            fs.Close();
            fileStream.Close();

        }

        #endregion
    }
}
