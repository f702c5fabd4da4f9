using System;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class CommonAdapter
    {
        // The server's clock, on the caller's connection.
        public DateTime GetCurrentTimeServer(NpgsqlConnection connNew)
        {
            return (DateTime)DataProvider.GetScalar(connNew, "SELECT LOCALTIMESTAMP");
        }
    }
}
