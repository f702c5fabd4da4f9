/*
 * Stores abbreviation text for each staff member in the viettat table, where the pair matat and
 * manv picks out one row. Delete, Insert and Update each take a VietTat entity and bind its fields
 * as $1 matat, $2 manv and $3 noidung. CheckExist lets a caller test for the pair before inserting
 * it.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class VietTatAdapter
    {
        public bool CheckExist(string matat, string manv)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM viettat WHERE matat = $1 AND manv = $2)", matat, manv);
        }

        public void Delete(Entity.VietTat objVietTat)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM viettat WHERE matat = $1 AND manv = $2", objVietTat.matat, objVietTat.manv);
        }

        public DataTable GetData()
        {
            // Rows are ordered by staff member, then by abbreviation.
            return DataProvider.GetTable("SELECT matat, manv, noidung FROM viettat ORDER BY manv, matat");
        }

        // The abbreviations of one staff member: filter is the manv.
        public DataTable GetDataBy(object filter)
        {
            // The call filter.ToString() means a null filter throws NullReferenceException before
            // any query runs.
            return DataProvider.GetTable("SELECT matat, manv, noidung FROM viettat WHERE manv = $1 ORDER BY matat", filter.ToString());
        }

        public void Insert(Entity.VietTat objVietTat)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO viettat (matat, manv, noidung) VALUES ($1, $2, $3)",
                objVietTat.matat, objVietTat.manv, objVietTat.noidung);
        }

        public void Update(Entity.VietTat objVietTat)
        {
            // Only noidung is changed; if the matat and manv pair does not exist, no row is
            // updated.
            DataProvider.ExecuteNonQuery("UPDATE viettat SET noidung = $3 WHERE matat = $1 AND manv = $2",
                objVietTat.matat, objVietTat.manv, objVietTat.noidung);
        }
    }
}
