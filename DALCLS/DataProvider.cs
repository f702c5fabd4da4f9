using System;
using System.Data;
using System.Text.RegularExpressions;
using Npgsql;

namespace DALCLS
{
    // The one place that opens connections and runs SQL. Values go in as positional parameters ($1, $2, ...).
    // Each call runs on its own connection, or on the caller's NpgsqlConnection or NpgsqlTransaction.
    public static class DataProvider
    {
        public static NpgsqlConnection OpenConnection()
        {
            // The connection string comes from the CLS_CONNECTION environment variable. The caller
            // owns the open connection that is returned and must dispose it.
            NpgsqlConnection conn = new NpgsqlConnection(Environment.GetEnvironmentVariable("CLS_CONNECTION"));
            conn.Open();
            return conn;
        }

        // A table or column name that a caller passes, quoted as an identifier.
        public static string QuoteName(string name)
        {
            // Doubling any inner quote keeps the whole name as one identifier. The quoting also
            // keeps case and spaces, so a name such as "ghi chu" works.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // The next code after the highest of table.column that is prefix and a number: "BT" gives BT001, then BT002.
        public static string NextCode(string table, string column, string prefix)
        {
            // Only a code that is the prefix followed by exactly three digits, or by four or more
            // digits not starting with 0, is counted, so "BT-X" is skipped. COALESCE gives 1 when
            // no code matches, and that becomes "BT001". "000" pads to three digits but never
            // cuts, so the code after BT999 is BT1000. For the prefix "BT9", BT999 leaves "99",
            // which does not match, so the result is BT9001.
            return prefix + ((int)GetScalar("SELECT COALESCE(MAX(CAST(substr(" + QuoteName(column) + ", length($1) + 1) AS integer)), 0) + 1"
                + " FROM " + QuoteName(table) + " WHERE " + QuoteName(column) + " ~ ('^' || $1 || '([0-9]{3}|[1-9][0-9]{3,})$')", prefix)).ToString("000");
        }

        // A column type that a caller passes: type a plain name (letters, digits, spaces), len its length or precision ("50", "18,2"; "" for none), read as numbers.
        public static string ColumnType(string type, string len)
        {
            // The type goes into DDL as text, so only letters, digits and spaces are let through;
            // a quote, a semicolon or a parenthesis throws.
            if (!Regex.IsMatch(type, "^[A-Za-z0-9 ]+$"))
            {
                throw new ArgumentException(type);
            }
            string kieu = type;
            if (!string.IsNullOrEmpty(len))
            {
                // Each part is parsed and written back as an integer: "18,2" gives "(18,2)". A
                // part that is not a number, or that is empty, as in "18,", throws
                // FormatException.
                kieu += "(" + string.Join(",", Array.ConvertAll(len.Split(','), so => int.Parse(so).ToString())) + ")";
            }
            return kieu;
        }

        public static bool TableExists(string table)
        {
            // table_name is matched as stored, so a name that was created unquoted must be passed
            // in lower case.
            return (bool)GetScalar("SELECT EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = $1)", table);
        }

        public static bool ColumnExists(string table, string column)
        {
            return (bool)GetScalar("SELECT EXISTS (SELECT 1 FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = $1"
                + " AND column_name = $2)", table, column);
        }

        // Runs the command on conn, or on a connection of its own where conn is null.
        private static T Run<T>(NpgsqlConnection conn, NpgsqlTransaction tran, string sql, object[] values, Func<NpgsqlCommand, T> execute)
        {
            // A connection opened here is disposed as soon as execute returns, so execute must
            // read everything it needs before then; a data reader could not be handed back.
            if (conn == null)
            {
                using (NpgsqlConnection own = OpenConnection())
                {
                    return Run(own, null, sql, values, execute);
                }
            }
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                foreach (object value in values)
                {
                    // The parameters have no names and bind in array order to $1, $2, ... A C#
                    // null is sent as SQL NULL.
                    cmd.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
                }
                return execute(cmd);
            }
        }

        #region Table

        public static DataTable GetTable(string sql, params object[] values)
        {
            return Run(null, null, sql, values, Fill);
        }

        public static DataTable GetTable(NpgsqlConnection conn, string sql, params object[] values)
        {
            return Run(conn, null, sql, values, Fill);
        }

        public static DataTable GetTable(NpgsqlTransaction tran, string sql, params object[] values)
        {
            return Run(tran.Connection, tran, sql, values, Fill);
        }

        private static DataTable Fill(NpgsqlCommand cmd)
        {
            DataTable dt = new DataTable();
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmd))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        #endregion

        #region Row

        // The first row; null where there is none.
        public static DataRow GetRow(string sql, params object[] values)
        {
            return FirstRow(GetTable(sql, values));
        }

        public static DataRow GetRow(NpgsqlConnection conn, string sql, params object[] values)
        {
            return FirstRow(GetTable(conn, sql, values));
        }

        public static DataRow GetRow(NpgsqlTransaction tran, string sql, params object[] values)
        {
            return FirstRow(GetTable(tran, sql, values));
        }

        private static DataRow FirstRow(DataTable dt)
        {
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        #endregion

        #region Scalar

        // The first column of the first row; null where there is no row or the value is NULL.
        public static object GetScalar(string sql, params object[] values)
        {
            return Run(null, null, sql, values, Scalar);
        }

        public static object GetScalar(NpgsqlConnection conn, string sql, params object[] values)
        {
            return Run(conn, null, sql, values, Scalar);
        }

        public static object GetScalar(NpgsqlTransaction tran, string sql, params object[] values)
        {
            return Run(tran.Connection, tran, sql, values, Scalar);
        }

        private static object Scalar(NpgsqlCommand cmd)
        {
            object value = cmd.ExecuteScalar();
            // ExecuteScalar gives null when there is no row, and DBNull is turned into null as
            // well, so a caller cannot tell those two cases apart.
            return value == DBNull.Value ? null : value;
        }

        #endregion

        #region NonQuery

        // Returns the number of rows affected.
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            return Run(null, null, sql, values, NonQuery);
        }

        public static int ExecuteNonQuery(NpgsqlConnection conn, string sql, params object[] values)
        {
            return Run(conn, null, sql, values, NonQuery);
        }

        public static int ExecuteNonQuery(NpgsqlTransaction tran, string sql, params object[] values)
        {
            return Run(tran.Connection, tran, sql, values, NonQuery);
        }

        private static int NonQuery(NpgsqlCommand cmd)
        {
            return cmd.ExecuteNonQuery();
        }

        #endregion

        #region Transaction

        // Runs the work in one transaction: committed when it returns, rolled back when it throws.
        public static void ExecuteTransaction(Action<NpgsqlTransaction> work)
        {
            using (NpgsqlConnection conn = OpenConnection())
            {
                ExecuteTransaction(conn, work);
            }
        }

        public static void ExecuteTransaction(NpgsqlConnection conn, Action<NpgsqlTransaction> work)
        {
            // There is no explicit rollback: if work throws, Commit is skipped, and disposing the
            // uncommitted transaction rolls it back.
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                work(tran);
                tran.Commit();
            }
        }

        // Runs sql once for each row of dt, with the row's values of columns as $1, $2, ..., all in one transaction.
        public static void ExecuteEachRow(string sql, DataTable dt, params string[] columns)
        {
            ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The values follow the order of columns. A row that fails rolls back the rows
                    // already run. An empty dt commits an empty transaction.
                    ExecuteNonQuery(tran, sql, Array.ConvertAll(columns, column => row[column]));
                }
            });
        }

        #endregion
    }
}
