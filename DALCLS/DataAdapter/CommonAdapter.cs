/*
 * Reads the database server's current local date and time on the given connection.
 */
using System;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class CommonAdapter
    {
        public DateTime GetCurrentTimeServer(NpgsqlConnection connNew)
        {
            return (DateTime)DataProvider.GetScalar(connNew, "SELECT LOCALTIMESTAMP");
        }
    }
}
