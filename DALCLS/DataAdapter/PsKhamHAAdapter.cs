/*
 * Reads and writes imaging exam results in pskhamha, each keyed by patient, visit, service and
 * request time. It also touches the matching request rows in chidinhcls, the description lines,
 * the team and the nhatky log. The SQL is built from constant pieces: Key for one result, KhamHA
 * for a result with its service and patient names, Ky, Ngay and May for period, day-range and
 * workstation filters, and Luot and Phim as templates filled by string.Format. Writes that span
 * several tables run inside DataProvider.ExecuteTransaction, and the transaction is passed to
 * helpers such as WriteMoTa. Log rows are written after the transaction, and only when a row was
 * affected.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The imaging examinations of a visit (pskhamha) and their reports. The members ending in 4 served an older layout of the same
    // tables: here they give the rows of their twins without it.
    public class PsKhamHAAdapter
    {
        /// <summary>
        /// HuyKetQua and Update use this to write their nhatky rows.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Binds $1 to $4 as mabn, makb, macls and ngaykcb. Conditions appended after it number
        /// their own parameters from $5.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// The LEFT JOINs keep results whose service or patient is missing from the lists, with
        /// null names.
        /// </summary>
        private const string KhamHA = "SELECT h.*, d.tencls, b.hoten FROM pskhamha h LEFT JOIN dmcls d ON d.macls = h.macls LEFT JOIN dmbenhnhan b ON b.mabn = h.mabn";
        /// <summary>
        /// An inner join on the four key columns, so results that have no request row drop out of
        /// these lists.
        /// </summary>
        private const string CJoin = " JOIN chidinhcls c ON c.mabn = h.mabn AND c.makb = h.makb AND c.macls = h.macls AND c.ngaykcb = h.ngaykcb";
        /// <summary>
        /// Ky takes $1 and $2 and must come first. Ngay, which uses $3 and $4, only works after it.
        /// </summary>
        private const string Ky = " WHERE h.thangkt = $1 AND h.namkt = $2";
        /// <summary>
        /// Casting both sides to date makes the range whole days, so a result at 15:30 on denngay
        /// is included.
        /// </summary>
        private const string Ngay = " AND CAST(h.ngaykcb AS date) BETWEEN CAST($3 AS date) AND CAST($4 AS date)";
        // The workstation's ($2, $3, $4) services, on the working day $1.
        private const string May = " AND CAST(h.ngaykcb AS date) = CAST($1 AS date) AND h.macls IN (SELECT macls FROM cauhinhcls WHERE madv = $2 AND maphong = $3 AND tenmay = $4)";
        // Results between two days ($1, $2) of the period ($3/$4): loai ($5) 0 outpatients, 1 inpatients, else both; $6, where not '', the unit; $7, where not '', the account.
        private const string Luot = "SELECT {0}, COUNT(*) AS soluot FROM {1} h JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) JOIN dmcls d ON d.macls = h.macls"
            + " WHERE NOT h.huy AND CAST(h.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) AND h.thangkt = $3 AND h.namkt = $4 AND ($5 NOT IN (0, 1) OR c.noitru = $5)"
            + " AND ($6 = '' OR c.madv = $6) AND ($7 = '' OR h.{2} = $7) GROUP BY {0} ORDER BY {0}";
        // The films that the results between two days ($1, $2) of the period ($3/$4) used, of the kind $5 (all where '').
        private const string Phim = "SELECT {0}, SUM(h.soluong_phim) AS soluong FROM pskhamha h JOIN dmcls d ON d.macls = h.macls LEFT JOIN dmbenhnhan b ON b.mabn = h.mabn"
            + " LEFT JOIN phimmacdinh p ON p.macls = h.macls AND p.maphim = h.maphim WHERE h.maphim IS NOT NULL AND CAST(h.ngaykcb AS date) BETWEEN CAST($1 AS date)"
            + " AND CAST($2 AS date) AND h.thangkt = $3 AND h.namkt = $4 AND ($5 = '' OR p.loai = $5) GROUP BY {0} ORDER BY {0}";
        /// <summary>
        /// The 22 placeholders follow the column order of the array that Values builds.
        /// </summary>
        private const string Them = "INSERT INTO pskhamha (mabn, makb, macls, ngaykcb, maba, noitru, ngaycd, manv_th, diung, divat, mota, ketluan, ketluan_plaintext, loidan, mabl, maphim,"
            + " soluong_phim, mabt, lanchup, layso, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22)";
        /// <summary>
        /// $1 to $4 feed Key. The statement also sets huy to false, so rewriting a cancelled result
        /// makes it count again.
        /// </summary>
        private const string Sua = "UPDATE pskhamha SET (maba, noitru, ngaycd, manv_th, diung, divat, mota, ketluan, ketluan_plaintext, loidan, mabl, maphim, soluong_phim, mabt, lanchup,"
            + " layso, thangkt, namkt, huy) = ($5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, false)" + Key;

        /// <summary>
        /// The order here must match Them's column list and Sua's $ numbers. A ngaycd equal to
        /// MinValue becomes NULL, which Insert later fills with the working day.
        /// </summary>
        private static object[] Values(Entity.PsKhamHA o)
        {
            return new object[] { o.mabn, o.makb, o.macls, o.ngaykcb, o.maba, o.noitru, o.ngaycd == DateTime.MinValue ? null : (object)o.ngaycd, o.manv_th, o.diung, o.divat, o.mota, o.ketluan, o.ketluan_plaintext, o.loidan,
                o.mabl, o.maphim, o.soluong_phim, o.mabt, o.lanchup, o.layso, o.thangkt, o.namkt };
        }

        /// <summary>
        /// The three format arguments become SQL text, not parameters. The values are bound as $1
        /// to $7 in the order tungay, denngay, thangkt, namkt, loai, madv, taikhoan, which differs
        /// from this method's own argument order. For example, loai 2 matches neither 0 nor 1, so
        /// both outpatients and inpatients are counted.
        /// </summary>
        private static DataTable GetLuot(string cot, string bang, string cotTaiKhoan, DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string taikhoan, string madv)
        {
            return DataProvider.GetTable(string.Format(Luot, cot, bang, cotTaiKhoan), tungay, denngay, thangkt, namkt, loai, madv, taikhoan);
        }

        // Writes the description lines (dtMoTa: mamt, noidung) in place of the exam's, marks its request performed, and gives back its times.
        private static void WriteMoTa(NpgsqlTransaction tran, Entity.PsKhamHA o, DataTable dtMoTa, ref DataTable dtThoiGian)
        {
            // Takes tran, so the description lines commit or roll back together with the result.
            PsMotaBenhlyAdapter.Replace(tran, o.mabn, o.makb, o.macls, o.ngaykcb, dtMoTa);
            // HuyKetQua later sets dath back to 0.
            DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = 2" + Key, o.mabn, o.makb, o.macls, o.ngaykcb);
            // Read inside the same transaction, so ngaycd is the value just written, including the
            // working day that Insert fills in through COALESCE.
            dtThoiGian = DataProvider.GetTable(tran, "SELECT ngaykcb AS ngaychidinh, ngaycd AS ngaythuchien FROM pskhamha" + Key, o.mabn, o.makb, o.macls, o.ngaykcb);
        }

        #region Structure

        public void ALTERColumnMaPhim()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ALTER COLUMN maphim TYPE text");
        }

        public void AddColumn(string colName, string type, string len)
        {
            // The column name goes through QuoteName and the type is built by ColumnType. IF NOT
            // EXISTS makes a repeated call do nothing.
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ADD COLUMN IF NOT EXISTS " + DataProvider.QuoteName(colName) + " " + DataProvider.ColumnType(type, len));
        }

        public void AddColumnKetLuanPlaintext()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ADD COLUMN IF NOT EXISTS ketluan_plaintext text");
        }

        public void AddColumnLanChup()
        {
            // Rows that already exist get 0.
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ADD COLUMN IF NOT EXISTS lanchup numeric NOT NULL DEFAULT 0");
        }

        public void AlterColumn()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ALTER COLUMN ketluan TYPE text");
        }

        public void AlterColumn(string colName, string type, string len)
        {
            // Changes the type of an existing column in place. The name is quoted the same way as
            // in AddColumn.
            DataProvider.ExecuteNonQuery("ALTER TABLE pskhamha ALTER COLUMN " + DataProvider.QuoteName(colName) + " TYPE " + DataProvider.ColumnType(type, len));
        }

        public bool CheckKetLuanPlaintext()
        {
            return DataProvider.ColumnExists("pskhamha", "ketluan_plaintext");
        }

        public void ResetThangKT()
        {
            // Each result gets the month and year of the thangkt row whose tungay to denngay range
            // holds its date. Results that fall in no range keep their values.
            DataProvider.ExecuteNonQuery("UPDATE pskhamha h SET thangkt = t.thangkt, namkt = t.namkt FROM thangkt t WHERE CAST(h.ngaykcb AS date) BETWEEN t.tungay AND t.denngay");
        }

        // Gives the results without a date of their own the date of their request.
        public void UpdateNgayKCB()
        {
            DataProvider.ExecuteNonQuery("UPDATE pskhamha SET ngaycd = ngaykcb WHERE ngaycd IS NULL");
        }

        #endregion

        #region A result

        public DataTable CheckDaNhanKetQuaSieuAm(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // The table is empty until UpdateXacNhanTraKetQuaSieuAm has set ngaytraketqua.
            return DataProvider.GetTable("SELECT * FROM pskhamha" + Key + " AND ngaytraketqua IS NOT NULL", mabn, makb, macls, ngaykcb);
        }

        public bool CheckLaySo(string mabn, string makb, string macls, DateTime ngaykcb, int layso)
        {
            // True only when the stored layso equals the given one.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pskhamha" + Key + " AND layso = $5)", mabn, makb, macls, ngaykcb, layso);
        }

        // Whether the result has been given and not cancelled.
        public bool CheckTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // HuyKetQua clears manv_th and sets huy, so a cancelled result gives false on both
            // counts.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pskhamha" + Key + " AND manv_th IS NOT NULL AND NOT huy)", mabn, makb, macls, ngaykcb);
        }

        public void Delete(object paraColumn, object paraValue)
        {
            // paraColumn is quoted as a column name and paraValue is bound as text. Every row
            // holding that value is deleted.
            DataProvider.ExecuteNonQuery("DELETE FROM pskhamha WHERE " + DataProvider.QuoteName(paraColumn.ToString()) + " = $1", paraValue.ToString());
        }

        // value holds mabn, makb, ngaychidinh and macls.
        public DataTable GetBenhNhan(object[] value)
        {
            // value[2] must hold a DateTime and the others strings. Any other type makes the cast
            // throw.
            return GetBenhNhan((string)value[0], (string)value[1], (DateTime)value[2], (string)value[3]);
        }

        public DataTable GetBenhNhan(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // ngaychidinh is matched against h.ngaykcb.
            return DataProvider.GetTable(KhamHA + " WHERE h.mabn = $1 AND h.makb = $2 AND h.macls = $3 AND h.ngaykcb = $4", mabn, makb, macls, ngaychidinh);
        }

        public byte[] GetChuKy(object value)
        {
            // Returns the chuky column of the dmnhanvien row whose manv equals the text of value.
            return (byte[])DataProvider.GetScalar("SELECT chuky FROM dmnhanvien WHERE manv = $1", value.ToString());
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(KhamHA + " ORDER BY h.ngaykcb");
        }

        public DataTable GetDataRTF()
        {
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, rtf FROM pskhamha WHERE rtf IS NOT NULL ORDER BY ngaykcb");
        }

        public DataTable GetMotaText(DateTime tungay, DateTime denngay)
        {
            // Only rows with mota_text are returned, limited to whole days from tungay to denngay.
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, mota_text FROM pskhamha WHERE mota_text IS NOT NULL AND CAST(ngaykcb AS date) BETWEEN CAST($1 AS date)"
                + " AND CAST($2 AS date) ORDER BY ngaykcb", tungay, denngay);
        }

        public DataTable GetNgayCD(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return DataProvider.GetTable("SELECT ngaycd FROM pskhamha" + Key, mabn, makb, macls, ngaykcb);
        }

        public string GetTenMayTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Convert.ToString turns a null result into an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT tenmay FROM pskhamha" + Key, mabn, makb, macls, ngaykcb));
        }

        // Cancels the result: it stays, marked cancelled and without its doctor, and its request goes back to requested.
        // tencls, benhnhan, ngaycd and pathImageServer (the folder of its images) describe it in the nhatky row.
        public void HuyKetQua(string mabn, string makb, string macls, string tencls, string taikhoan, string tenmay, string benhnhan, DateTime ngaykcb, DateTime ngaycd,
            string pathImageServer, string thangkt, string namkt)
        {
            // One statement holds two data-modifying CTEs. h cancels the result of this period,
            // and c resets its request only if h changed a row. The count from h decides whether a
            // log row is written. If the result is not in the given period, neither table changes
            // and nothing is logged.
            if ((long)DataProvider.GetScalar("WITH h AS (UPDATE pskhamha SET huy = true, manv_th = NULL" + Key + " AND thangkt = $5 AND namkt = $6 RETURNING 1), c AS (UPDATE chidinhcls"
                + " SET dath = 0" + Key + " AND EXISTS (SELECT 1 FROM h)) SELECT COUNT(*) FROM h", mabn, makb, macls, ngaykcb, thangkt, namkt) > 0)
            {
                // Both times are written as day/month/year hour:minute. pathImageServer is
                // recorded as given.
                objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pskhamha", "HuyKetQua",
                    string.Format("{0} {1}, {2}, {3} {4}, {5:dd/MM/yyyy HH:mm}, {6:dd/MM/yyyy HH:mm}, {7}", mabn, benhnhan, makb, macls, tencls, ngaykcb, ngaycd, pathImageServer)));
            }
        }

        public void Insert(Entity.PsKhamHA objPsKhamHA)
        {
            // A single insert, with no transaction, no request update and no log row.
            DataProvider.ExecuteNonQuery(Them, Values(objPsKhamHA));
        }

        // Writes the result with its description lines, team (dtEkip: manv, loai) and sample image in one transaction, and marks its request performed.
        public int Insert(Entity.PsKhamHA objPsKhamHA, DataTable dtMoTa, string taikhoan, string tenmay, string madv, bool sudungkho, DateTime ngaylv, DataTable dtEkip,
            byte[] hinhmau, string manv_traketqua, ref DataTable dtThoiGian)
        {
            // A ref parameter cannot be used inside the anonymous method, so the table goes
            // through this local and is copied out afterwards.
            DataTable thoigian = null;
            // The team's key is mabn, then macls, then ngaykcb as a 14-digit year-to-second stamp,
            // joined by dots.
            string id = string.Format("{0}.{1}.{2:yyyyMMddHHmmss}", objPsKhamHA.mabn, objPsKhamHA.macls, objPsKhamHA.ngaykcb);
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Only an earlier cancelled result for the same key is removed before the insert.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM pskhamha" + Key + " AND huy", objPsKhamHA.mabn, objPsKhamHA.makb, objPsKhamHA.macls, objPsKhamHA.ngaykcb);
                DataProvider.ExecuteNonQuery(tran, Them, Values(objPsKhamHA));
                // ngaycd keeps the entity's value when it has one. Otherwise it takes ngaylv,
                // since Values wrote NULL for MinValue.
                DataProvider.ExecuteNonQuery(tran, "UPDATE pskhamha SET taikhoan_th = $5, tenmay = $6, sudungkho = $7, hinhmau = $8, manv_traketqua = $9, ngaycd = COALESCE(ngaycd, $10)" + Key,
                    objPsKhamHA.mabn, objPsKhamHA.makb, objPsKhamHA.macls, objPsKhamHA.ngaykcb, taikhoan, tenmay, sudungkho, hinhmau, manv_traketqua, ngaylv);
                // The team is replaced under id within the same transaction.
                EkipAdapter.Replace(tran, id, objPsKhamHA.mabn, objPsKhamHA.makb, null, null, 0, objPsKhamHA.thangkt, objPsKhamHA.namkt, dtEkip);
                WriteMoTa(tran, objPsKhamHA, dtMoTa, ref thoigian);
            });
            dtThoiGian = thoigian;
            // Returns 1 whenever ExecuteTransaction comes back, whatever the row counts were.
            return 1;
        }

        public void SetDaKhoa(string mabn, string makb, string macls, string thangkt, string namkt, DateTime ngaykcb, decimal dakhoa)
        {
            // The period is bound as $5 and $6 and dakhoa as $7. Outside that period, nothing
            // changes.
            DataProvider.ExecuteNonQuery("UPDATE pskhamha SET dakhoa = $7" + Key + " AND thangkt = $5 AND namkt = $6", mabn, makb, macls, ngaykcb, thangkt, namkt, dakhoa);
        }

        public void Update(Entity.PsKhamHA objPsKhamHA)
        {
            // Runs outside a transaction and also clears huy through Sua.
            DataProvider.ExecuteNonQuery(Sua, Values(objPsKhamHA));
        }

        // Rewrites the result, its film becoming maphimNew (soluongNew), with its description lines and sample image in one transaction; returns 0,
        // and writes nothing, where there is no such result. The old values, sudungkhoxq and maloai describe it in the nhatky row.
        public int Update(Entity.PsKhamHA objPsKhamHA, DataTable dtMoTa, string mablOld, bool sudungkhoxq, string maphimOld, decimal soluongOld, string maphimNew,
            decimal soluongNew, byte[] hinhmau, string tenmay, string manv_traketqua, string maloai, ref DataTable dtThoiGian)
        {
            int count = 0;
            // Starts with the caller's table, so when no result matches, dtThoiGian comes back
            // unchanged.
            DataTable thoigian = dtThoiGian;
            // The caller's entity is changed too: after the call it holds maphimNew and
            // soluongNew.
            objPsKhamHA.maphim = maphimNew;
            objPsKhamHA.soluong_phim = soluongNew;
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // count is the number of rows Sua changed. Zero skips the other writes and the
                // log.
                count = DataProvider.ExecuteNonQuery(tran, Sua, Values(objPsKhamHA));
                if (count > 0)
                {
                    DataProvider.ExecuteNonQuery(tran, "UPDATE pskhamha SET hinhmau = $5, tenmay = $6, manv_traketqua = $7" + Key,
                        objPsKhamHA.mabn, objPsKhamHA.makb, objPsKhamHA.macls, objPsKhamHA.ngaykcb, hinhmau, tenmay, manv_traketqua);
                    WriteMoTa(tran, objPsKhamHA, dtMoTa, ref thoigian);
                }
            });
            dtThoiGian = thoigian;
            if (count > 0)
            {
                // Logged under manv_th as the account, after the commit. The text has the form
                // "mabn makb macls: old mabl -> new mabl, old film and amount -> new film and
                // amount, sudungkhoxq maloai".
                objNhatKyAdapter.Insert(new Entity.NhatKy(objPsKhamHA.manv_th, tenmay, "pskhamha", "Update", string.Format("{0} {1} {2}: {3} -> {4}, {5} {6} -> {7} {8}, {9} {10}",
                    objPsKhamHA.mabn, objPsKhamHA.makb, objPsKhamHA.macls, mablOld, objPsKhamHA.mabl, maphimOld, soluongOld, maphimNew, soluongNew, sudungkhoxq, maloai)));
            }
            return count;
        }

        public void UpdateMota_Text(string mabn, string makb, string macls, DateTime ngaykcb, string mota_text)
        {
            DataProvider.ExecuteNonQuery("UPDATE pskhamha SET mota_text = $5" + Key, mabn, makb, macls, ngaykcb, mota_text);
        }

        public void UpdateRTF(DataTable dtRTF)
        {
            // Columns of each row are bound in the listed order, mabn to rtf as $1 to $5.
            DataProvider.ExecuteEachRow("UPDATE pskhamha SET rtf = $5" + Key, dtRTF, "mabn", "makb", "macls", "ngaykcb", "rtf");
        }

        // Records that the ultrasound result has been handed over, the first time only, and returns when.
        public DateTime UpdateXacNhanTraKetQuaSieuAm(string mabn, string makb, string macls, DateTime ngaykcb, string taikhoan)
        {
            // COALESCE keeps the first time and account, so later calls return the original
            // hand-over time. LOCALTIMESTAMP is the database server's clock.
            return Convert.ToDateTime(DataProvider.GetScalar("UPDATE pskhamha SET ngaytraketqua = COALESCE(ngaytraketqua, LOCALTIMESTAMP),"
                + " taikhoan_traketqua = COALESCE(taikhoan_traketqua, $5)" + Key + " RETURNING ngaytraketqua", mabn, makb, macls, ngaykcb, taikhoan));
        }

        #endregion

        #region Lists and books

        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            // Cancelled results drop out too, because HuyKetQua clears their manv_th.
            return DataProvider.GetTable("SELECT DISTINCT h.manv_th, n.holot, n.ten FROM pskhamha h LEFT JOIN dmnhanvien n ON n.manv = h.manv_th" + Ky + " AND h.manv_th IS NOT NULL"
                + " ORDER BY h.manv_th", thangkt, namkt);
        }

        public DataTable GetBacSiThucHien4(string thangkt, string namkt)
        {
            return GetBacSiThucHien(thangkt, namkt);
        }

        public DataTable GetBenhNhanHuyKetQua(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            // May binds ngaylv, madv, maphong and tenmay as $1 to $4.
            return DataProvider.GetTable(KhamHA + " WHERE h.huy" + May + " ORDER BY h.ngaykcb", ngaylv, madv, maphong, tenmay);
        }

        public DataTable GetBenhNhanHuyKetQua4(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return GetBenhNhanHuyKetQua(ngaylv, madv, maphong, tenmay);
        }

        public DataTable GetBenhNhanHuyKetQuaSangLoc(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            // The same workstation filter, applied to pssangloc, without the service names.
            return DataProvider.GetTable("SELECT h.*, b.hoten FROM pssangloc h LEFT JOIN dmbenhnhan b ON b.mabn = h.mabn WHERE h.huy" + May + " ORDER BY h.ngaykcb",
                ngaylv, madv, maphong, tenmay);
        }

        public DataTable GetCLSDaKhoa(string tenmay, string madv, string maphong, string thangkt, string namkt, DateTime ngaylv)
        {
            // May uses $1 to $4, so here the period moves to $5 and $6.
            return DataProvider.GetTable(KhamHA + " WHERE h.dakhoa <> 0 AND h.thangkt = $5 AND h.namkt = $6" + May + " ORDER BY h.ngaykcb", ngaylv, madv, maphong, tenmay, thangkt, namkt);
        }

        public DataTable GetDanhSachBatThuong(string thangkt, string namkt)
        {
            return DataProvider.GetTable(KhamHA + Ky + " AND h.mabt IS NOT NULL AND NOT h.huy ORDER BY h.ngaykcb", thangkt, namkt);
        }

        public DataTable GetDanhSachBatThuong(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            // Ky and Ngay together: the period and whole days from tungay to denngay.
            return DataProvider.GetTable(KhamHA + Ky + Ngay + " AND h.mabt IS NOT NULL AND NOT h.huy ORDER BY h.ngaykcb", thangkt, namkt, tungay, denngay);
        }

        public DataTable GetDanhSachBatThuong4(string thangkt, string namkt)
        {
            return GetDanhSachBatThuong(thangkt, namkt);
        }

        public DataTable GetDanhSachBatThuong4(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return GetDanhSachBatThuong(thangkt, namkt, tungay, denngay);
        }

        // The insured results of the day of the services that run on the machine mamay, against its daily norm.
        public DataTable GetDanhSachDinhMucMayBHYT(string mamay, DateTime ngaycd)
        {
            // Results count only when their request's patient type has bhyt above 0 and their
            // service's mamay equals the given machine. The day is taken from ngaycd, not from
            // ngaykcb.
            return DataProvider.GetTable(KhamHA + CJoin + " JOIN dmdoituong t ON t.madt = c.madt WHERE d.mamay = $1"
                + " AND CAST(h.ngaycd AS date) = CAST($2 AS date) AND t.bhyt > 0 ORDER BY h.ngaycd", mamay, ngaycd);
        }

        // How many insured results the machine has given on the day.
        public decimal GetDinhMucMayBHYT(string mamay, DateTime ngaycd)
        {
            // The count comes from loading the whole list and taking its row count.
            return GetDanhSachDinhMucMayBHYT(mamay, ngaycd).Rows.Count;
        }

        public DataTable GetDanhSachSMS(DateTime ngaykcb, string thangkt, string namkt)
        {
            // The day comes after Ky as $3. Only requests not yet sent, and only services marked
            // sms in cauhinh_cls_sms, are included.
            return DataProvider.GetTable(KhamHA + CJoin + Ky + " AND CAST(h.ngaykcb AS date) = CAST($3 AS date) AND NOT c.dagui_sms AND NOT h.huy"
                + " AND h.macls IN (SELECT macls FROM cauhinh_cls_sms WHERE sms) ORDER BY h.ngaykcb", thangkt, namkt, ngaykcb);
        }

        // The drugs and supplies that the results between two days used: each result's (chitiet) and each item's total (tonghop).
        public DataSet GetDanhSachSuDungThuocVTYT(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Amounts come from clsthuoc for the service, so each result adds its service's listed
            // quantity of every item.
            DataTable chitiet = DataProvider.GetTable("SELECT h.mabn, h.makb, h.macls, h.ngaykcb, t.mahh, m.tenhh, m.dvt, t.soluong FROM pskhamha h JOIN clsthuoc t ON t.macls = h.macls"
                + " LEFT JOIN dmthuoc m ON m.mahh = t.mahh" + Ky + Ngay + " AND NOT h.huy ORDER BY h.ngaykcb, t.mahh", thangkt, namkt, tungay, denngay);
            // The names let callers find each table in the DataSet by name.
            chitiet.TableName = "chitiet";
            DataTable tonghop = DataProvider.GetTable("SELECT t.mahh, m.tenhh, m.dvt, SUM(t.soluong) AS soluong FROM pskhamha h JOIN clsthuoc t ON t.macls = h.macls"
                + " LEFT JOIN dmthuoc m ON m.mahh = t.mahh" + Ky + Ngay + " AND NOT h.huy GROUP BY t.mahh, m.tenhh, m.dvt ORDER BY t.mahh", thangkt, namkt, tungay, denngay);
            tonghop.TableName = "tonghop";
            DataSet ds = new DataSet();
            ds.Tables.Add(chitiet);
            ds.Tables.Add(tonghop);
            return ds;
        }

        // For each ultrasound between two days, the minutes from request to result (phut_thuchien) and to handing over (phut_traketqua).
        public DataTable GetDanhSachThongKeThoiGianSieuAm(DateTime tungay, DateTime denngay)
        {
            // Minutes are the time difference in seconds divided by 60: a request at 08:00 with a
            // result at 08:45 gives 45. A null ngaytraketqua gives a null phut_traketqua.
            return DataProvider.GetTable("SELECT h.mabn, h.makb, h.macls, h.ngaykcb, h.ngaycd, h.ngaytraketqua, EXTRACT(EPOCH FROM h.ngaycd - h.ngaykcb) / 60 AS phut_thuchien,"
                + " EXTRACT(EPOCH FROM h.ngaytraketqua - h.ngaykcb) / 60 AS phut_traketqua FROM pskhamha h JOIN dmcls d ON d.macls = h.macls WHERE d.maloai = 'SA'"
                + " AND CAST(h.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) ORDER BY h.ngaykcb", tungay, denngay);
        }

        public DataTable GetDanhSachTraKetQuaSieuAm(DateTime ngaylv)
        {
            return DataProvider.GetTable(KhamHA + " WHERE d.maloai = 'SA' AND CAST(h.ngaykcb AS date) = CAST($1 AS date) AND NOT h.huy ORDER BY h.ngaykcb", ngaylv);
        }

        public DataTable GetKhoaChiDinh(string thangkt, string namkt)
        {
            // USING joins the four key columns. Departments are read from the request, not from
            // the result.
            return DataProvider.GetTable("SELECT DISTINCT c.makp FROM pskhamha h JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb)" + Ky + " AND c.makp IS NOT NULL ORDER BY c.makp",
                thangkt, namkt);
        }

        public DataTable GetKhoaChiDinh4(string thangkt, string namkt)
        {
            return GetKhoaChiDinh(thangkt, namkt);
        }

        public DataTable GetLuotBatThuong(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return DataProvider.GetTable("SELECT h.mabt, t.tenbt, COUNT(*) AS soluot FROM pskhamha h LEFT JOIN dmbatthuong t ON t.mabt = h.mabt" + Ky + Ngay + " AND h.mabt IS NOT NULL AND NOT h.huy"
                + " GROUP BY h.mabt, t.tenbt ORDER BY h.mabt", thangkt, namkt, tungay, denngay);
        }

        public DataTable GetLuotBatThuong4(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return GetLuotBatThuong(thangkt, namkt, tungay, denngay);
        }

        // How many results each doctor gave; taikhoan, where given, one account.
        public DataTable GetLuotChanDoanBS(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string taikhoan, string madv)
        {
            // Groups by doctor and matches the account against taikhoan_th.
            return GetLuot("h.manv_th", "pskhamha", "taikhoan_th", tungay, denngay, loai, thangkt, namkt, taikhoan, madv);
        }

        public DataTable GetLuotChanDoanBS4(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            // Empty strings turn off both the unit filter and the account filter in Luot.
            return GetLuotChanDoanBS(tungay, denngay, loai, thangkt, namkt, "", "");
        }

        public DataTable GetLuotChanDoanBS_SangLoc(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            // pssangloc is filtered by its manv_th column, but the empty account passed here
            // leaves that filter off.
            return GetLuot("h.manv_th", "pssangloc", "manv_th", tungay, denngay, loai, thangkt, namkt, "", madv);
        }

        public DataTable GetLuotChanDoanCLS(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string taikhoan, string madv)
        {
            return GetLuot("h.macls, d.tencls", "pskhamha", "taikhoan_th", tungay, denngay, loai, thangkt, namkt, taikhoan, madv);
        }

        public DataTable GetLuotChanDoanCLS4(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            return GetLuotChanDoanCLS(tungay, denngay, loai, thangkt, namkt, "", "");
        }

        public DataTable GetLuotChanDoanCLS_SangLoc(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return GetLuot("h.macls, d.tencls", "pssangloc", "manv_th", tungay, denngay, loai, thangkt, namkt, "", madv);
        }

        public DataTable GetPhim(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            // Film totals per film code. Results with no maphim are left out by the template.
            return DataProvider.GetTable(string.Format(Phim, "h.maphim"), tungay, denngay, thangkt, namkt, loai);
        }

        public DataTable GetPhim4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return GetPhim(tungay, denngay, thangkt, namkt, loai);
        }

        public DataTable GetPhimBenhNhan(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            // Per patient, result and film. Rows group by every listed column, so each result
            // keeps its own total.
            return DataProvider.GetTable(string.Format(Phim, "h.mabn, b.hoten, h.makb, h.macls, h.ngaykcb, h.maphim"), tungay, denngay, thangkt, namkt, loai);
        }

        public DataTable GetPhimBenhNhan4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return GetPhimBenhNhan(tungay, denngay, thangkt, namkt, loai);
        }

        public DataTable GetPhimCLS(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return DataProvider.GetTable(string.Format(Phim, "h.macls, d.tencls, h.maphim"), tungay, denngay, thangkt, namkt, loai);
        }

        public DataTable GetPhimCLS4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return GetPhimCLS(tungay, denngay, thangkt, namkt, loai);
        }

        #endregion
    }
}
