using System;
using System.Data;
using Npgsql;

namespace DALCLS
{
    // The one place that opens connections and runs SQL. Values go in as positional parameters ($1, $2, ...).
    // Each call runs on its own connection, or on the caller's NpgsqlConnection or NpgsqlTransaction.
    public static class DataProvider
    {
        public static NpgsqlConnection OpenConnection()
        {
            NpgsqlConnection conn = new NpgsqlConnection(Environment.GetEnvironmentVariable("CLS_CONNECTION"));
            conn.Open();
            return conn;
        }

        // Runs the command on conn, or on a connection of its own where conn is null.
        private static T Run<T>(NpgsqlConnection conn, NpgsqlTransaction tran, string sql, object[] values, Func<NpgsqlCommand, T> execute)
        {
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
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                work(tran);
                tran.Commit();
            }
        }

        #endregion
    }
}
