/*
 * Keeps the laboratory stock rows of each period, store, item, lot (solo, handung) and price in
 * pstonkhoxn. Import sets a period's opening stock, Insert posts vouchers into it, Update corrects
 * prices and counts, and ChuyenThang carries the closing or counted stock into the next period.
 * ChuyenThang and GetDieuVe are internal static helpers that take the table and column names, and
 * their public callers pass pstonkhoxn. Import, Update and ChuyenThang write inside one
 * transaction and log to NhatKyAdapter after it, outside it.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The laboratory stock of each period, store and item (pstonkhoxn): opening, in, out, closing, and the counted stock (thucte).
    public class PsTonKhoXNAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Binds $1 thangkt and $2 namkt, so each query using it passes the period first.
        /// </summary>
        private const string Ky = " WHERE thangkt = $1 AND namkt = $2";
        /// <summary>
        /// thanhtien is closing stock times price: 12 at 5000 gives 60000.
        /// </summary>
        private const string TonKho = "SELECT k.*, t.tenhh, t.dvt, k.toncuoi * k.dongia AS thanhtien FROM pstonkhoxn k LEFT JOIN dmthuoc t ON t.mahh = k.mahh"
            + " WHERE k.thangkt = $1 AND k.namkt = $2";

        // Opens the period thangkc/namkc of the stock table bang with the closing (or, where thucte, the counted) stock of thanght/namht, item by item
        // (khoa); kieu replaces what the new period held. Logs tacvu and noidung.
        internal static void ChuyenThang(string bang, string khoa, bool thucte, string thanght, string namht, string thangkc, string namkc, string taikhoan, string tenmay,
            string tacvu, string noidung, bool kieu)
        {
            // With thucte the counted stock wins where it was recorded: toncuoi 10 and thucte 8
            // open the new period at 8; a null thucte opens it at 10.
            string ton = thucte ? "COALESCE(thucte, toncuoi)" : "toncuoi";
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                if (kieu)
                {
                    // Clearing the target period lets every row of the old one land; without it,
                    // rows already there are kept and only lots new to the period are added.
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM " + bang + Ky, thangkc, namkc);
                }
                // The source period is $1/$2 through Ky and the target $3/$4; tondau and toncuoi
                // both get the carried stock, and nhap and xuat are not set. bang and khoa are
                // pasted into the SQL text, and ON CONFLICT DO NOTHING skips a row clashing on any
                // unique constraint.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO " + bang + " (thangkt, namkt, " + khoa + ", tondau, toncuoi) SELECT $3, $4, " + khoa + ", " + ton + ", " + ton
                    + " FROM " + bang + Ky + " ON CONFLICT DO NOTHING", thanght, namht, thangkc, namkc);
            });
            new NhatKyAdapter().Insert(new Entity.NhatKy(taikhoan, tenmay, bang, tacvu, noidung));
        }

        // The lots (chitiet) that still hold stock, or each item of arrMaHH (comma-separated) with its stock (tonghop), of the table bang.
        internal static DataTable GetDieuVe(string bang, string mahh, string thangkt, string namkt, string arrMaHH)
        {
            // Without arrMaHH, every lot with positive closing stock; with it, the closing stock
            // summed per listed item, for example "A,B" becomes the array {A,B}. Listed items with
            // no rows are absent from the result.
            return arrMaHH == null ? DataProvider.GetTable("SELECT * FROM " + bang + Ky + " AND toncuoi > 0 ORDER BY " + mahh, thangkt, namkt)
                : DataProvider.GetTable("SELECT " + mahh + ", SUM(toncuoi) AS toncuoi FROM " + bang + Ky + " AND " + mahh + " = ANY (string_to_array($3, ',')) GROUP BY " + mahh
                    + " ORDER BY " + mahh, thangkt, namkt, arrMaHH);
        }

        public void AlterIndex()
        {
            // An index led by mahh serves the lookups by item, as in Check and GetTonKho.
            DataProvider.ExecuteNonQuery("CREATE INDEX IF NOT EXISTS pstonkhoxn_mahh ON pstonkhoxn (mahh, thangkt, namkt)");
        }

        public void AlterNotNullHanDung()
        {
            // Allows lots without an expiry.
            DataProvider.ExecuteNonQuery("ALTER TABLE pstonkhoxn ALTER COLUMN handung DROP NOT NULL");
        }

        public void AlterSizeColumn()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pstonkhoxn ALTER COLUMN tondau TYPE numeric");
        }

        public bool Check(string mahh)
        {
            // True where the item has a row in any period.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pstonkhoxn WHERE mahh = $1)", mahh);
        }

        public void ChuyenThangSoSach(string thanght, string namht, string thangkc, string namkc, string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            // Carries the closing stock, keyed by store, item, lot, expiry and price.
            ChuyenThang("pstonkhoxn", "makho, mahh, solo, handung, dongia", false, thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }

        public void ChuyenThangThucTe(string thanght, string namht, string thangkc, string namkc, string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            // Same carry, but counted stock is used where recorded.
            ChuyenThang("pstonkhoxn", "makho, mahh, solo, handung, dongia", true, thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }

        // Keeps the closing stock equal to opening plus in less out on every write.
        public void CreateTriger()
        {
            // Firing before every insert and update, it overwrites whatever toncuoi a statement
            // wrote: tondau 10, nhap 5, xuat 3 give 12.
            DataProvider.ExecuteNonQuery("CREATE OR REPLACE FUNCTION pstonkhoxn_toncuoi() RETURNS trigger LANGUAGE plpgsql AS $f$ BEGIN NEW.toncuoi := NEW.tondau + NEW.nhap - NEW.xuat;"
                + " RETURN NEW; END $f$; CREATE OR REPLACE TRIGGER pstonkhoxn_toncuoi BEFORE INSERT OR UPDATE ON pstonkhoxn FOR EACH ROW EXECUTE FUNCTION pstonkhoxn_toncuoi()");
        }

        public bool Exists(string thangkt, string namkt)
        {
            // True where the period has any row.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pstonkhoxn" + Ky + ")", thangkt, namkt);
        }

        public DataTable GetData(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT * FROM pstonkhoxn" + Ky + " ORDER BY makho, mahh", thangkt, namkt);
        }

        public DataTable GetDataBy(string thangkt, string namkt)
        {
            return DataProvider.GetTable(TonKho + " ORDER BY k.makho, k.mahh", thangkt, namkt);
        }

        // The price of the item's lot in the period; dongia where the lot is not there.
        public decimal GetDonGiaXN(string mahh, decimal dongia, string handung, string solo, string thangkt, string namkt)
        {
            // MAX picks one price where several rows share the lot; with no row the subquery gives
            // null and COALESCE returns dongia. handung = $4 never matches a row with a null
            // expiry.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COALESCE((SELECT MAX(dongia) FROM pstonkhoxn" + Ky + " AND mahh = $3 AND handung = $4 AND solo = $5), $6)",
                thangkt, namkt, mahh, handung, solo, dongia));
        }

        public DataTable GetNhapXuatTon(string thangkt, string namkt)
        {
            // Totals over all stores and lots per item; items missing from dmthuoc keep a null
            // name.
            return DataProvider.GetTable("SELECT k.mahh, t.tenhh, t.dvt, SUM(k.tondau) AS tondau, SUM(k.nhap) AS nhap, SUM(k.xuat) AS xuat, SUM(k.toncuoi) AS toncuoi FROM pstonkhoxn k"
                + " LEFT JOIN dmthuoc t ON t.mahh = k.mahh WHERE k.thangkt = $1 AND k.namkt = $2 GROUP BY k.mahh, t.tenhh, t.dvt ORDER BY k.mahh", thangkt, namkt);
        }

        public decimal GetTonKho(string mahh, string thangkt, string namkt)
        {
            // Zero where the item has no row in the period.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COALESCE(SUM(toncuoi), 0) FROM pstonkhoxn" + Ky + " AND mahh = $3", thangkt, namkt, mahh));
        }

        public DataTable GetTonKho(string thangkt, string namkt)
        {
            // Lots with nothing left are left out.
            return DataProvider.GetTable(TonKho + " AND k.toncuoi > 0 ORDER BY k.makho, k.mahh", thangkt, namkt);
        }

        public DataTable GetTonKhoDieuVeCT(string thangkt, string namkt)
        {
            return GetDieuVe("pstonkhoxn", "mahh", thangkt, namkt, null);
        }

        public DataTable GetTonKhoDieuVeTH(string thangkt, string namkt, string arrMaHH)
        {
            return GetDieuVe("pstonkhoxn", "mahh", thangkt, namkt, arrMaHH);
        }

        // Puts the opening stock of dt (makho, mahh, solo, handung, dongia, tondau) in place of the period's; false, and nothing written, where the period is locked.
        public bool Import(DataTable dt, string taikhoan, string tenmay, string thangkt, string namkt)
        {
            // The lock is checked before the transaction starts.
            if (new ThangKTAdapter().DaKhoa(thangkt, namkt))
            {
                return false;
            }
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // The whole period goes, including what vouchers posted; the rows of dt come back
                // with tondau and toncuoi both from $8, and nhap and xuat not set.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM pstonkhoxn" + Ky, thangkt, namkt);
                foreach (DataRow row in dt.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO pstonkhoxn (thangkt, namkt, makho, mahh, solo, handung, dongia, tondau, toncuoi) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $8)",
                        thangkt, namkt, row["makho"], row["mahh"], row["solo"], row["handung"], row["dongia"], row["tondau"]);
                }
            });
            // Logs the period and how many rows dt held.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pstonkhoxn", "Import", thangkt + "/" + namkt + ": " + dt.Rows.Count));
            return true;
        }

        // Posts the voucher sohd into the store makh of the period: a receipt (loai 1) adds to what came in, an issue to what went out; manv is logged.
        public void Insert(string sohd, string makh, string manv, string thangkt, string namkt)
        {
            // Voucher lines are grouped per item, lot and expiry: loai 1 counts as in, any other
            // loai as out, and toncuoi takes the signed sum, so receipts of 10 and 4 of one lot
            // give nhap 14 and toncuoi 14. A lot already in the period adds into its row and keeps
            // its own price; makh fills makho, and an unknown sohd writes nothing.
            DataProvider.ExecuteNonQuery("INSERT INTO pstonkhoxn (thangkt, namkt, makho, mahh, solo, handung, dongia, nhap, xuat, toncuoi) SELECT $3, $4, $2, ct.mahh, ct.solo, ct.handung, MAX(ct.giaxuat),"
                + " SUM(CASE WHEN c.loai = 1 THEN ct.soluong ELSE 0 END), SUM(CASE WHEN c.loai = 1 THEN 0 ELSE ct.soluong END), SUM(CASE WHEN c.loai = 1 THEN ct.soluong"
                + " ELSE -ct.soluong END) FROM chungtu c JOIN chungtuct ct ON ct.sohd = c.sohd WHERE c.sohd = $1 GROUP BY ct.mahh, ct.solo, ct.handung ON CONFLICT (thangkt, namkt, makho, mahh, solo, handung)"
                + " DO UPDATE SET nhap = pstonkhoxn.nhap + EXCLUDED.nhap, xuat = pstonkhoxn.xuat + EXCLUDED.xuat, toncuoi = pstonkhoxn.toncuoi + EXCLUDED.toncuoi",
                sohd, makh, thangkt, namkt);
            // The log has manv as its account and no machine name.
            objNhatKyAdapter.Insert(new Entity.NhatKy(manv, null, "pstonkhoxn", "Insert", sohd + " " + makh));
        }

        // Writes the price, opening and counted stock of each line of dt (makho, mahh, solo, handung); logs the period's worth before (tongtiencu) and after.
        public void Update(DataTable dt, string thangkt, string namkt, string taikhoan, string tenmay, decimal tongtiencu)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Closing stock moves by the change in opening stock: tondau 10, toncuoi 7 and
                    // a new tondau 12 give 9. IS NOT DISTINCT FROM lets a null lot or expiry
                    // match; a line with no matching row writes nothing.
                    DataProvider.ExecuteNonQuery(tran, "UPDATE pstonkhoxn SET dongia = $5, toncuoi = toncuoi - tondau + $6, tondau = $6, thucte = $7" + Ky + " AND makho = $3 AND mahh = $4"
                        + " AND solo IS NOT DISTINCT FROM $8 AND handung IS NOT DISTINCT FROM $9", thangkt, namkt, row["makho"], row["mahh"], row["dongia"], row["tondau"], row["thucte"],
                        row["solo"], row["handung"]);
                }
            });
            // The new worth is read after the transaction, outside it; it is null where the period
            // has no rows.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pstonkhoxn", "Update", string.Format("{0}/{1}: {2} -> {3}", thangkt, namkt, tongtiencu,
                DataProvider.GetScalar("SELECT SUM(toncuoi * dongia) FROM pstonkhoxn" + Ky, thangkt, namkt))));
        }
    }
}
