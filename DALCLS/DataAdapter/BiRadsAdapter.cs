/*
 * Keeps the birads catalogue of codes, names and text, and looks a name up by its code. The logged
 * Delete and Update overloads make the change first and then add a nhatky row whose text is "mabr
 * tenbr".
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class BiRadsAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS birads (mabr text PRIMARY KEY, tenbr text, noidung text)");
        }

        public void Delete(Entity.BiRads objBiRads)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM birads WHERE mabr = $1", objBiRads.mabr);
        }

        public void Delete(Entity.BiRads objBiRads, string taikhoan, string tenmay)
        {
            Delete(objBiRads);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "birads", "Delete", objBiRads.mabr + " " + objBiRads.tenbr));
        }

        public string GetBiRads(string mabr)
        {
            // A missing code or a null name comes back as "", because Convert.ToString turns both
            // null and DBNull into the empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT tenbr FROM birads WHERE mabr = $1", mabr));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM birads ORDER BY mabr");
        }

        public void Insert(Entity.BiRads objBiRads)
        {
            // mabr is the primary key, so a code that already exists fails with a key violation.
            DataProvider.ExecuteNonQuery("INSERT INTO birads (mabr, tenbr, noidung) VALUES ($1, $2, $3)", objBiRads.mabr, objBiRads.tenbr, objBiRads.noidung);
        }

        public void Update(Entity.BiRads objBiRads)
        {
            // Nothing changes when mabr is absent, and mabr itself is never rewritten.
            DataProvider.ExecuteNonQuery("UPDATE birads SET tenbr = $2, noidung = $3 WHERE mabr = $1", objBiRads.mabr, objBiRads.tenbr, objBiRads.noidung);
        }

        public void Update(Entity.BiRads objBiRads, string taikhoan, string tenmay)
        {
            Update(objBiRads);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "birads", "Update", objBiRads.mabr + " " + objBiRads.tenbr));
        }
    }
}
