/*
 * Keeps quidoimau, the soluong and dungluong of each reagent (mahh) for each sample kind (mamau),
 * keyed by that pair. The readers join the sample and drug catalogues for names. Delete and Update
 * each come in a plain form and in a form that also writes a nhatky row with the account and
 * machine.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class QuiDoiMauAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// The LEFT JOINs keep pairs whose sample kind or reagent has no catalogue row, with their
        /// names null.
        /// </summary>
        private const string QuiDoi = "SELECT q.*, m.tenmau, t.tenhh, t.dvt FROM quidoimau q LEFT JOIN mauxn m ON m.mamau = q.mamau LEFT JOIN dmthuoc t ON t.mahh = q.mahh";

        public void Delete(Entity.QuiDoiMau objQuiDoiMau)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM quidoimau WHERE mamau = $1 AND mahh = $2", objQuiDoiMau.mamau, objQuiDoiMau.mahh);
        }

        public void Delete(Entity.QuiDoiMau objQuiDoiMau, string taikhoan, string tenmay)
        {
            // The delete runs before the log row, so a delete that throws writes no log.
            Delete(objQuiDoiMau);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "quidoimau", "Delete", objQuiDoiMau.mamau + " " + objQuiDoiMau.mahh));
        }

        // Whether a sample kind uses the reagent.
        public bool Exists(string mahh)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM quidoimau WHERE mahh = $1)", mahh);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(QuiDoi + " ORDER BY q.mamau, q.mahh");
        }

        // The sample kinds that use the reagent filter.
        public DataTable GetDataBy(object filter)
        {
            // filter is turned into text with ToString, so a null filter throws before any query
            // runs.
            return DataProvider.GetTable(QuiDoi + " WHERE q.mahh = $1 ORDER BY q.mamau", filter.ToString());
        }

        public decimal GetDungLuong(string mahh)
        {
            // Returns the largest dungluong among the sample kinds that use the reagent.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT MAX(dungluong) FROM quidoimau WHERE mahh = $1", mahh));
        }

        public string GetMahh()
        {
            // Lists each reagent code once, joined with commas: pairs (S1,A), (S2,A) and (S1,B)
            // give A and B. The query does not fix their order.
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(DISTINCT mahh, ',') FROM quidoimau"));
        }

        public void Insert(Entity.QuiDoiMau objQuiDoiMau)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO quidoimau (mamau, mahh, soluong, dungluong) VALUES ($1, $2, $3, $4)", objQuiDoiMau.mamau, objQuiDoiMau.mahh,
                objQuiDoiMau.soluong, objQuiDoiMau.dungluong);
        }

        public void Update(Entity.QuiDoiMau objQuiDoiMau)
        {
            // The pair is the key and is not changed; a pair that is not in the table updates
            // nothing.
            DataProvider.ExecuteNonQuery("UPDATE quidoimau SET soluong = $3, dungluong = $4 WHERE mamau = $1 AND mahh = $2", objQuiDoiMau.mamau, objQuiDoiMau.mahh,
                objQuiDoiMau.soluong, objQuiDoiMau.dungluong);
        }

        public void Update(Entity.QuiDoiMau objQuiDoiMau, string taikhoan, string tenmay)
        {
            Update(objQuiDoiMau);
            // The log text holds the pair and the new soluong, not dungluong.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "quidoimau", "Update", objQuiDoiMau.mamau + " " + objQuiDoiMau.mahh + " " + objQuiDoiMau.soluong));
        }
    }
}
