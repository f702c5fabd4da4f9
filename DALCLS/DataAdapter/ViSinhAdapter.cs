using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class ViSinhAdapter
    {
        public bool Exists(string mabn, string makb, DateTime ngaykcb)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM visinh WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3)", mabn, makb, ngaykcb);
        }

        public DataTable GetData(string mabn, string makb, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, ketqua FROM visinh WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 ORDER BY macls",
                mabn, makb, ngaykcb);
        }

        public void Insert(DataTable dt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO visinh (mabn, makb, macls, ngaykcb, ketqua) VALUES ($1, $2, $3, $4, $5)",
                        row["mabn"], row["makb"], row["macls"], row["ngaykcb"], row["ketqua"]);
                }
            });
        }

        public void Update(DataTable dt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "UPDATE visinh SET ketqua = $5 WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4",
                        row["mabn"], row["makb"], row["macls"], row["ngaykcb"], row["ketqua"]);
                }
            });
        }
    }
}
