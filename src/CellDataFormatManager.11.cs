namespace NortaBex {

    internal partial class CellDataFormatManager {
    }
}
