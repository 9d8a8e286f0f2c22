using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace NortaBex
{
    /// <summary>
    /// 这是两种归档方式中的窗口归档所用数据。
    /// 在具体实施过程中，应转换为一列一列对待。
    /// 每一个GroupArchiveData对象都对应源数据区的一列，该列都有相应的归档表列与之对应。
    /// 散列归档方式每次只进行一行数据的归档，该归档方式一次处理若干行数据。
    /// </summary>
    class GroupArchiveData
    {
        /// <summary>
        /// 是否采用自动迭代算法处理被操作的行区域
        /// </summary>
        internal bool bGroupLoopData;

        /// <summary>
        /// 归档表中，相应列的行起始位置
        /// </summary>
        internal int ArchiveTableStartRow;

        /// <summary>
        /// 归档表中，相应列的行结束位置
        /// </summary>
        internal int ArchiveTableEndRow;

        /// <summary>
        /// 归档表列，相应的列的列起始位置
        /// </summary>
        internal string ArchiveTableStartColumn;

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
