/*
 * Lets the user pick a category column and a total column from the caller's grid, then writes one
 * total per category into that grid. Both lists get every header in column order, so a selected
 * index is also a grid column index. Confirming sorts on the category column so that equal values
 * sit together. ColumSum then adds NName and Sum columns to the bound DataTable and fills them
 * from the top row down, and the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace 数据处理
{
    public partial class DiferSum : Form
    {
        #region   成员变量
        private DataGridView pDataGridView1 = new DataGridView();
            //记录数据表
        private string ActiveFileName1 = "";
            //记录当前Excel的打开路径
        #endregion
        #region  窗体部分
        public DiferSum(DataGridView pDataGridView, string ActiveFilename)
        {
            InitializeComponent();
            // The grid is kept by reference, so the sort and the added columns appear in the
            // caller's grid.
            this.pDataGridView1 = pDataGridView;
                //记录数据表
            this.ActiveFileName1 = ActiveFilename;
                //记录Excel数据表路径
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void DiferSum_Load(object sender, EventArgs e)
        {
            //向分类列添加可供选择的数据
            this.GetDifCumHeader();
            //向求和列添加可供选择的数据
            this.GetSumCombHeader();
        }

        public bool GetDifCumHeader()
        {
            for (int i = 0; i < pDataGridView1.ColumnCount;i++ )
            {
                this.DifferComb.Items.Add(pDataGridView1.Columns[i].HeaderText.ToString());
            }
            return true;
        }

        public bool GetSumCombHeader()
        {
            for (int i = 0; i < pDataGridView1.ColumnCount; i++)
            {
                this.SumComb.Items.Add(pDataGridView1.Columns[i].HeaderText.ToString());
            }
            return true;
        }
        #endregion

        private void DifferSumButton_Click(object sender, EventArgs e)
        {
            //分类列对应的数列
            int DifferIndex = this.DifferComb.SelectedIndex;
            //求和列对应的数列
            int SumIndex=this.SumComb.SelectedIndex;
            //未选定两列时不做处理
            if (DifferIndex < 0 || SumIndex < 0) return;
            //对分类列对应的列进行排序
            this.ColumSort(DifferIndex,this.pDataGridView1);
            //在数据表的尾部进行求和数据的增添,包括分类列和求和列(相应的列)
            this.ColumSum(SumIndex,DifferIndex,this.pDataGridView1);
            //命令完成将窗口关闭；
            this.Close();
        }

        public bool ColumSort(int Columindex, DataGridView pdatagridview)
        {
            //排序前首先获得制定的列的信息
            DataGridViewColumn newColumn = pdatagridview.Columns[Columindex];
            ListSortDirection direction = ListSortDirection.Ascending;
            //如果该列已是当前排序列，则将排序方式反转；
            //否则按照Ascending升序排序
            if (pdatagridview.SortedColumn != null &&
                pdatagridview.SortedColumn.Equals(newColumn))
            {
                // Repeating a sort on the same column flips its order; grouping still works
                // because equal values stay next to each other either way.
                direction = (pdatagridview.SortOrder == SortOrder.Ascending) ?
                    ListSortDirection.Descending : ListSortDirection.Ascending;
            }
            //利用DataGridView自定义的排序方法
            pdatagridview.Sort(newColumn, direction);
            return true;
        }

        public bool ColumSum(int SumIndex, int DiffColumIndex, DataGridView pdatagridview)
        {
            //对当前修改的数据表先进行增添列列名的设定
            DataTable NewTable = pdatagridview.DataSource as DataTable;
            //再次求和时先去掉上次添加的两列
            if (NewTable.Columns.Contains("NName"))
            {
                // Both columns are removed together because they are always added together;
                // without this, a second run would fail when it added a duplicate column name.
                NewTable.Columns.Remove("NName");
                NewTable.Columns.Remove("Sum");
            }
            NewTable.Columns.Add("NName");
            NewTable.Columns.Add("Sum");
            //重新设置pdatagridview的数据表数据源为新添加列名的数据表
            pdatagridview.DataSource = null;
            // Resetting DataSource makes the grid pick up the two new table columns, which the
            // loop below addresses as the last two grid columns.
            pdatagridview.DataSource = NewTable;

            
            //声明具体的求和变量，并将变量初始化为第一行求和列的值
            double Sum = this.SumValue(pdatagridview.Rows[0].Cells[SumIndex].Value);
            
            //新录入的行的初值
            int NewRows=0;
            // i + 1 stops at RowCount - 2, so the grid's last row, the placeholder row when adding
            // rows is allowed, is never read. Example: sorted categories A, A, B with values 1, 2,
            // 5 give RowCount 4; i=0 makes Sum 3, then i=1 writes A and 3 to row 0 and restarts
            // Sum at 5.
            for (int i = 0; i < pdatagridview.RowCount - 2; i++)
            {
                //字符串种类判定参数
                //用于判定第i行对应分类列的值和第(i+1)行对应分类列中值是否相等
                string sCompareCurrentStr1 = pdatagridview.Rows[i].Cells[DiffColumIndex].Value.ToString();
                // A DBNull category reads as an empty string, so blank cells group together;
                // string.Compare is case-sensitive, so "a" and "A" form separate groups.
                string sCompareCurrentStr2 = pdatagridview.Rows[i+1].Cells[DiffColumIndex].Value.ToString();
                if (string.Compare(sCompareCurrentStr1, sCompareCurrentStr2) == 0)
                {
                    Sum = Sum + this.SumValue(pdatagridview.Rows[i + 1].Cells[SumIndex].Value);
                }
                //如果相邻两行属于同一类，求和列的数据值进行累加；
                //否则将分类值和Sum值写入新行
                else
                {
                    pdatagridview.Rows[NewRows].Cells[pdatagridview.ColumnCount - 2].Value =
                        pdatagridview.Rows[i].Cells[DiffColumIndex].Value;
                    pdatagridview.Rows[NewRows].Cells[pdatagridview.ColumnCount - 1].Value = Sum;

                    NewRows = NewRows + 1;

                    Sum = this.SumValue(pdatagridview.Rows[i + 1].Cells[SumIndex].Value);
                }
            }
            
            // The last group is written after the loop; in the example, B and 5 go to row 1.
            // Math.Max keeps the index at 0 when the grid has fewer than two rows.
            pdatagridview.Rows[NewRows].Cells[pdatagridview.ColumnCount - 2].Value = 
                pdatagridview.Rows[Math.Max(0, pdatagridview.RowCount - 2)].Cells[DiffColumIndex].Value;
            pdatagridview.Rows[NewRows].Cells[pdatagridview.ColumnCount - 1].Value = Sum; 
            //数据填充完成
            
            return true;
        }

        //求和列单元格的值：空单元格记为0，文本形式的数字按数字计
        private double SumValue(object Value)
        {
            return Convert.IsDBNull(Value) ? 0 : Convert.ToDouble(Value);
        }
    }
}
