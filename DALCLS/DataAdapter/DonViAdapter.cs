/*
 * Reads donvi, dmkhoa and tutruc. The scalar getters return their column as a string, which is
 * empty when the result is null, and KiemTraTuTruc tests whether a tutruc row pairs matt with
 * madv.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DonViAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM donvi ORDER BY madv");
        }

        public DataTable GetDmKhoa()
        {
            return DataProvider.GetTable("SELECT makhoa, tenkhoa FROM dmkhoa ORDER BY makhoa");
        }

        public string GetKhoCP(string madv)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT khocp FROM donvi WHERE madv = $1", madv));
        }

        public string GetTenDV(string madv)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT tendv FROM donvi WHERE madv = $1", madv));
        }

        public DataTable GetTuTruc(string madv)
        {
            return DataProvider.GetTable("SELECT matt, tentt FROM tutruc WHERE madv = $1 ORDER BY matt", madv);
        }

        public bool KiemTraTuTruc(string matt, string madv)
        {
            // EXISTS never yields NULL, so the cast to bool holds even when nothing matches.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM tutruc WHERE matt = $1 AND madv = $2)", matt, madv);
        }
    }
}
