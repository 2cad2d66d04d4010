/*
 * Writes a DataTable to an .xlsx file the user picks, using EPPlus. The worksheet name and the
 * suggested file name both come from the table name, and the first row holds the column names.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;

namespace DataClass.DealAspose
{
    /// <summary>
    /// 导出 Excel。Aspose 需付费且无处可取，这里用 EPPlus 完成同样的工作。
    /// </summary>
    public static class DealAsposeExcel
    {
        /// <summary>
        /// 询问保存位置，把表连同表头写入 Excel 文件。
        /// </summary>
        public static void ExportExcel(DataTable dt)
        {
            var sfd = new SaveFileDialog { Filter = "Excel文件(*.xlsx)|*.xlsx", FileName = dt.TableName + ".xlsx" };
            // Cancelling the dialog writes nothing.
            if (sfd.ShowDialog() != DialogResult.OK) return;
            using (var p = new ExcelPackage())
            {
                p.Workbook.Worksheets.Add(dt.TableName).Cells["A1"].LoadFromDataTable(dt, true);
                p.SaveAs(new FileInfo(sfd.FileName));
            }
        }
    }
}
