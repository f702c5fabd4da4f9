/*
 * Stores surgery and procedure records in phauthuat, with the team kept in ekip under the same id
 * through EkipAdapter. The long Insert writes a full record and its team in one transaction. The
 * short Insert writes only the identifying columns, and Update later fills in the rest and
 * replaces the team, also in one transaction. Delete reads the owning account first, removes the
 * team and the record together, then writes the log.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class PhauThuatAdapter
    {
        /// <summary>
        /// Writes the audit rows for Delete.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        // Deletes the surgery and its team; the nhatky row names the account that wrote it.
        public void Delete(string id, string tenmay)
        {
            // Read before the delete because the row that holds taikhoan is gone afterwards; an
            // unknown id gives an empty account.
            string taikhoan = GetTaiKhoan(id);
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // The team rows are removed before the record, in the same transaction.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM ekip WHERE id = $1", id);
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM phauthuat WHERE id = $1", id);
            });
            // The log is written after ExecuteTransaction returns, even when the id matched no
            // row.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "phauthuat", "Delete", id));
        }

        public DataTable GetData(string id)
        {
            return DataProvider.GetTable("SELECT * FROM phauthuat WHERE id = $1", id);
        }

        public string GetPath(string id)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT path FROM phauthuat WHERE id = $1", id));
        }

        // The book of the kind pLoaiSo (all kinds where it is empty): of the period where pThangQui is 1, else of the days pNgayBD to pNgayKT.
        public DataTable GetSoPhauThuat_ThuThuat(string pThangKT, string pNamKT, DateTime pNgayBD, DateTime pNgayKT, string pLoaiSo, int pThangQui)
        {
            // The test $5 = '' matches every kind, which is why a null pLoaiSo is turned into ''.
            // With pThangQui 1 the period columns decide and the dates are ignored. Any other
            // value compares ngaykcb by date against an inclusive range, so 1 to 31 March keeps
            // all of 31 March.
            return DataProvider.GetTable("SELECT p.*, c.tencls FROM phauthuat p LEFT JOIN dmcls c ON c.macls = p.macls WHERE ($5 = '' OR p.maloai = $5)"
                + " AND CASE WHEN $6 = 1 THEN p.thangkt = $1 AND p.namkt = $2 ELSE CAST(p.ngaykcb AS date) BETWEEN CAST($3 AS date) AND CAST($4 AS date) END"
                + " ORDER BY p.ngaykcb", pThangKT, pNamKT, pNgayBD, pNgayKT, pLoaiSo ?? "", pThangQui);
        }

        public string GetTaiKhoan(string id)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT taikhoan FROM phauthuat WHERE id = $1", id));
        }

        public void Insert(string mabn, string makb, string maba, string macls, DateTime ngaykcb, string mast, DateTime ngaygiobd, DateTime ngaygiokt, string ketluan,
            string maicdt, string kqcdoant, string maicds, string kqcdoans, string mappdt, string maloai, string luocdo, string danluu, string bac, DateTime ngayrutchi,
            DateTime ngaycatchi, string khac, string trinhtu, string manv1, string manv2, string taikhoan, string tenmay, string mahsba, string id, string matb,
            string matgtv, string tinhhinhpt, string maicd, string kqcdoan, string mappvc, string madv, string thangkt, string namkt, string path, DataTable dtEkip)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // The thirty-eight parameters follow the column order, so a new column needs a
                // matching placeholder and argument in the same position.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO phauthuat (mabn, makb, maba, macls, ngaykcb, mast, ngaygiobd, ngaygiokt, ketluan, maicdt, kqcdoant,"
                    + " maicds, kqcdoans, mappdt, maloai, luocdo, danluu, bac, ngayrutchi, ngaycatchi, khac, trinhtu, manv1, manv2, taikhoan, tenmay, mahsba, id,"
                    + " matb, matgtv, tinhhinhpt, maicd, kqcdoan, mappvc, madv, thangkt, namkt, path) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12,"
                    + " $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36, $37, $38)",
                    mabn, makb, maba, macls, ngaykcb, mast, ngaygiobd, ngaygiokt, ketluan, maicdt, kqcdoant, maicds, kqcdoans, mappdt, maloai, luocdo, danluu, bac,
                    ngayrutchi, ngaycatchi, khac, trinhtu, manv1, manv2, taikhoan, tenmay, mahsba, id, matb, matgtv, tinhhinhpt, maicd, kqcdoan, mappvc, madv,
                    thangkt, namkt, path);
                // Runs on tran, so the team is written in the same transaction as the record, with
                // the same id and period.
                EkipAdapter.Replace(tran, id, mabn, makb, maba, maloai, 1, thangkt, namkt, dtEkip);
            });
        }

        public void Insert(string mabn, string makb, string maba, string macls, DateTime ngayth, string maloai, string taikhoan, string tenmay, string id, string madv,
            string thangkt, string namkt)
        {
            // Writes a bare record of keys, kind, account, workstation, unit and period, with
            // ngayth stored as ngaykcb. The clinical columns stay at their defaults until Update
            // sets them by id.
            DataProvider.ExecuteNonQuery("INSERT INTO phauthuat (mabn, makb, maba, macls, ngaykcb, maloai, taikhoan, tenmay, id, madv, thangkt, namkt)"
                + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)", mabn, makb, maba, macls, ngayth, maloai, taikhoan, tenmay, id, madv, thangkt, namkt);
        }

        public void Update(string mabn, string makb, string maba, string mast, DateTime ngaygiobd, DateTime ngaygiokt, string maicdt, string kqcdoant, string maicds,
            string kqcdoans, string maloai, string luocdo, string danluu, string bac, DateTime ngayrutchi, DateTime ngaycatchi, string khac, string trinhtu, string tenmay,
            string id, string matb, string matgtv, string tinhhinhpt, string mappvc, string madv, string thangkt, string namkt, string path, DataTable dtEkip)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Parameters are numbered in argument order, so id is $20, between tenmay ($19)
                // and matb ($21). The columns macls, ngaykcb, ketluan, mappdt, manv1, manv2,
                // taikhoan, mahsba, maicd and kqcdoan keep their stored values.
                if (DataProvider.ExecuteNonQuery(tran, "UPDATE phauthuat SET mabn = $1, makb = $2, maba = $3, mast = $4, ngaygiobd = $5, ngaygiokt = $6, maicdt = $7,"
                    + " kqcdoant = $8, maicds = $9, kqcdoans = $10, maloai = $11, luocdo = $12, danluu = $13, bac = $14, ngayrutchi = $15, ngaycatchi = $16, khac = $17,"
                    + " trinhtu = $18, tenmay = $19, matb = $21, matgtv = $22, tinhhinhpt = $23, mappvc = $24, madv = $25, thangkt = $26, namkt = $27, path = $28"
                    + " WHERE id = $20", mabn, makb, maba, mast, ngaygiobd, ngaygiokt, maicdt, kqcdoant, maicds, kqcdoans, maloai, luocdo, danluu, bac, ngayrutchi,
                    ngaycatchi, khac, trinhtu, tenmay, id, matb, matgtv, tinhhinhpt, mappvc, madv, thangkt, namkt, path) > 0)
                {
                    // The team is replaced only when some row matched id, so an unknown id writes
                    // nothing.
                    EkipAdapter.Replace(tran, id, mabn, makb, maba, maloai, 1, thangkt, namkt, dtEkip);
                }
            });
        }
    }
}
