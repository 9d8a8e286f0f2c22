// Stand-in for Excel and its Office libraries: the enumerations the add-in names, with Excel's numbers.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// These enumerations hold only the members named here; Excel's enumerations have more.
    /// </summary>
    public enum Constants
    {
        xlGeneral = 1,
        xlCenter = -4108,
        xlBottom = -4107,
        xlTop = -4160,
        xlLeft = -4131,
        xlRight = -4152,
    }

    public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }

    public enum XlLineStyle { xlContinuous = 1, xlDash = -4115, xlDot = -4118, xlDouble = -4119, xlLineStyleNone = -4142 }

    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5, xlDiagonalUp = 6, xlEdgeLeft = 7, xlEdgeTop = 8,
        xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12,
    }

    public enum XlSheetType { xlWorksheet = -4167 }

    public enum XlPasteType { xlPasteAll = -4104, xlPasteFormats = -4122, xlPasteValues = -4163 }

    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
}
