/*
 * Builds PostgreSQL queries for the patient visits, requests, results and books of the
 * paraclinical side and returns their answers through DataProvider as booleans, scalars or tables.
 * Most queries are put together from shared constant fragments: ChiDinh gives the request joins,
 * BenhNhan or DichVu gives the columns, HA or XN picks the workstation's services, and a day
 * fragment or KyBaoCao limits the dates. Each fragment refers to fixed $n parameters, so every
 * caller must pass its arguments in exactly the order those numbers expect. A few result queries
 * are then filtered in memory through Loc, and one book is split into two related tables of a
 * DataSet.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // Patients and their visits as the paraclinical side sees them: the requests of a visit (chidinhcls) by kind of service
    // (dmloaicls.diengiai: XN laboratory, HA imaging, CN functional), the results and records they led to, and the books.
    public class DmBenhNhanAdapter
    {
        /// <summary>
        /// Requests must match a dmcls service (inner join), so a request whose macls is missing
        /// from dmcls drops out. Kind, patient and registration are left joins, so their columns
        /// come back NULL when absent instead of losing the request.
        /// </summary>
        private const string ChiDinh = " FROM chidinhcls c JOIN dmcls d ON d.macls = c.macls LEFT JOIN dmloaicls l ON l.maloai = d.maloai"
            + " LEFT JOIN dmbenhnhan b ON b.mabn = c.mabn LEFT JOIN psdangky p ON p.mabn = c.mabn AND p.makb = c.makb";
        /// <summary>
        /// DISTINCT turns the many requests of a visit into one row for each distinct combination
        /// of these columns. A visit whose requests differ in maba or noitru therefore shows up
        /// once for each combination.
        /// </summary>
        private const string BenhNhan = "SELECT DISTINCT c.mabn, c.makb, b.hoten, b.ngaysinh, b.gioitinh, c.ngaykcb, c.maba, c.noitru" + ChiDinh;
        /// <summary>
        /// One row per request, with the service name, its kind and the patient's name added.
        /// </summary>
        private const string DichVu = "SELECT c.*, d.tencls, d.maloai, b.hoten" + ChiDinh;
        /// <summary>
        /// ngaykcb is matched exactly, time included, so $3 must be the stored visit timestamp and
        /// not just its day.
        /// </summary>
        private const string Key = " WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3";
        // Imaging and functional requests of the services that workstation $1, $2, $3 performs, in the period $4/$5.
        private const string HA = " WHERE l.diengiai IN ('HA', 'CN') AND c.macls IN (SELECT macls FROM cauhinhcls WHERE madv = $1 AND maphong = $2 AND tenmay = $3)"
            + " AND c.thangkt = $4 AND c.namkt = $5";
        // Laboratory requests of the tests that workstation $1 performs, in the period $2/$3; $5 keeps health checks only,
        // $6 = 1 the requests of the workstation's room only.
        private const string XN = " WHERE c.macls IN (SELECT macls FROM cauhinhthuchienxn WHERE tenmay = $1) AND c.thangkt = $2 AND c.namkt = $3 AND (NOT $5 OR p.ksk)"
            + " AND ($6 <> 1 OR c.maphong IN (SELECT maphong FROM cauhinhmay WHERE tenmay = $1))";
        /// <summary>
        /// Compares dates only, so any request made during the working day $6 matches. $6 follows
        /// the five HA parameters.
        /// </summary>
        private const string NgayHA = " AND CAST(c.ngaykcb AS date) = CAST($6 AS date)";
        /// <summary>
        /// A half-open range from $7 up to but not including the working day $6: the earlier days,
        /// without today.
        /// </summary>
        private const string TruocHA = " AND CAST(c.ngaykcb AS date) >= CAST($7 AS date) AND CAST(c.ngaykcb AS date) < CAST($6 AS date)";
        /// <summary>
        /// The laboratory counterpart of NgayHA. Here the working day is $4, the number that XN
        /// leaves free.
        /// </summary>
        private const string NgayXN = " AND CAST(c.ngaykcb AS date) = CAST($4 AS date)";
        /// <summary>
        /// The earlier laboratory days: from $7 up to, but not including, the working day $4.
        /// </summary>
        private const string TruocXN = " AND CAST(c.ngaykcb AS date) >= CAST($7 AS date) AND CAST(c.ngaykcb AS date) < CAST($4 AS date)";
        // The requests of the working day $1 in the period $2/$3.
        private const string NgayLV = " AND c.thangkt = $2 AND c.namkt = $3 AND CAST(c.ngaykcb AS date) = CAST($1 AS date) ORDER BY c.ngaykcb";
        /// <summary>
        /// The left join keeps a biopsy even when its patient row is missing; hoten is then NULL.
        /// </summary>
        private const string SinhThiet = "SELECT s.*, b.hoten FROM sinhthiet s LEFT JOIN dmbenhnhan b ON b.mabn = s.mabn";
        /// <summary>
        /// Results of one visit in one period. The joined dmcls columns give each result its name,
        /// kind, unit and trisobt.
        /// </summary>
        private const string KetQua = "SELECT k.*, d.tencls, d.maloai, d.dvt, d.trisobt FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls"
            + " WHERE k.mabn = $1 AND k.makb = $2 AND k.ngaykcb = $3 AND k.thangkt = $4 AND k.namkt = $5";
        // The results with their requests, a part's (dmcls.macha) being its parent's.
        private const string SoXN = "SELECT k.*, d.tencls, b.hoten FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls JOIN chidinhcls c ON c.mabn = k.mabn AND c.makb = k.makb"
            + " AND c.ngaykcb = k.ngaykcb AND c.macls = COALESCE(d.macha, k.macls) LEFT JOIN dmbenhnhan b ON b.mabn = k.mabn";
        /// <summary>
        /// {0} is the reference date and {1} the birth date. Under one year the age is the months
        /// part of the interval with " tháng" appended; otherwise it is the whole number of years
        /// alone, as text. Example: 7 months 12 days gives "7 tháng", while 3 years 2 months gives
        /// "3".
        /// </summary>
        private const string Tuoi = "CASE WHEN age({0}, {1}) < interval '1 year' THEN EXTRACT(MONTH FROM age({0}, {1})) || ' tháng'"
            + " ELSE CAST(EXTRACT(YEAR FROM age({0}, {1})) AS text) END";

        // Of the period $3/$4 where $5 is 1, else of the days $1 to $2: the report rows of table alias x.
        private static string KyBaoCao(string x)
        {
            // BETWEEN includes both end days. Callers must put tungay, denngay, thangkt, namkt and
            // the switch in positions 1 to 5, so any further filters they add start at $6.
            return string.Format(" WHERE CASE WHEN $5 = 1 THEN {0}.thangkt = $3 AND {0}.namkt = $4 ELSE CAST({0}.ngaykcb AS date) BETWEEN CAST($1 AS date)"
                + " AND CAST($2 AS date) END", x);
        }

        /// <summary>
        /// Filters a table in memory: filterExpression is a DataView row filter with no sort,
        /// current rows are kept, and the matches are copied into a new table. An empty filter
        /// keeps every row.
        /// </summary>
        private static DataTable Loc(DataTable dt, string filterExpression)
        {
            return new DataView(dt, filterExpression, "", DataViewRowState.CurrentRows).ToTable();
        }

        /// <summary>
        /// The query must return exactly one boolean. An EXISTS or a COALESCE always yields a row,
        /// so the cast has a value to work on.
        /// </summary>
        private bool Check(string sql, params object[] values)
        {
            return (bool)DataProvider.GetScalar(sql, values);
        }

        /// <summary>
        /// column is put into the SQL as an expression rather than passed as a parameter, which
        /// lets callers hand in subqueries or functions such as upper(hoten). A NULL or DBNull
        /// scalar comes back as an empty string.
        /// </summary>
        private string BenhNhanCot(string column, string mabn)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT " + column + " FROM dmbenhnhan WHERE mabn = $1", mabn));
        }

        /// <summary>
        /// Reads one column of the ttcon record named by mabn and maba. column is an SQL
        /// expression, as in BenhNhanCot.
        /// </summary>
        private object ConCot(string column, string mabn, string maba)
        {
            return DataProvider.GetScalar("SELECT " + column + " FROM ttcon WHERE mabn = $1 AND maba = $2", mabn, maba);
        }

        #region Payment and insurance of a request

        /// <summary>
        /// The extra join to dmdoituong finds the request's category, and bhyt &gt; 0 means that
        /// category is insured. A request marked khongthanh does not count.
        /// </summary>
        public Boolean CheckHADichVuBHYT(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + " JOIN dmdoituong t ON t.madt = c.madt" + Key + " AND c.bschidinh = $4 AND c.macls = $5"
                + " AND t.bhyt > 0 AND NOT c.khongthanh)", mabn, makb, ngaychidinh, bschidinh, macls);
        }

        public Boolean CheckHAKhongThanhBHYT(string mabn, string makb, DateTime ngaychidinh)
        {
            // True when any imaging or functional request of the visit is marked khongthanh,
            // whatever doctor or service it has.
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + Key + " AND l.diengiai IN ('HA', 'CN') AND c.khongthanh)", mabn, makb, ngaychidinh);
        }

        public Boolean CheckHAKhongThanhBHYT(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + Key + " AND c.bschidinh = $4 AND c.macls = $5 AND c.khongthanh)", mabn, makb, ngaychidinh, bschidinh, macls);
        }

        public Boolean DaThuTienHA(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + Key + " AND c.bschidinh = $4 AND c.macls = $5 AND c.dathu)", mabn, makb, ngaychidinh, bschidinh, macls);
        }

        // Whether the doctor's laboratory requests at that time are all paid.
        public Boolean DaThuTienXN(string mabn, string makb, DateTime ngaychidinh, string bschidinh)
        {
            // bool_and over no rows gives NULL, which COALESCE turns into false. So a doctor with
            // no laboratory requests in the visit counts as unpaid, as does a doctor with even one
            // unpaid request.
            return Check("SELECT COALESCE(bool_and(c.dathu), false)" + ChiDinh + Key + " AND c.bschidinh = $4 AND l.diengiai = 'XN'", mabn, makb, ngaychidinh, bschidinh);
        }

        public Boolean GetBenhNhanNoiTru(string mabn, string makb, DateTime ngaychidinh, string bschidinh)
        {
            // True when any request of that doctor at that time has a nonzero noitru.
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + Key + " AND c.bschidinh = $4 AND c.noitru <> 0)", mabn, makb, ngaychidinh, bschidinh);
        }

        public Boolean GetBenhNhanNoiTruHA(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return Check("SELECT EXISTS (SELECT 1" + ChiDinh + Key + " AND c.bschidinh = $4 AND c.macls = $5 AND c.noitru <> 0)", mabn, makb, ngaychidinh, bschidinh, macls);
        }

        public Boolean LayMau(string mabn, string makb)
        {
            // A visit counts as sampled once any pssttcls row of it has a collection time
            // (giolaymau) recorded.
            return Check("SELECT EXISTS (SELECT 1 FROM pssttcls WHERE mabn = $1 AND makb = $2 AND giolaymau IS NOT NULL)", mabn, makb);
        }

        #endregion

        #region Patient

        public string GetCanNangPsDangKy(string mabn, String makb)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT cannang FROM psdangky WHERE mabn = $1 AND makb = $2", mabn, makb));
        }

        public string GetCanNangTTCON(string mabn, string maba)
        {
            return Convert.ToString(ConCot("cannang", mabn, maba));
        }

        public string GetDanToc(string mabn)
        {
            return BenhNhanCot("(SELECT tendantoc FROM dmdantoc d WHERE d.madantoc = dmbenhnhan.madantoc)", mabn);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM dmbenhnhan ORDER BY mabn");
        }

        public string GetDiaChi(string mabn)
        {
            return BenhNhanCot("diachi", mabn);
        }

        public string GetDiaChiTTCON(string mabn, string maba)
        {
            return Convert.ToString(ConCot("diachi", mabn, maba));
        }

        public string GetDienThoai(string mabn)
        {
            return BenhNhanCot("dienthoai", mabn);
        }

        public int GetGioiTinh(string mabn)
        {
            return Convert.ToInt32(DataProvider.GetScalar("SELECT gioitinh FROM dmbenhnhan WHERE mabn = $1", mabn));
        }

        public int GetGioiTinhTTCON(string mabn, string maba)
        {
            return Convert.ToInt32(ConCot("gioitinh", mabn, maba));
        }

        // The name; in capitals where loai is 1.
        public string GetHoTen(string mabn, int loai)
        {
            // The case of the name is changed in SQL, through the column expression given to
            // BenhNhanCot.
            return BenhNhanCot(loai == 1 ? "upper(hoten)" : "hoten", mabn);
        }

        public string GetHoTenCON(string mabn, string maba)
        {
            return Convert.ToString(ConCot("hoten", mabn, maba));
        }

        public string GetMaCon(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // ngaykcb is matched exactly, so the full stored timestamp of the request is needed.
            return Convert.ToString(DataProvider.GetScalar("SELECT macon FROM chidinhcls WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4", mabn, makb, macls, ngaykcb));
        }

        public DateTime GetNgaySinh(string mabn)
        {
            return Convert.ToDateTime(DataProvider.GetScalar("SELECT ngaysinh FROM dmbenhnhan WHERE mabn = $1", mabn));
        }

        public DateTime GetNgaySinhTTCON(string mabn, string maba)
        {
            return Convert.ToDateTime(ConCot("ngaysinh", mabn, maba));
        }

        // The age at the visit: years, or months under one year ("7 tháng").
        public string GetTuoi(string mabn, string makb)
        {
            // The age is taken at the registration date p.ngaydk, not at today.
            return Convert.ToString(DataProvider.GetScalar("SELECT " + string.Format(Tuoi, "p.ngaydk", "b.ngaysinh") + " FROM psdangky p JOIN dmbenhnhan b ON b.mabn = p.mabn"
                + " WHERE p.mabn = $1 AND p.makb = $2", mabn, makb));
        }

        public string GetTuoi_Con(string mabn, string maba)
        {
            // Unlike GetTuoi, the age here is measured from today (CURRENT_DATE), so it grows
            // between calls made on different days.
            return Convert.ToString(ConCot(string.Format(Tuoi, "CURRENT_DATE", "ngaysinh"), mabn, maba));
        }

        #endregion

        #region Lists of a working day

        public DataTable GetDataHA(string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt, string phankhu)
        {
            // The argument order fills HA's $1–$5, then the day $6, then the zone $7. An empty
            // phankhu keeps every zone.
            return DataProvider.GetTable(BenhNhan + HA + NgayHA + " AND ($7 = '' OR p.phankhu = $7) ORDER BY c.ngaykcb", madv, maphong, tenmay, thangkt, namkt, ngaylv, phankhu);
        }

        // The days from homtruoc to the day before ngaylv; unless vuot30ngay, no further back than 30 days before ngaylv.
        public DataTable GetDataHAHomTruoc(string madv, string maphong, string tenmay, DateTime homtruoc, Boolean vuot30ngay, DateTime ngaylv, string thangkt, string namkt)
        {
            // $8 = true removes the 30-day floor. date − 30 is a date in PostgreSQL. Example: with
            // ngaylv the 31st of a month and vuot30ngay false, the earliest day kept is the 1st of
            // that month, even when homtruoc lies further back.
            return DataProvider.GetTable(BenhNhan + HA + TruocHA + " AND ($8 OR CAST(c.ngaykcb AS date) >= CAST($6 AS date) - 30) ORDER BY c.ngaykcb",
                madv, maphong, tenmay, thangkt, namkt, ngaylv, homtruoc, vuot30ngay);
        }

        public DataTable GetDataHAHomTruoc_4(string madv, string maphong, string tenmay, DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // The same earlier days as GetDataHAHomTruoc, but with no 30-day floor at all.
            return DataProvider.GetTable(BenhNhan + HA + TruocHA + " ORDER BY c.ngaykcb", madv, maphong, tenmay, thangkt, namkt, ngaylv, homtruoc);
        }

        public DataTable GetDataTT_PT(DateTime ngaylv, string thangkt, string namkt)
        {
            // The rows are kept only when dmcls.pttt is true. NgayLV already ends with ORDER BY,
            // so nothing more can be appended after it.
            return DataProvider.GetTable(BenhNhan + " WHERE d.pttt" + NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDataXN(string tenmay, DateTime ngaylv, string thangkt, string namkt, bool ksk, string phankhu, int theophong)
        {
            // Arguments map to XN's $1, $2, $3, $5 and $6, with the day at $4 and the zone at $7.
            // An empty phankhu keeps every zone.
            return DataProvider.GetTable(BenhNhan + XN + NgayXN + " AND ($7 = '' OR p.phankhu = $7) ORDER BY c.ngaykcb", tenmay, thangkt, namkt, ngaylv, ksk, theophong, phankhu);
        }

        public DataTable GetDataXNNgayTruoc(string tenmay, DateTime bangaytruoc, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            // bangaytruoc fills $7, the start of the earlier-days range that ends before ngaylv.
            return DataProvider.GetTable(BenhNhan + XN + TruocXN + " ORDER BY c.ngaykcb", tenmay, thangkt, namkt, ngaylv, ksk, theophong, bangaytruoc);
        }

        // Blood bank requests (kind MAU).
        public DataTable GetDanhSachMau(DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(BenhNhan + " WHERE d.maloai = 'MAU'" + NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDichVuHA(string mabn, string makb, DateTime ngaykcb, string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt)
        {
            // One visit's imaging and functional requests at this workstation, with the visit in
            // $7–$9 and the working day $6 as an upper bound on the date.
            return DataProvider.GetTable(DichVu + HA + " AND c.mabn = $7 AND c.makb = $8 AND c.ngaykcb = $9 AND CAST(c.ngaykcb AS date) <= CAST($6 AS date) ORDER BY c.macls",
                madv, maphong, tenmay, thangkt, namkt, ngaylv, mabn, makb, ngaykcb);
        }

        public DataTable GetDichVuHA(string mabn, string makb, string maba, decimal noitru, DateTime ngaykcb, string madv, string maphong, string tenmay, DateTime ngaylv,
            string thangkt, string namkt)
        {
            // IS NOT DISTINCT FROM lets a NULL maba match requests whose maba is NULL, which a
            // plain = would not do.
            return DataProvider.GetTable(DichVu + HA + " AND c.mabn = $7 AND c.makb = $8 AND c.ngaykcb = $9 AND CAST(c.ngaykcb AS date) <= CAST($6 AS date)"
                + " AND c.maba IS NOT DISTINCT FROM $10 AND c.noitru = $11 ORDER BY c.macls", madv, maphong, tenmay, thangkt, namkt, ngaylv, mabn, makb, ngaykcb, maba, noitru);
        }

        public DataTable GetDichVuHA(string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt)
        {
            // Every imaging and functional request row of the working day, sorted so that each
            // visit's services stay together.
            return DataProvider.GetTable(DichVu + HA + NgayHA + " ORDER BY c.ngaykcb, c.macls", madv, maphong, tenmay, thangkt, namkt, ngaylv);
        }

        public DataTable GetDichVuHANgayTruoc(string madv, string maphong, string tenmay, DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DichVu + HA + TruocHA + " ORDER BY c.ngaykcb, c.macls", madv, maphong, tenmay, thangkt, namkt, ngaylv, homtruoc);
        }

        public DataTable GetDichVuMau(DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DichVu + " WHERE d.maloai = 'MAU'" + NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDichVuTT_PT(DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DichVu + " WHERE d.pttt" + NgayLV, ngaylv, thangkt, namkt);
        }

        // The visit's requests of the doctor manv, of the category madt and in the state dath.
        public DataTable GetDichVuXN(string mabn, string makb, string manv, DateTime ngaykcb, string madt, decimal dath, string tenmay, DateTime ngaylv, string thangkt,
            string namkt, bool ksk, int theophong)
        {
            // The visit filters follow XN's six parameters, starting at $7. dath picks the state
            // of the requests.
            return DataProvider.GetTable(DichVu + XN + " AND c.mabn = $7 AND c.makb = $8 AND c.bschidinh = $9 AND c.ngaykcb = $10 AND c.madt = $11 AND c.dath = $12"
                + " ORDER BY c.macls", tenmay, thangkt, namkt, ngaylv, ksk, theophong, mabn, makb, manv, ngaykcb, madt, dath);
        }

        public DataTable GetDichVuXN(string tenmay, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return DataProvider.GetTable(DichVu + XN + NgayXN + " ORDER BY c.ngaykcb, c.macls", tenmay, thangkt, namkt, ngaylv, ksk, theophong);
        }

        // The visit's requests of the doctor manv that have been performed.
        public DataTable GetDichVuXNDaKham(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string manv)
        {
            // These requests are not limited to the workstation's tests or to laboratory kinds.
            // Only the visit, the period, the doctor and dath = 2 decide.
            return DataProvider.GetTable(DichVu + Key + " AND c.thangkt = $4 AND c.namkt = $5 AND c.bschidinh = $6 AND c.dath = 2 ORDER BY c.macls",
                mabn, makb, ngaykcb, thangkt, namkt, manv);
        }

        public DataTable GetDichVuXNNgayTruoc(string tenmay, DateTime bangaytruoc, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return DataProvider.GetTable(DichVu + XN + TruocXN + " ORDER BY c.ngaykcb, c.macls", tenmay, thangkt, namkt, ngaylv, ksk, theophong, bangaytruoc);
        }

        // The kinds of laboratory test requested in the visit by bschidinh, in the state dath, of the tests that the workstation performs;
        // phieuchuan "1" keeps the kinds that have a standard result sheet.
        public DataTable GetLoaiXN(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, int dath, string bschidinh, string phieuchuan, string tenmay)
        {
            // Each kind appears once however many of its tests were requested. When $8 is anything
            // other than "1", the cauhinhxn check is skipped.
            return DataProvider.GetTable("SELECT DISTINCT l.maloai, l.tenloai" + ChiDinh + Key + " AND c.thangkt = $4 AND c.namkt = $5 AND c.dath = $6 AND c.bschidinh = $7"
                + " AND ($8 <> '1' OR l.maloai IN (SELECT maloai FROM cauhinhxn)) AND c.macls IN (SELECT macls FROM cauhinhthuchienxn WHERE tenmay = $9) ORDER BY l.maloai",
                mabn, makb, ngaykcb, thangkt, namkt, dath, bschidinh, phieuchuan, tenmay);
        }

        public DataTable GetLoaiXN_ThucHien(string mabn, string makb, DateTime ngaykcb, string phieuchuan, string tenmay)
        {
            // Like GetLoaiXN, but for performed requests (dath = 2) of any doctor or period.
            return DataProvider.GetTable("SELECT DISTINCT l.maloai, l.tenloai" + ChiDinh + Key + " AND c.dath = 2 AND ($4 <> '1' OR l.maloai IN (SELECT maloai FROM cauhinhxn))"
                + " AND c.macls IN (SELECT macls FROM cauhinhthuchienxn WHERE tenmay = $5) ORDER BY l.maloai", mabn, makb, ngaykcb, phieuchuan, tenmay);
        }

        #endregion

        #region Biopsies

        public DataTable GetChiTietSinhThiet(DateTime ngaylv, string thangkt, string namkt)
        {
            // The day filter is TeBaoTuCungAdapter's NgayLV, so the arguments follow its
            // numbering: day, thangkt, namkt.
            return DataProvider.GetTable(SinhThiet + TeBaoTuCungAdapter.NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTietSinhThiet(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt)
        {
            // Biopsies of one visit, dated no later than the working day, in the given period.
            return DataProvider.GetTable(SinhThiet + " WHERE s.mabn = $1 AND s.makb = $2 AND s.ngaykcb = $3 AND CAST(s.ngaykcb AS date) <= CAST($4 AS date)"
                + " AND s.thangkt = $5 AND s.namkt = $6 ORDER BY s.macls", mabn, makb, ngaykcb, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTietSinhThietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // The arguments follow TeBaoTuCungAdapter.NgayTruoc's order: homtruoc, ngaylv,
            // thangkt, namkt.
            return DataProvider.GetTable(SinhThiet + TeBaoTuCungAdapter.NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        public DataTable GetDanhSachSinhThiet(DateTime ngaylv, string thangkt, string namkt)
        {
            // The short list omits the patient name and keeps only the keys, the storage number
            // and the staff who returned the result.
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, soluutru, manvtraketqua FROM sinhthiet" + TeBaoTuCungAdapter.NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDanhSachSinhThietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, soluutru, manvtraketqua FROM sinhthiet" + TeBaoTuCungAdapter.NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        #endregion

        #region Results

        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string maloai, string filterExpression, string thangkt, string namkt)
        {
            // The database returns the kind's results first; filterExpression then narrows them in
            // memory, so it may use any column that KetQua returns.
            return Loc(GetKetQua(mabn, makb, ngaykcb, maloai, thangkt, namkt), filterExpression);
        }

        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string maloai, string thangkt, string namkt)
        {
            // maloai is $6 because KetQua already uses $1–$5.
            return DataProvider.GetTable(KetQua + " AND d.maloai = $6 ORDER BY d.stt, k.macls", mabn, makb, ngaykcb, thangkt, namkt, maloai);
        }

        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            // Sorted by kind first, so the results of one kind stay together in dmcls.stt order.
            return DataProvider.GetTable(KetQua + " ORDER BY d.maloai, d.stt, k.macls", mabn, makb, ngaykcb, thangkt, namkt);
        }

        // The results that manv gave, filtered by filterExpression (a DataTable filter over their columns).
        public DataTable GetKetQuaPhieuChuan(string mabn, string makb, string manv, DateTime ngaykcb, string filterExpression, string thangkt, string namkt)
        {
            // manv is compared with k.manv, the staff recorded on the result, before the in-memory
            // filter runs.
            return Loc(DataProvider.GetTable(KetQua + " AND k.manv = $6 ORDER BY d.maloai, d.stt, k.macls", mabn, makb, ngaykcb, thangkt, namkt, manv), filterExpression);
        }

        // The sputum smear of the visit, with the columns of its sample loai (1 to 3).
        public DataTable GetKetQuaXetNghiemLaoPhoiDongThap(string mabn, string makb, DateTime ngaykcb, int loai)
        {
            // PostgreSQL arrays start at 1, so loai picks one of the three sample columns.
            // Example: loai 2 returns ngaynhan2, trangthai2 and afb2. A loai outside 1 to 3 gives
            // NULL in those columns.
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, soxetnghiem, manv_th, (ARRAY[ngaynhan1, ngaynhan2, ngaynhan3])[$4] AS ngaynhan,"
                + " (ARRAY[trangthai1, trangthai2, trangthai3])[$4] AS trangthai, (ARRAY[afb1, afb2, afb3])[$4] AS afb FROM dom WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3",
                mabn, makb, ngaykcb, loai);
        }

        public DataTable GetDuyetXuatKho(DateTime ngayxn)
        {
            // Turns the day's results into items: each result's dmcls.mamau maps through quidoimau
            // to items and their quantities, which are summed per item. Results whose service has
            // no quidoimau row drop out through the inner join.
            return DataProvider.GetTable("SELECT q.mahh, t.tenhh, t.dvt, SUM(q.soluong) AS soluong FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls"
                + " JOIN quidoimau q ON q.mamau = d.mamau LEFT JOIN dmthuoc t ON t.mahh = q.mahh WHERE CAST(k.ngaykcb AS date) = CAST($1 AS date)"
                + " GROUP BY q.mahh, t.tenhh, t.dvt ORDER BY q.mahh", ngayxn);
        }

        #endregion

        #region Books

        // How many requests of each service between the two days: loai 1 laboratory, 2 imaging and functional, else all;
        // thanglv, where given, the period as thangkt and namkt written together.
        public DataTable GetLuotChiDinh(int loai, DateTime tungay, DateTime denngay, string thanglv)
        {
            // Each request row counts once. An empty thanglv skips the period check; otherwise it
            // must equal thangkt followed directly by namkt, as stored. When loai is neither 1 nor
            // 2, the CASE gives true and every kind is counted.
            return DataProvider.GetTable("SELECT c.macls, d.tencls, COUNT(*) AS soluot" + ChiDinh + " WHERE CAST(c.ngaykcb AS date) BETWEEN CAST($2 AS date) AND CAST($3 AS date)"
                + " AND ($4 = '' OR c.thangkt || c.namkt = $4) AND CASE $1 WHEN 1 THEN l.diengiai = 'XN' WHEN 2 THEN l.diengiai IN ('HA', 'CN') ELSE true END"
                + " GROUP BY c.macls, d.tencls ORDER BY c.macls", loai, tungay, denngay, thanglv);
        }

        public DataTable GetSoChanDoan(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang, string madt)
        {
            // USING joins each diagnosis to its request on all four key columns, so madt comes
            // from that request. madt is $6, after KyBaoCao's five.
            return DataProvider.GetTable("SELECT h.*, c.madt, b.hoten FROM pskhamha h JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) LEFT JOIN dmbenhnhan b ON b.mabn = h.mabn"
                + KyBaoCao("h") + " AND c.madt = $6 ORDER BY h.ngaykcb", tungay, denngay, thangkt, namkt, bcthang, madt);
        }

        public DataTable GetSoChanDoan4(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang)
        {
            return DataProvider.GetTable("SELECT h.*, b.hoten FROM pskhamha h LEFT JOIN dmbenhnhan b ON b.mabn = h.mabn" + KyBaoCao("h") + " ORDER BY h.ngaykcb",
                tungay, denngay, thangkt, namkt, bcthang);
        }

        public DataTable GetSoSangLoc(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang)
        {
            return DataProvider.GetTable("SELECT s.*, b.hoten FROM pssangloc s LEFT JOIN dmbenhnhan b ON b.mabn = s.mabn" + KyBaoCao("s") + " ORDER BY s.ngaykcb",
                tungay, denngay, thangkt, namkt, bcthang);
        }

        public DataTable GetSoTeBaoTuCung(DateTime tungay, DateTime denngay, string thangkt, string namkt, string madt, string madv, int noitru, int bcthang)
        {
            // noitru is taken from the tebaotucung row here, while madt and madv come from the
            // joined request.
            return DataProvider.GetTable("SELECT t.*, b.hoten FROM tebaotucung t JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) LEFT JOIN dmbenhnhan b ON b.mabn = t.mabn"
                + KyBaoCao("t") + " AND c.madt = $6 AND c.madv = $7 AND t.noitru = $8 ORDER BY t.ngaykcb", tungay, denngay, thangkt, namkt, bcthang, madt, madv, noitru);
        }

        public DataTable GetSoXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt, string maloai, string madt, string madv, int noitru, int bcthang)
        {
            // Parameters $6 to $9 follow KyBaoCao's five. Sorting by patient and then by stt keeps
            // each patient's results together.
            return DataProvider.GetTable(SoXN + KyBaoCao("k") + " AND d.maloai = $6 AND c.madt = $7 AND c.madv = $8 AND c.noitru = $9"
                + " ORDER BY k.ngaykcb, k.mabn, d.stt", tungay, denngay, thangkt, namkt, bcthang, maloai, madt, madv, noitru);
        }

        // Form 14: the book's patients (table benhnhan) and their results (table ketqua).
        public DataSet GetSoXetNghiem14(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang, int noitru, string madt, string maloai)
        {
            DataSet ds = new DataSet();
            // Same query as GetSoXetNghiem, without madv, with noitru at $6.
            DataTable ketqua = DataProvider.GetTable(SoXN + KyBaoCao("k") + " AND c.noitru = $6 AND c.madt = $7 AND d.maloai = $8"
                + " ORDER BY k.ngaykcb, k.mabn, d.stt", tungay, denngay, thangkt, namkt, bcthang, noitru, madt, maloai);
            // Named before it is added, so that the DataSet holds tables called "benhnhan" and
            // "ketqua".
            ketqua.TableName = "ketqua";
            // The distinct copy gives one row per distinct mabn, makb, ngaykcb and hoten found
            // among the results, so it is the list of patients for the ketqua rows.
            ds.Tables.Add(new DataView(ketqua).ToTable("benhnhan", true, "mabn", "makb", "ngaykcb", "hoten"));
            ds.Tables.Add(ketqua);
            return ds;
        }

        public DataTable GetTheXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Hands the call to a new DmCLSAdapter with the same four arguments.
            return new DmCLSAdapter().GetTheXetNghiem(tungay, denngay, thangkt, namkt);
        }

        #endregion
    }
}
