namespace Norletec.Meas {
    /// <summary>
    /// Class to expand the functionality of existing class types.
    /// </summary>
    public static class Extensions {
        /// <summary>
        /// Returns a formatted result from the passed array of MeasRow's.
        /// </summary>
        /// <param name="rows">The rows you wish to format.</param>
        /// <returns>A matrix with one line per row and one column per value.</returns>
        public static object[,] ToMatrix(this MeasRow[] rows) {
            int rowCount = rows.Length;
            int columnCount = rowCount == 0 ? 0 : rows[0].Count;

            object[,] resultMatrix = new object[rowCount, columnCount];

            for (int iRow = 0; iRow < rowCount; iRow++) {
                MeasRow row = rows[iRow];
                for (int iColumn = 0; iColumn < columnCount; iColumn++) {
                    resultMatrix[iRow, iColumn] = row[iColumn];
                }
            }

            return resultMatrix;
        }
    }
}
