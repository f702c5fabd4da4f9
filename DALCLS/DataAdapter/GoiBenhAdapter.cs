/*
 * Reads loaphat and sophong of a dmphong row as decimals, and inserts goibenh rows through the
 * shared Them statement. The overloads that take conn2 hand that connection to DataProvider with
 * each call, while the Insert without it does not.
 */
using System;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class GoiBenhAdapter
    {
        private const string Them = "INSERT INTO goibenh (maphong, mabn, hoten, stt) VALUES ($1, $2, $3, $4)";

        public decimal GetLoaPhat(string maphong, NpgsqlConnection conn2)
        {
            return Convert.ToDecimal(DataProvider.GetScalar(conn2, "SELECT loaphat FROM dmphong WHERE maphong = $1", maphong));
        }

        public decimal GetSoPhong(string maphong, NpgsqlConnection conn2)
        {
            return Convert.ToDecimal(DataProvider.GetScalar(conn2, "SELECT sophong FROM dmphong WHERE maphong = $1", maphong));
        }

        public void Insert(Entity.GoiBenh objGoiBenh)
        {
            DataProvider.ExecuteNonQuery(Them, objGoiBenh.maphong, objGoiBenh.mabn, objGoiBenh.hoten, objGoiBenh.stt);
        }

        public void Insert(Entity.GoiBenh objGoiBenh, NpgsqlConnection conn2)
        {
            DataProvider.ExecuteNonQuery(conn2, Them, objGoiBenh.maphong, objGoiBenh.mabn, objGoiBenh.hoten, objGoiBenh.stt);
        }
    }
}
