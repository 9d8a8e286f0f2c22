using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace NortaBex
{
    /// <summary>
    /// 这是两种归档方式中的散列归档所用数据。
    /// 在具体实施过程中，应转换为一列一列对待。
    /// 每一个RowArchiveData对象都对应源数据区的一列，该列都有相应的归档表列与之对应。
    /// 该归档方式每次只进行一行数据的归档。
    /// </summary>
    class RowArchiveData
    {
        /// <summary>
        /// 归档表中，相应列的行位置。
        /// </summary>
        internal int ArchiveTableRow;

        /// <summary>
        /// 归档表中，相应列的列位置。
        /// </summary>
        internal string ArchiveTableColumn;

        /// <summary>
        /// 本项数据是否是序列号。
        /// </summary>
        internal bool DataIsSerialNo;

        /// <summary>
        /// 是否接连在现有数据下面添加数据的标志
        /// </summary>
        internal bool DataIsAppend;

        /// <summary>
        /// 源数据区的列位置（鉴于本方法一列一列处理源数据的设计因素，该方法仅规定列的位置）
        /// </summary>
        internal string SourceDataColumn;
    }
}
