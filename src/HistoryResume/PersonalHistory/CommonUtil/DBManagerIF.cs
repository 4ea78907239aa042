/*
 * Wraps one SQLite connection to PersonalHistory.db in the program's base directory. Open must be
 * called first, because GetDataSet and ExecuteNonQuery both use the connection field that Open
 * sets, and Close must be called afterwards. On the first run the database file does not exist
 * yet, so Open creates its tables by running the PersonalHistory.sql script that sits beside it.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace CommonUtil
{
    /// <summary>
    /// データベース (プログラムのフォルダーの PersonalHistory.db) との接続です。
    /// </summary>
    public class DBManagerIF
    {
        private SqliteConnection conn;

        /// <summary>
        /// 接続します。データベースのファイルがなければ PersonalHistory.sql から作ります。
        /// </summary>
        public void Open()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string dbFile = Path.Combine(dir, "PersonalHistory.db");
            // The existence check must happen before the connection opens, because opening creates
            // an empty file, and a check made afterwards would always find it.
            bool isNew = !File.Exists(dbFile);

            conn = new SqliteConnection("Data Source=" + dbFile);
            conn.Open();

            if (isNew)
            {
                ExecuteNonQuery(File.ReadAllText(Path.Combine(dir, "PersonalHistory.sql")));
            }
        }

        /// <summary>
        /// SQLの結果を表「work」に入れて返します。
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("work");

            // 結合した結果は主キーが重複するため、キーや制約を付けずに列と行だけを読み込む
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }

                // One buffer is reused for every row. Rows.Add copies the values into a new
                // DataRow, so filling the buffer on the next Read leaves earlier rows unchanged.
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return ds;
        }

        /// <summary>
        /// データを変更するSQLを実行し、変更した行数を返します。
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 切断します。
        /// </summary>
        public void Close()
        {
            // This throws a NullReferenceException if Open was never called.
            conn.Close();
        }
    }
}
