/*
 * Reads and writes ekip rows, which group manv values under an id, and links an id to a chidinhcls
 * row through idekip. Delete removes one manv from an id and, when asked, clears the link, both
 * inside one ExecuteTransaction call. It then writes a NhatKy entry after that call returns.
 * Replace is internal and takes the caller's transaction, so it can run as part of a larger write.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class EkipAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// The chidinhcls row is keyed by mabn, makb, macls and ngaykcb as $1 to $4, and the new
        /// idekip is $5. Binding null as $5 removes the link.
        /// </summary>
        private const string ChiDinh = "UPDATE chidinhcls SET idekip = $5 WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";

        // Takes manv off the team id; clearChiDinh also takes the team off the request.
        public void Delete(string mabn, string makb, string macls, DateTime ngaychidinh, string manv, string id, bool clearChiDinh, string taikhoan, string hotenbn, string tenmay)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM ekip WHERE id = $1 AND manv = $2", id, manv);
                if (clearChiDinh)
                {
                    DataProvider.ExecuteNonQuery(tran, ChiDinh, mabn, makb, macls, ngaychidinh, null);
                }
            });
            // The log entry is written only after the transaction call returns, so if that call
            // throws, nothing is logged. The detail text formats ngaychidinh as dd/MM/yyyy HH:mm.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "ekip", "Delete",
                string.Format("{0} {1}, {2}, {3}, {4:dd/MM/yyyy HH:mm}, {5} {6}", mabn, hotenbn, makb, macls, ngaychidinh, id, manv)));
        }

        public DataTable GetData(string id)
        {
            return DataProvider.GetTable("SELECT e.*, n.holot || ' ' || n.ten AS hoten FROM ekip e LEFT JOIN dmnhanvien n ON n.manv = e.manv WHERE e.id = $1 ORDER BY e.loai, e.manv", id);
        }

        public void Insert(string manv, string loai, string id, string thangkt, string namkt, string mabn, string makb, string maba, string maloai, decimal phauthuat, decimal noitru, decimal tien)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO ekip (manv, loai, id, thangkt, namkt, mabn, makb, maba, maloai, phauthuat, noitru, tien)"
                + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)", manv, loai, id, thangkt, namkt, mabn, makb, maba, maloai, phauthuat, noitru, tien);
        }

        // Puts the team of dtEkip (manv, loai) in place of the one kept under id, on the caller's transaction; phauthuat 1 for a surgery's team.
        internal static void Replace(NpgsqlTransaction tran, string id, string mabn, string makb, string maba, string maloai, int phauthuat, string thangkt, string namkt,
            DataTable dtEkip)
        {
            // Every ekip row of id is removed first, so dtEkip must hold the full team, not just
            // additions; an empty dtEkip leaves id with no rows.
            DataProvider.ExecuteNonQuery(tran, "DELETE FROM ekip WHERE id = $1", id);
            foreach (DataRow row in dtEkip.Rows)
            {
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO ekip (id, manv, loai, mabn, makb, maba, maloai, phauthuat, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)",
                    id, row["manv"], row["loai"], mabn, makb, maba, maloai, phauthuat, thangkt, namkt);
            }
        }

        public void UpdateIDChiDinh(string mabn, string makb, string macls, DateTime ngaychidinh, string id)
        {
            DataProvider.ExecuteNonQuery(ChiDinh, mabn, makb, macls, ngaychidinh, id);
        }
    }
}
