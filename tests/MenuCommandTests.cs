/*
 * xUnit tests call each menu command's code directly against real files. Each test gets a fresh
 * temporary folder that is also the current directory, so relative outputs land there and are
 * deleted afterwards. Modal dialogs opened by the code under test are answered by a timer that
 * finds the open modal form and acts on it as a user would. Grids are placed in a shown form
 * before binding so their columns and cells exist. Parallel runs are off because the tests share
 * the current directory and the application's list of open forms.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

//窗体在同一线程上依次测试
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 数据处理.Tests
{
    public class MenuCommandTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder. The old current directory is kept so Dispose can
        /// restore it before deleting the folder.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string OldFolder = Environment.CurrentDirectory;

        public MenuCommandTests()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = OldFolder;
            Directory.Delete(Folder, true);
        }

        //如用户一样回答下一个模态窗口
        private static void Answer(Action<Form> answer)
        {
            // Must be started before the blocking call. The timer ticks from the dialog's own
            // message loop every 200 ms and keeps ticking until a modal form appears.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToArray because answering may close a form, which changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Modal)
                    {
                        timer.Stop();
                        answer(form);
                    }
            };
            timer.Start();
        }

        private static Control[] All(Control parent)
        {
            // Recursive, with children listed before their parent, so controls nested in panels or
            // group boxes are found too.
            return parent.Controls.Cast<Control>().SelectMany(c => All(c).Concat(new[] { c })).ToArray();
        }

        //两个Sheet的.xls，第二个Sheet第2行第2列有单元格
        private string TwoSheets()
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            // Row 1, cell 1 (B2) holds the text "0" so that Mark can show whether save or
            // DifferSum wrote "1" there.
            book.CreateSheet("Sheet2").CreateRow(1).CreateCell(1).SetCellValue("0");
            string path = Path.Combine(Folder, "two.xls");
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        private static string Mark(string path)
        {
            using (FileStream fs = File.OpenRead(path))
                return new HSSFWorkbook(fs).GetSheetAt(1).GetRow(1).GetCell(1).StringCellValue;
        }

        /// <summary>
        /// Showing the form first creates the grid's handle, so binding the table builds its
        /// columns and cells at once.
        /// </summary>
        private static Form Shown(DataGridView grid, DataTable table)
        {
            Form form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = table;
            return form;
        }

        [Fact]
        public void 打开_reads_Sheet1_typed_and_null_otherwise()
        {
            XSSFWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("名称");
            header.CreateCell(1).SetCellValue("数量");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("甲");
            sheet.GetRow(1).CreateCell(1).SetCellValue(2.5);
            sheet.CreateRow(2).CreateCell(0).SetCellValue("乙");
            sheet.GetRow(2).CreateCell(1).SetCellValue(3);
            string path = Path.Combine(Folder, "book.xlsx");
            using (FileStream fs = File.Create(path)) book.Write(fs);

            // The numeric column holding 2.5 and 3 becomes double, so 3 reads back as 3.0; the
            // text column stays string.
            DataTable table = new FileClass1().getData(1, path).Tables[0];
            Assert.Equal(new[] { "名称", "数量" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(double), table.Columns[1].DataType);
            Assert.Equal(new object[] { "甲", 2.5 }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "乙", 3.0 }, table.Rows[1].ItemArray);

            // A sheet index that has no sheet, and a file that does not exist, both give null
            // rather than an exception.
            Assert.Null(new FileClass1().getData(2, path));
            Assert.Null(new FileClass1().getData(1, Path.Combine(Folder, "book")));
        }

        [Fact]
        public void 分类求和_adds_NName_and_Sum_per_category()
        {
            DataTable table = new DataTable();
            table.Columns.Add("cat", typeof(string));
            table.Columns.Add("val", typeof(double));
            foreach (object[] row in new[] { new object[] { "b", 2.0 }, new object[] { "a", 1.0 }, new object[] { "b", 6.0 }, new object[] { "a", 4.0 }, new object[] { "c", 7.0 } })
                table.Rows.Add(row);
            DataGridView grid = new DataGridView();
            using (Shown(grid, table))
            {
                DiferSum dialog = new DiferSum(grid, "");
                // The input rows are b2, a1, b6, a4, c7. Sorting on column 0 gives a, a, b, b, c.
                // NName/Sum then list a=1+4=5, b=2+6=8, c=7 in the first three rows and leave the
                // remaining rows blank.
                dialog.ColumSort(0, grid);
                dialog.ColumSum(1, 0, grid);

                Assert.Equal("NName", grid.Columns[2].HeaderText);
                Assert.Equal("Sum", grid.Columns[3].HeaderText);
                string[] cells = Enumerable.Range(0, 5).SelectMany(i => Enumerable.Range(0, 4).Select(j => Convert.ToString(grid[j, i].Value))).ToArray();
                Assert.Equal(new[] { "a", "1", "a", "5", "a", "4", "b", "8", "b", "2", "c", "7", "b", "6", "", "", "c", "7", "", "" }, cells);
            }

            //求和列有空单元格、数字以文本存放；未选定两列时按确定不做处理；再次求和时重写结果列
            DataTable text = new DataTable();
            text.Columns.Add("cat", typeof(string));
            text.Columns.Add("val", typeof(string));
            text.Rows.Add("b", "2");
            text.Rows.Add("a", null);
            text.Rows.Add("a", "1");
            grid = new DataGridView();
            using (Shown(grid, text))
            {
                for (int run = 0; run < 2; run++)
                {
                    DiferSum dialog = new DiferSum(grid, "");
                    dialog.Show();
                    Control[] controls = All(dialog);
                    controls.OfType<Button>().Single().PerformClick();
                    // IsDisposed stays false, which shows that clicking OK with nothing selected
                    // did not close the dialog.
                    Assert.False(dialog.IsDisposed);
                    controls.OfType<ComboBox>().Single(c => c.Name == "DifferComb").SelectedIndex = 0;
                    controls.OfType<ComboBox>().Single(c => c.Name == "SumComb").SelectedIndex = 1;
                    controls.OfType<Button>().Single().PerformClick();
                    Assert.Equal(4, grid.ColumnCount);
                    // The null value under a adds nothing, so the sums are a=1 and b=2 in sorted
                    // order; the third result row stays blank both times, and ColumnCount stays 4.
                    Assert.Equal(new[] { "a", "1", "b", "2", "", "" }, Enumerable.Range(0, 3).SelectMany(i => new[] { grid[2, i].Value, grid[3, i].Value }).Select(Convert.ToString));
                }
            }
        }

        [Fact]
        public void 导出Excel_writes_headers_and_typed_rows()
        {
            DataTable table = new DataTable();
            table.Columns.Add("编号", typeof(string));
            table.Columns.Add("数量", typeof(double));
            table.Rows.Add("甲", 2.5);
            DataGridView grid = new DataGridView();
            using (Shown(grid, table))
            {
                // Set up before ToExcel so that any modal window it shows is closed and the call
                // can return.
                Answer(form => form.Close());
                new FileClass1().ToExcel(grid);
            }

            // Wherever this string is not an absolute path, it resolves against the current
            // directory, which is Folder.
            using (FileStream fs = File.OpenRead("D:\\KKHMD.xls"))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Row 0 holds the grid's header texts and row 1 the data, with 2.5 stored as a
                // number rather than text.
                Assert.Equal("编号", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("数量", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("甲", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(2.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
            }
        }

        [Fact]
        public void 另存为_marks_the_chosen_file()
        {
            string path = TwoSheets();
            //对话框先进入文件夹（它记住的文件夹可能已不在），再打开文件
            Answer(form =>
            {
                Control[] controls = All(form);
                // The focused combo box is the open dialog's file name entry, so setting its Text
                // is like typing.
                controls.OfType<ComboBox>().First(c => c.Focused).Text = Folder;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                controls.OfType<ComboBox>().First(c => c.Focused).Text = path;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            new FileClass1().save();
            Assert.Equal("1", Mark(path));
        }

        [Fact]
        public void 写入文件_marks_the_open_file()
        {
            string path = TwoSheets();
            // Called with the path directly, the way 写入文件 passes ActiveFileName; true means it
            // reported success.
            Assert.True(new DataproceClass1().DifferSum(path));
            Assert.Equal("1", Mark(path));
        }
    }
}
