/*
 * Opens an .xls workbook with NPOI, sets one cell to the text "1", writes the workbook back to the
 * same path, and returns true unless an exception escapes.
 */
using System.IO;
using NPOI.HSSF.UserModel;

namespace 数据处理
{
    class DataproceClass1
    {
        #region      方法
        public bool DifferSum(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
            HSSFWorkbook hwk = new HSSFWorkbook(fs);
            // All three lookups are zero-based, so index 1 picks the second sheet, the second row
            // and the second cell.
            HSSFSheet hsheet =
                (HSSFSheet)hwk.GetSheetAt(1);
                //确定是哪个Sheet
            HSSFRow hrow = (HSSFRow)hsheet.GetRow(1);
                //这是根据指定的行来确定在哪行
            hrow.GetCell(1).SetCellValue("1");
                //这是根据行确定哪列，然后再为其设置值
            FileStream fileStream = 
                new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
            hwk.Write(fileStream);

            fs.Close();
            fileStream.Close();
            return true;
        }
       #endregion
    }
}
