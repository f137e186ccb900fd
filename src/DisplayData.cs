/*
 * Holds static lookup tables that link the grid's display captions, the data source's column names
 * and the column widths, in an Oracle layout and a shorter SQL layout. Each layout is three
 * parallel arrays where one index names one column. GetFieldName maps a caption back to its column
 * name, and GetHeaderName rewrites a grid column's caption and width from its column name. Which
 * set of arrays is used depends on what the caller passes in.
 */
using System;
using System.Data;
using MKT;
using MKT.BaseObject;

using System.Windows.Forms;

namespace mPMGWOmaintain
{
    public class DisplayData
    {
        #region 模块属性

        public static MKTLanguage Language;

        public static string FunctionID;

        /// <summary>
        /// Starts as null and stays null until something outside this class assigns it.
        /// </summary>
        public static DataRow Row = null;

        /// <summary>
        /// Starts at -1 until something outside this class assigns it.
        /// </summary>
        public static int ModuleID = -1;

        public static string CODE;

        /// <summary>
        /// Defaults to the Oracle value until reassigned.
        /// </summary>
        public static TDatabaseType DBType = TDatabaseType.ORACLE;

        //项目字段,orcale数据结构(中文)
        public static string[] ColumnHeader = {
                                        "Work Order",
                                        "Part Number",
                                        "Model",
                                        "Target QTY.",
                                        "Plan Input",
                                        "Plan Output",
                                        "Status",
                                        "Produce Line",
                                        "Input QTY.",
                                        "Output QTY.",
                                        "Remark",
                                        "Route Name"};

        //项目字段,orcale数据结构(英文)
        public static string[] ColumnField = {
                                        "WORKORDER",
                                        "PART_NUMBER",
                                        "MODEL_NAME",
						                "TARGET_QTY",
						                "PLAN_INPUT_DATE",
						                "PLAN_OUTPUT_DATE",
						                "WORKORDER_STATUS",
						                "PRODUCEGROUP",
						                "INPUT_QTY",
						                "OUTPUT_QTY",
						                "REMARK",
						                "ROUTE_NAME"
	                                       };

        //显示项目的宽度
        public static int[] ColumnWidth = { 120, 120, 100, 120, 120, 120, 120, 120, 120, 120, 150, 150 };

        // The SQL layout arrays below have the same order as the Oracle arrays but leave out
        // ROUTE_NAME, so they have eleven entries instead of twelve.
        //项目字段,sql数据结构(中文)
        public static string[] ColumnHeader2 = {
                                        "Work Order",
                                        "Part Number",
                                        "Model",
                                        "Target QTY.",
                                        "Plan Input",
                                        "Plan Output",
                                        "Status",
                                        "Produce Line",
                                        "Input QTY.",
                                        "Output QTY.",
                                        "Remark"};
        //项目字段,sql数据结构(英文)
        public static string[] ColumnField2 = {
                                        "WORKORDER",
                                        "PART_NUMBER",
                                        "MODEL_NAME",
						                "TARGET_QTY",
                                        "PLAN_INPUT_DATE",
                                        "PLAN_OUTPUT_DATE",
                                        "WORKORDER_STATUS",
                                        "PRODUCEGROUP",
                                        "INPUT_QTY",
                                        "OUTPUT_QTY",
                                        "REMARK",
                                       };
        //显示项目的宽度
        public static int[] ColumnWidth2 = { 120, 120, 100, 120, 120, 120, 120, 120, 120, 120, 150 };

        #endregion

        #region 模块方法

        /// <summary>
        /// 取得界面字段名
        /// </summary>
        public static string GetFieldName(string Header, string[] ColumnHeader, string[] ColumnField)
        {
            // The arrays are read as parallel, so ColumnField must be at least as long as
            // ColumnHeader or the indexing below throws. The match is an exact, case-sensitive
            // string comparison.
            for (int i = 0; i < ColumnHeader.Length; i++)
            {
                if (ColumnHeader[i] == Header)
                {
                    return ColumnField[i];
                }
            }
            // An unmatched caption falls back to the first column name. For example, "Foo" with
            // the Oracle arrays gives "WORKORDER". Empty arrays throw here instead of returning.
            return ColumnField[0];
        }

        /// <summary>
        /// 由数据源字段名改变显示项目的名字
        /// </summary>
        public static bool GetHeaderName(DataGridViewColumn Column, string[] ColumnHeader, string[] ColumnField, int[] ColumnWidth)
        {
            for (int i = 0; i < ColumnField.Length; i++)
            {
                // The HeaderText is upper-cased before comparing because the field arrays hold
                // upper-case names. For example, a column bound as "part_number" matches
                // "PART_NUMBER" at index 1.
                if (ColumnField[i] == Column.HeaderText.ToUpper())
                {
                    // ColumnHeader and ColumnWidth are indexed with the same i, so both must be at
                    // least as long as ColumnField. For example, "REMARK" at index 10 becomes
                    // "Remark" with width 150.
                    Column.HeaderText = ColumnHeader[i];
                    Column.Width = ColumnWidth[i];
                    return true;
                }
            }
            // The column is left unchanged when nothing matches. For example, ROUTE_NAME checked
            // against the SQL arrays returns false because that layout has no such entry.
            return false;
        }
        #endregion
    }
}
