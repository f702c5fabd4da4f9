/*
 * Reads and writes a visit's laboratory examinations (pskhamxn) and their results (kqxetnghiem)
 * through the static DataProvider, using positional parameters $1, $2 and so on. Shared SQL pieces
 * (Kham, KetQua, Mau, Luot) are joined into each query, so callers must pass values in the order
 * those pieces number them. Existence checks go through Check, and counting reports through
 * GetLuot. Insert, Update and HuyKetQua each run inside one ExecuteTransaction. WriteKetQua
 * upserts results and marks their requests in chidinhcls on the caller's transaction. HuyKetQua
 * and UpdateDaKhoa then log a row through the shared NhatKyAdapter field.
 */
using System;
using System.Collections;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The laboratory examination of a visit for each requesting doctor (pskhamxn), and its results (kqxetnghiem).
    public class PsKhamXNAdapter
    {
        /// <summary>
        /// One logger shared by HuyKetQua and UpdateDaKhoa; both write their nhatky row after their
        /// own change, and in HuyKetQua this happens only after ExecuteTransaction has returned.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Binds $1 mabn, $2 makb and $3 ngaykcb, so any text appended after it must number its own
        /// values from $4 on.
        /// </summary>
        private const string Kham = " WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3";
        /// <summary>
        /// The LEFT JOIN keeps results whose macls is missing from dmcls; for those rows tencls and
        /// maloai come back null.
        /// </summary>
        private const string KetQua = "SELECT k.*, d.tencls, d.maloai FROM kqxetnghiem k LEFT JOIN dmcls d ON d.macls = k.macls";
        /// <summary>
        /// Takes its values in the order mabn, makb, ngaykcb, laymau ($4), tenmay ($5); a sample
        /// counts only if its service is configured in cauhinhthuchienxn for that workstation.
        /// </summary>
        private const string Mau = "SELECT 1 FROM psmauxn" + Kham + " AND laymau = $4 AND macls IN (SELECT macls FROM cauhinhthuchienxn WHERE tenmay = $5)";
        // Results between two days ($1, $2) of the period ($3/$4): loai ($5) 0 outpatients, 1 inpatients, else both; $6, where not '', the unit.
        private const string Luot = "SELECT {0}, COUNT(*) AS soluot, SUM(c.soluong * c.dongia) AS thanhtien FROM kqxetnghiem k JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb)"
            + " JOIN dmcls d ON d.macls = k.macls LEFT JOIN dmloaicls l ON l.maloai = d.maloai WHERE CAST(k.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date)"
            + " AND k.thangkt = $3 AND k.namkt = $4 AND ($5 NOT IN (0, 1) OR c.noitru = $5) AND ($6 = '' OR c.madv = $6){1} GROUP BY {0} ORDER BY {0}";

        /// <summary>
        /// Wraps any row-returning query in SELECT EXISTS, so only whether a row exists matters,
        /// not the select list; for example, one matching pskhamxn row gives true.
        /// </summary>
        private bool Check(string sql, params object[] values)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (" + sql + ")", values);
        }

        // dieukien may read macls as $7.
        private DataTable GetLuot(string cot, string dieukien, DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai, string madv, string macls = "")
        {
            // {0} fills the select list, GROUP BY and ORDER BY alike, so cot must hold plain
            // grouping expressions. Passing "l.maloai, l.tenloai" gives one row per kind, sorted
            // by kind. All seven values are always sent, with macls "" when dieukien has no $7.
            return DataProvider.GetTable(string.Format(Luot, cot, dieukien), tungay, denngay, thangkt, namkt, loai, madv, macls);
        }

        public void Alter(string columnName, string type, int width)
        {
            // The column name goes through QuoteName and the type comes from ColumnType with the
            // width as text; PostgreSQL rejects the change if existing values cannot be converted
            // to the new type.
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamxn ALTER COLUMN " + DataProvider.QuoteName(columnName) + " TYPE " + DataProvider.ColumnType(type, width.ToString()));
        }

        public bool CheckKetQua(string mabn, string makb, DateTime ngaykcb, string bschidinh)
        {
            // The USING join ties each result to its own request row, so the check is true only if
            // some result of the visit comes from a request by bschidinh.
            return Check("SELECT 1 FROM kqxetnghiem k JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) WHERE k.mabn = $1 AND k.makb = $2 AND k.ngaykcb = $3 AND c.bschidinh = $4",
                mabn, makb, ngaykcb, bschidinh);
        }

        /// <summary>
        /// Any nonzero dakhoa counts as locked; this is true if any examination of the visit is
        /// locked, whoever performed or requested it.
        /// </summary>
        public bool CheckKhoa(string mabn, string makb, DateTime ngaykcb)
        {
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND dakhoa <> 0", mabn, makb, ngaykcb);
        }

        public bool CheckKhoa(string mabn, string makb, string manv, string bschidinh, DateTime ngaykcb)
        {
            // ngaykcb is passed third, even though it is the last parameter, because Kham binds it
            // as $3; manv and bschidinh follow as $4 and $5.
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND manv = $4 AND bschidinh = $5 AND dakhoa <> 0", mabn, makb, ngaykcb, manv, bschidinh);
        }

        // Whether the visit has samples in the state laymau taken at the workstation.
        public bool CheckLayMau(string mabn, string makb, DateTime ngaykcb, int laymau, string tenmay)
        {
            return Check(Mau, mabn, makb, ngaykcb, laymau, tenmay);
        }

        public bool CheckLayMau(string mabn, string makb, DateTime ngaykcb, int laymau, string tenmay, string arrMaCLS)
        {
            // arrMaCLS is split on commas, so "XN01,XN02" limits the check to those two services;
            // a space after a comma stays part of the next code and then matches nothing.
            return Check(Mau + " AND macls = ANY (string_to_array($6, ','))", mabn, makb, ngaykcb, laymau, tenmay, arrMaCLS);
        }

        public bool CheckTH(string mabn, string makb, DateTime ngaykcb, string tenmay)
        {
            // The examination at workstation tenmay counts as performed once ngayxn is set.
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND tenmay = $4 AND ngayxn IS NOT NULL", mabn, makb, ngaykcb, tenmay);
        }

        public bool CheckTH(string mabn, string makb, DateTime ngaykcb, string tenmay, string arrMaCLS)
        {
            // Also needs at least one result of a listed service; results are matched on the visit
            // only, not on the workstation.
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND tenmay = $4 AND ngayxn IS NOT NULL AND EXISTS (SELECT 1 FROM kqxetnghiem k WHERE k.mabn = $1 AND k.makb = $2"
                + " AND k.ngaykcb = $3 AND k.macls = ANY (string_to_array($5, ',')))", mabn, makb, ngaykcb, tenmay, arrMaCLS);
        }

        public bool DaKham(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            // True when the visit has an examination recorded in the period, by any staff member.
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND thangkt = $4 AND namkt = $5", mabn, makb, ngaykcb, thangkt, namkt);
        }

        public bool Exists(string mabn, string makb, string manv, DateTime ngaykcb)
        {
            return Check("SELECT 1 FROM pskhamxn" + Kham + " AND manv = $4", mabn, makb, ngaykcb, manv);
        }

        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            // The LEFT JOIN keeps staff codes that are missing from dmnhanvien, with null names.
            return DataProvider.GetTable("SELECT DISTINCT x.manv, n.holot, n.ten FROM pskhamxn x LEFT JOIN dmnhanvien n ON n.manv = x.manv WHERE x.thangkt = $1 AND x.namkt = $2"
                + " AND x.manv IS NOT NULL ORDER BY x.manv", thangkt, namkt);
        }

        public string GetBacSiXN(string mabn, string makb, DateTime ngaykcb, string manv)
        {
            // Convert.ToString turns a missing row or a null bschidinh into "".
            return Convert.ToString(DataProvider.GetScalar("SELECT bschidinh FROM pskhamxn" + Kham + " AND manv = $4", mabn, makb, ngaykcb, manv));
        }

        // The results of one test: loai 0 outpatients, 1 inpatients, else both; madv, where given, the unit.
        public DataTable GetChiTietXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt, string macls, int loai, string madv)
        {
            // The test code is bound as $7 for the extra condition; with macls fixed, each group
            // is one result of one visit, so soluot is normally 1.
            return GetLuot("k.mabn, k.makb, k.ngaykcb, k.ketqua", " AND k.macls = $7", tungay, denngay, thangkt, namkt, loai, madv, macls);
        }

        public byte[] GetChuKy(object value)
        {
            // Creates a new PsKhamHAAdapter on each call and hands it the value unchanged.
            return new PsKhamHAAdapter().GetChuKy(value);
        }

        public DataTable GetDaKham(DateTime ngaylv)
        {
            // Selects by the date of ngayxn, not of ngaykcb, so a request from an earlier day that
            // is performed on ngaylv is included; patients missing from dmbenhnhan get a null
            // hoten.
            return DataProvider.GetTable("SELECT x.*, b.hoten FROM pskhamxn x LEFT JOIN dmbenhnhan b ON b.mabn = x.mabn WHERE CAST(x.ngayxn AS date) = CAST($1 AS date) ORDER BY x.ngayxn", ngaylv);
        }

        public DataTable GetDaKham(DateTime ngaylv, string thangkt, string namkt)
        {
            // The same day filter, narrowed to examinations of the period.
            return DataProvider.GetTable("SELECT x.*, b.hoten FROM pskhamxn x LEFT JOIN dmbenhnhan b ON b.mabn = x.mabn WHERE CAST(x.ngayxn AS date) = CAST($1 AS date)"
                + " AND x.thangkt = $2 AND x.namkt = $3 ORDER BY x.ngayxn", ngaylv, thangkt, namkt);
        }

        public DataTable GetDaKhoa(DateTime tungay, DateTime denngay)
        {
            // Filters by the request date (ngaykcb), unlike GetDaKham, which filters by the
            // testing date.
            return DataProvider.GetTable("SELECT * FROM pskhamxn WHERE dakhoa <> 0 AND CAST(ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) ORDER BY ngaykcb", tungay, denngay);
        }

        public DataTable GetLuotBacSiXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai)
        {
            // Groups by the performing staff member; madv "" turns off the unit filter.
            return GetLuot("k.manv", "", tungay, denngay, thangkt, namkt, loai, "");
        }

        // How many times each test was done; khonggia 1 keeps the tests without a price.
        public DataTable GetLuotXetNghiemCT(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai, string madv, int khonggia)
        {
            // Any khonggia other than 1, for example 0, adds " AND c.dongia <> 0" and so drops the
            // free tests.
            return GetLuot("k.macls, d.tencls", khonggia == 1 ? "" : " AND c.dongia <> 0", tungay, denngay, thangkt, namkt, loai, madv);
        }

        public DataTable GetLuotXetNghiemTH(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai, string madv)
        {
            // The LEFT JOIN on dmloaicls puts services without a kind into a single group with
            // null maloai.
            return GetLuot("l.maloai, l.tenloai", "", tungay, denngay, thangkt, namkt, loai, madv);
        }

        public DataTable GetLuotXetNghiemTheoKhoa(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai)
        {
            // Groups by the requesting department, c.makp, taken from chidinhcls.
            return GetLuot("c.makp", "", tungay, denngay, thangkt, namkt, loai, "");
        }

        public DateTime GetNgayXN(string mabn, string makb, DateTime ngaykcb)
        {
            // Takes the latest testing time over every staff member's examination of the visit.
            return Convert.ToDateTime(DataProvider.GetScalar("SELECT MAX(ngayxn) FROM pskhamxn" + Kham, mabn, makb, ngaykcb));
        }

        // The blood gas request of the visit (bant 1 inpatient, 0 outpatient) with its patient, column by column; empty where there is none.
        public Hashtable GetThongTinChiDinhKhiMau(string mabn, string makb, string maba, int bant, DateTime ngaykcb)
        {
            Hashtable thongtin = new Hashtable();
            // IS NOT DISTINCT FROM lets a null maba match requests that have no maba, which a
            // plain equals would never match.
            DataRow row = DataProvider.GetRow("SELECT c.*, b.hoten, b.ngaysinh, b.gioitinh, b.diachi FROM chidinhcls c LEFT JOIN dmbenhnhan b ON b.mabn = c.mabn WHERE c.mabn = $1"
                + " AND c.makb = $2 AND c.maba IS NOT DISTINCT FROM $3 AND c.noitru = $4 AND c.ngaykcb = $5", mabn, makb, maba, bant, ngaykcb);
            // When no request matches, the caller gets an empty Hashtable instead of null.
            if (row != null)
            {
                foreach (DataColumn column in row.Table.Columns)
                {
                    // Keys are column names; null columns are stored as DBNull.Value, not as null.
                    thongtin[column.ColumnName] = row[column];
                }
            }
            return thongtin;
        }

        public DataTable GetTienSu(string mabn)
        {
            // Orders newest visit first, then by dmcls stt within each visit.
            return DataProvider.GetTable(KetQua + " WHERE k.mabn = $1 ORDER BY k.ngaykcb DESC, d.stt", mabn);
        }

        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return DataProvider.GetRow(KetQua + " WHERE k.mabn = $1 AND k.makb = $2 AND k.ngaykcb = $3 AND k.macls = $4", mabn, makb, ngaykcb, macls);
        }

        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string bschidinh)
        {
            // Reads the examination row of requester bschidinh in the period, not its results.
            return DataProvider.GetRow("SELECT * FROM pskhamxn" + Kham + " AND thangkt = $4 AND namkt = $5 AND bschidinh = $6", mabn, makb, ngaykcb, thangkt, namkt, bschidinh);
        }

        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string bschidinh, string nvthuchien)
        {
            // The same lookup, also limited to performer nvthuchien, bound as $7.
            return DataProvider.GetRow("SELECT * FROM pskhamxn" + Kham + " AND thangkt = $4 AND namkt = $5 AND bschidinh = $6 AND manv = $7", mabn, makb, ngaykcb, thangkt, namkt,
                bschidinh, nvthuchien);
        }

        public DataRow GetXetNghiem_KetQuaTam(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            // ketquatam is added by UpdateStruct, so UpdateStruct must have run before this query.
            return DataProvider.GetRow("SELECT * FROM pskhamxn" + Kham + " AND thangkt = $4 AND namkt = $5 AND ketquatam", mabn, makb, ngaykcb, thangkt, namkt);
        }

        // Deletes the results of the tests of dt (macls) and takes their requests back to requested; loai 1 deletes manv's examination too.
        // benhnhan and ngayxn describe it in the nhatky row.
        public void HuyKetQua(string mabn, string makb, string manv, string taikhoan, string tenmay, string benhnhan, DateTime ngaykcb, DateTime ngayxn, DataTable dt, int loai)
        {
            // Deleting the results, resetting their requests and optionally deleting the
            // examination all share one transaction.
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // dt must have a macls column; each row deletes that result and sets its
                    // request back to dath 0, the opposite of the 2 that WriteKetQua sets.
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM kqxetnghiem" + Kham + " AND macls = $4", mabn, makb, ngaykcb, row["macls"]);
                    DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = 0" + Kham + " AND macls = $4", mabn, makb, ngaykcb, row["macls"]);
                }
                // With loai 1, the examination of manv is deleted even when dt is empty.
                if (loai == 1)
                {
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM pskhamxn" + Kham + " AND manv = $4", mabn, makb, ngaykcb, manv);
                }
            });
            // The log is written after ExecuteTransaction returns and lists the times to the
            // minute and the row count of dt, for example ": 3 xét nghiệm" for three rows.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "kqxetnghiem", "HuyKetQua",
                string.Format("{0} {1}, {2}, {3:dd/MM/yyyy HH:mm}, {4:dd/MM/yyyy HH:mm}, {5}: {6} xét nghiệm", mabn, benhnhan, makb, ngaykcb, ngayxn, manv, dt.Rows.Count)));
        }

        // Writes the examination, its results (dtDichVu: macls, ketqua), and marks their requests performed, in one transaction.
        public void Insert(Entity.PsKhamXN objPsKhamXN, DataTable dtDichVu, string madt, string soid)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // A null bschidinh is stored as "", so later lookups by bschidinh (Update,
                // GetXetNghiem) must pass "" to find this row.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO pskhamxn (mabn, makb, ngaykcb, bschidinh, manv, ngayxn, tenmay, thangkt, namkt, madt, soid)"
                    + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11)", objPsKhamXN.mabn, objPsKhamXN.makb, objPsKhamXN.ngaykcb, objPsKhamXN.bschidinh ?? "",
                    objPsKhamXN.manv, objPsKhamXN.ngayxn, objPsKhamXN.tenmay, objPsKhamXN.thangkt, objPsKhamXN.namkt, madt, soid);
                // Writes the results on the same transaction as the examination row.
                WriteKetQua(tran, objPsKhamXN, dtDichVu);
            });
        }

        private void WriteKetQua(NpgsqlTransaction tran, Entity.PsKhamXN objPsKhamXN, DataTable dtDichVu)
        {
            foreach (DataRow row in dtDichVu.Rows)
            {
                // ON CONFLICT needs a unique key on (mabn, makb, macls, ngaykcb); rewriting a
                // result replaces only ketqua and manv and keeps its first thangkt/namkt.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO kqxetnghiem (mabn, makb, ngaykcb, macls, ketqua, manv, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8)"
                    + " ON CONFLICT (mabn, makb, macls, ngaykcb) DO UPDATE SET ketqua = $5, manv = $6", objPsKhamXN.mabn, objPsKhamXN.makb, objPsKhamXN.ngaykcb, row["macls"],
                    row["ketqua"], objPsKhamXN.manv, objPsKhamXN.thangkt, objPsKhamXN.namkt);
                // dath 2 marks the request as performed.
                DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = 2" + Kham + " AND macls = $4", objPsKhamXN.mabn, objPsKhamXN.makb, objPsKhamXN.ngaykcb, row["macls"]);
            }
        }

        public void ResetThangKT()
        {
            // Two statements sent as one command; rows whose ngaykcb lies in no period are not
            // joined and keep their old thangkt/namkt.
            DataProvider.ExecuteNonQuery("UPDATE pskhamxn x SET thangkt = t.thangkt, namkt = t.namkt FROM thangkt t WHERE CAST(x.ngaykcb AS date) BETWEEN t.tungay AND t.denngay;"
                + " UPDATE kqxetnghiem x SET thangkt = t.thangkt, namkt = t.namkt FROM thangkt t WHERE CAST(x.ngaykcb AS date) BETWEEN t.tungay AND t.denngay");
        }

        public void Update(Entity.PsKhamXN objPsKhamXN, DataTable dtDichVu, DateTime ngaylv)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // bschidinh gets the same null-to-"" mapping as in Insert; results are written
                // only when an examination row was actually updated, so a missing examination gets
                // no results.
                if (DataProvider.ExecuteNonQuery(tran, "UPDATE pskhamxn SET manv = $5, ngayxn = $6, tenmay = $7, ngaylv = $8" + Kham + " AND bschidinh = $4", objPsKhamXN.mabn,
                    objPsKhamXN.makb, objPsKhamXN.ngaykcb, objPsKhamXN.bschidinh ?? "", objPsKhamXN.manv, objPsKhamXN.ngayxn, objPsKhamXN.tenmay, ngaylv) > 0)
                {
                    WriteKetQua(tran, objPsKhamXN, dtDichVu);
                }
            });
        }

        public void UpdateDaKhoa(string mabn, string makb, string manv, string bschidinh, DateTime ngaykcb, int dakhoa, string taikhoan, string tenmay, string benhnhan)
        {
            // Runs without a transaction, and the log insert that follows is a separate statement.
            DataProvider.ExecuteNonQuery("UPDATE pskhamxn SET dakhoa = $6" + Kham + " AND manv = $4 AND bschidinh = $5", mabn, makb, ngaykcb, manv, bschidinh, dakhoa);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pskhamxn", "UpdateDaKhoa",
                string.Format("{0} {1}, {2}, {3:dd/MM/yyyy HH:mm}, {4}: {5}", mabn, benhnhan, makb, ngaykcb, manv, dakhoa)));
        }

        public void UpdateStruct()
        {
            // IF NOT EXISTS lets this run repeatedly; it adds soid, ketquatam and ngaylv, which
            // Insert, GetXetNghiem_KetQuaTam and Update read or write.
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamxn ADD COLUMN IF NOT EXISTS soid text, ADD COLUMN IF NOT EXISTS ketquatam boolean NOT NULL DEFAULT false,"
                + " ADD COLUMN IF NOT EXISTS ngaylv timestamp");
        }
    }
}
