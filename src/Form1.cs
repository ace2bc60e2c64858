/*
 * Main window. Open loads the first sheet of a chosen .xls or .xlsx file into the grid and
 * remembers its path. 分类求和 receives the grid and that path, 写入文件 receives only the path, 导出Excel
 * receives only the grid, and 另存为 receives neither.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace 数据处理
{
    public partial class Form1 : Form
    {
        #region   成员变量
        /// <summary>
        /// Stays "" until a file opens successfully, so 分类求和 and 写入文件 get "" before that.
        /// </summary>
        private string ActiveFileName = "";
            //记录当前Excel的打开路径
        #endregion
        public Form1()
        {
            InitializeComponent();
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog opdlg = new OpenFileDialog();
            opdlg.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (opdlg.ShowDialog() == DialogResult.Cancel)
                return;
            //读取第一个Sheet
            DataSet ds = new FileClass1().getData(1, opdlg.FileName);
            // getData gives null for a missing sheet or a path it cannot read; the earlier grid
            // contents and path are then kept.
            if (ds == null)
            {
                MessageBox.Show("无法读取该文件！", "错误提示");
                return;
            }
            this.dataGridView1.DataSource = ds.Tables[0];
            this.ActiveFileName = opdlg.FileName;
        }

        private void 分类求和ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new DiferSum(this.dataGridView1, this.ActiveFileName).ShowDialog();
        }

        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FileClass1().ToExcel(this.dataGridView1);
        }

        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FileClass1().save();
        }

        private void 写入文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (new DataproceClass1().DifferSum(this.ActiveFileName))
                MessageBox.Show("已写入文件！", "信息提示");
        }
    }
}
