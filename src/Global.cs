/*
 * Holds process-wide static state that FormSelectDB and FormMain read and write: one set of
 * connection fields and four company slots per country, the channel-type list and the flags. It
 * also holds a join helper for DataTables. The helper scans the second table once for every row of
 * the first, so its cost grows with the product of the two row counts.
 */
using System;
using System.Data;

namespace StoreInventory
{
    /// <summary>
    /// Settings and results shared by the forms: the database settings that FormSelectDB edits,
    /// and the last generated report.
    /// </summary>
    public static class Global
    {
        // The order follows FormSelectDB's combo items and tab pages.
        public enum CountryCode { ID, MY, SG }

        public enum JoinType { Left }

        public static CountryCode SelectedCountry = CountryCode.ID;
        public static string ChType = "";
        /// <summary>
        /// Starts empty, so FormMain's channel combo stays empty until something fills this array.
        /// </summary>
        public static string[] ChTypeArray = new string[0];

        public static string ID_DbServer = "";
        public static string ID_DbName = "";
        public static string ID_DbUser = "";
        public static string ID_DbPassword = "";
        public static string ID_Company1 = "";
        public static string ID_Company2 = "";
        public static string ID_Company3 = "";
        public static string ID_Company4 = "";
        public static string MY_DbServer = "";
        public static string MY_DbName = "";
        public static string MY_DbUser = "";
        public static string MY_DbPassword = "";
        public static string MY_Company1 = "";
        public static string MY_Company2 = "";
        public static string MY_Company3 = "";
        public static string MY_Company4 = "";
        public static string SG_DbServer = "";
        public static string SG_DbName = "";
        public static string SG_DbUser = "";
        public static string SG_DbPassword = "";
        public static string SG_Company1 = "";
        public static string SG_Company2 = "";
        public static string SG_Company3 = "";
        public static string SG_Company4 = "";

        public static bool TrimZeroStock = false;

        public static DataTable dtGenerateResult = new DataTable();

        /// <summary>
        /// Joins two tables on a column: the first table's columns, then the second's other columns.
        /// A left join keeps a first-table row that has no match, with the second's cells empty.
        /// </summary>
        public static DataTable JoinTwoDataTablesOnOneColumn(DataTable first, DataTable second, string column, JoinType type)
        {
            // Builds the result schema: all of the first table's columns in order, then the second
            // table's columns except the key. If any other column name occurs in both tables, the
            // Columns.Add call below throws DuplicateNameException.
            DataTable result = new DataTable();
            foreach (DataColumn col in first.Columns)
            {
                result.Columns.Add(col.ColumnName, col.DataType);
            }
            foreach (DataColumn col in second.Columns)
            {
                if (col.ColumnName != column) result.Columns.Add(col.ColumnName, col.DataType);
            }

            foreach (DataRow firstRow in first.Rows)
            {
                bool matched = false;
                // Every matching second row adds its own result row, so a first row whose key
                // occurs twice in the second table appears twice.
                foreach (DataRow secondRow in second.Rows)
                {
                    // Object.Equals compares the boxed values and their types, so an int 5 does
                    // not match a long 5, while two DBNull keys do match each other.
                    if (!Equals(firstRow[column], secondRow[column])) continue;
                    matched = true;
                    DataRow row = result.NewRow();
                    // Assigning by position works because the result's leading columns are the
                    // first table's, in the same order. The second table's values are then set by
                    // name.
                    row.ItemArray = firstRow.ItemArray;
                    foreach (DataColumn col in second.Columns)
                    {
                        if (col.ColumnName != column) row[col.ColumnName] = secondRow[col];
                    }
                    result.Rows.Add(row);
                }
                // An unmatched row keeps only the first table's values, and the second table's
                // columns stay DBNull.
                if (!matched && type == JoinType.Left)
                {
                    DataRow row = result.NewRow();
                    row.ItemArray = firstRow.ItemArray;
                    result.Rows.Add(row);
                }
            }
            return result;
        }
    }
}
