/*
 * Builds SELECT or DELETE statements by appending a table name and a caller-supplied condition to
 * a fixed keyword. Each statement runs on its own DBManagerIF connection, which is closed in a
 * finally block even when the statement throws.
 */
using System.Text;
using System.Windows.Forms;

namespace CommonUtil
{
    /// <summary>
    /// 画面部品とデータベースの間の処理です。
    /// </summary>
    public static class ControlsUtil
    {
        /// <summary>
        /// 表の行 (条件があればそれに合う行) を一覧に表示します。
        /// </summary>
        public static void SetDataGridViewbyDB(DataGridView dgv, string tableName, string where)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM ");
            sbSql.Append(tableName);
            // The where text is appended exactly as given, so it must start with a space and the
            // WHERE keyword, as in " where InfoID = 3". An empty string selects or deletes every
            // row.
            sbSql.Append(where);

            DBManagerIF oDB = new DBManagerIF();
            oDB.Open();
            try
            {
                // This works only because GetDataSet always names its single result table "work".
                dgv.DataSource = oDB.GetDataSet(sbSql.ToString()).Tables["work"];
            }
            finally
            {
                oDB.Close();
            }
        }

        /// <summary>
        /// 表から条件に合う行を削除します。
        /// </summary>
        public static void DeleteDBbyControls(string tableName, string where)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("DELETE FROM ");
            sbSql.Append(tableName);
            sbSql.Append(where);

            DBManagerIF oDB = new DBManagerIF();
            oDB.Open();
            try
            {
                oDB.ExecuteNonQuery(sbSql.ToString());
            }
            finally
            {
                oDB.Close();
            }
        }
    }
}
