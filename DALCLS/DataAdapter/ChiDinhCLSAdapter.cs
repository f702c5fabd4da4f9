/*
 * Queries and updates chidinhcls, the requests of paraclinical services, mostly through the join
 * ChiDinh, which adds each request's service, kind, category, patient and requesting doctor. The
 * SQL is assembled from shared fragments: Key and CKey pick out one request by its four values as
 * $1 to $4, XN and HA narrow the rows to a kind of service, and the Luot template, filled in by
 * GetLuot, gives counts and money grouped by whatever columns a report names. A request's dath
 * moves between 0, 1 and 2 through SetDaKham, SetChuaTH and UpdateHA, and tenmay records the
 * workstation. Results sit beside the request in pskhamha, loaimaubandau, nongdocon and
 * tracnghiemtamly, and all four are written with INSERT ... ON CONFLICT, so saving again
 * overwrites.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The requests of paraclinical services in a visit (chidinhcls). dath: 0 requested, 1 being performed on the workstation tenmay,
    // 2 performed. A kind's dmloaicls.diengiai says whether its services are laboratory (XN), imaging (HA) or functional (CN).
    public class ChiDinhCLSAdapter
    {
        /// <summary>
        /// For queries on the bare table; parameters $1 to $4 must be mabn, makb, macls and ngaykcb
        /// in that order.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// The same key with the alias c, for queries built on ChiDinh.
        /// </summary>
        private const string CKey = " WHERE c.mabn = $1 AND c.makb = $2 AND c.macls = $3 AND c.ngaykcb = $4";
        /// <summary>
        /// The join to dmcls is inner, so a request whose service is missing from dmcls drops out
        /// of every query built on this join; the other joins are left joins, which keep requests
        /// that lack a kind, category, patient or doctor row.
        /// </summary>
        private const string ChiDinh = " FROM chidinhcls c JOIN dmcls d ON d.macls = c.macls LEFT JOIN dmloaicls l ON l.maloai = d.maloai"
            + " LEFT JOIN dmdoituong t ON t.madt = c.madt LEFT JOIN dmbenhnhan b ON b.mabn = c.mabn LEFT JOIN dmnhanvien n ON n.manv = c.bschidinh";
        /// <summary>
        /// Both filters are appended after a WHERE; because they test l.diengiai, a request with no
        /// kind row fails them even though l is left-joined.
        /// </summary>
        private const string XN = " AND l.diengiai = 'XN'";
        private const string HA = " AND l.diengiai IN ('HA', 'CN')";
        /// <summary>
        /// {0} is used three times, as the selected, grouped and ordered columns, so it must be a
        /// plain column list; {1} is an extra condition. $3 outside 0 and 1 (e.g. -1) keeps both
        /// noitru values, and an empty $6 keeps every madv. thanhtien sums soluong times dongia for
        /// each row.
        /// </summary>
        private const string Luot = "SELECT {0}, COUNT(*) AS soluot, SUM(c.soluong) AS soluong, SUM(c.soluong * c.dongia) AS thanhtien" + ChiDinh
            + " WHERE CAST(c.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) AND ($3 NOT IN (0, 1) OR c.noitru = $3) AND c.thangkt = $4 AND c.namkt = $5"
            + " AND ($6 = '' OR c.madv = $6){1} GROUP BY {0} ORDER BY {0}";
        /// <summary>
        /// Groups by the doctor's code together with the name columns, which can be null when no
        /// dmnhanvien row matches.
        /// </summary>
        private const string BacSi = "c.bschidinh, n.holot, n.ten";
        // The patient's earlier requests of the services that the workstation ($2, $3, $4) performs.
        private const string TienSu = " WHERE c.mabn = $1 AND c.macls IN (SELECT macls FROM cauhinhcls WHERE tenmay = $2 AND madv = $3 AND maphong = $4) ORDER BY c.ngaykcb DESC";
        /// <summary>
        /// The USING join keeps only results whose request row still exists in chidinhcls.
        /// </summary>
        private const string KhamHA = "SELECT h.*, d.tencls FROM pskhamha h JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) JOIN dmcls d ON d.macls = h.macls";

        private string GetCot(string column, string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // The column name goes into the SQL text, not a parameter. Convert.ToString turns null
            // and DBNull into an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT " + column + " FROM chidinhcls" + Key, mabn, makb, macls, ngaykcb));
        }

        private bool Check(string dieukien, params object[] values)
        {
            // dieukien must begin with WHERE and number its parameters from $1 to match values.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1" + ChiDinh + dieukien + ")", values);
        }

        // Counts and money of the requests between two days of the period: loai 0 outpatients, 1 inpatients, else both; madv, where
        // given, the unit. cot groups them; dieukien narrows them, with values from $7 on.
        private DataTable GetLuot(string cot, string dieukien, DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv, params object[] values)
        {
            // The six fixed values become $1 to $6, so the extra values start at index 6 and
            // become $7 onward; for example, ChiTietLuotChiDinhCLS's macls lands at all[6] and is
            // read as $7.
            object[] all = new object[6 + values.Length];
            new object[] { tungay, denngay, loai, thangkt, namkt, madv }.CopyTo(all, 0);
            values.CopyTo(all, 6);
            // cot and dieukien are spliced into the text by string.Format; only the values in all
            // are bound as parameters.
            return DataProvider.GetTable(string.Format(Luot, cot, dieukien), all);
        }

        #region Structure

        public void AddColumnBuong()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE chidinhcls ADD COLUMN IF NOT EXISTS buong text");
        }

        public bool CheckDiVat()
        {
            // Callers can test for the divat column before GetDiVat reads it.
            return DataProvider.ColumnExists("pskhamha", "divat");
        }

        public bool CheckKetLuanPlainText()
        {
            return DataProvider.ColumnExists("pskhamha", "ketluan_plaintext");
        }

        public void CreateIndexResetDaTH()
        {
            DataProvider.ExecuteNonQuery("CREATE INDEX IF NOT EXISTS chidinhcls_tenmay_dath ON chidinhcls (tenmay, dath)");
        }

        public void UpdateStruct()
        {
            // Each column is added only if it is missing. Existing rows get miengiam 0 from the
            // default, so the miengiam >= 100 tests see 0 rather than null.
            DataProvider.ExecuteNonQuery("ALTER TABLE chidinhcls ADD COLUMN IF NOT EXISTS idpacs text, ADD COLUMN IF NOT EXISTS idcobas text,"
                + " ADD COLUMN IF NOT EXISTS maicd text, ADD COLUMN IF NOT EXISTS chandoan text, ADD COLUMN IF NOT EXISTS miengiam numeric NOT NULL DEFAULT 0");
        }

        #endregion

        #region Insurance and payment

        public bool CheckBHYT(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Hands the check to NhomThucHienHAAdapter.
            return new NhomThucHienHAAdapter().CheckBHYT(mabn, makb, macls, ngaykcb);
        }

        public bool CheckBHYTKhongThanh(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // khongthanh is a boolean column used directly as the condition.
            return Check(CKey + " AND c.khongthanh", mabn, makb, macls, ngaykcb);
        }

        public int CheckDaCoPhieu01BHYT(string mabn, string makb, string maba)
        {
            // IS NOT DISTINCT FROM lets a null maba match rows whose maba is also null, where =
            // would match nothing.
            return Convert.ToInt32(DataProvider.GetScalar("SELECT COUNT(*) FROM phieu01bhyt WHERE mabn = $1 AND makb = $2 AND maba IS NOT DISTINCT FROM $3", mabn, makb, maba));
        }

        // Whether the request is paid by the patient: its category gets nothing from insurance.
        public bool CheckDichVu(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // COALESCE also counts a request with no category row as paid by the patient.
            return Check(CKey + " AND COALESCE(t.bhyt, 0) = 0", mabn, makb, macls, ngaykcb);
        }

        public bool CheckXetNghiemDaCoPhieu01BHYT(string mabn, string makb, string maba, DateTime ngaykcb)
        {
            // Unlike CheckDaCoPhieu01BHYT, this matches the exact ngaykcb as well and only says
            // whether a row exists.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM phieu01bhyt WHERE mabn = $1 AND makb = $2 AND maba IS NOT DISTINCT FROM $3 AND ngaykcb = $4)",
                mabn, makb, maba, ngaykcb);
        }

        public bool CheckXetNghiemDichVuBHYT(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            // Matches the exact time ngaykcb; the period thangkt and namkt must also match.
            return Check(" WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3 AND c.thangkt = $4 AND c.namkt = $5 AND COALESCE(t.bhyt, 0) = 0" + XN,
                mabn, makb, ngaykcb, thangkt, namkt);
        }

        public bool CheckXetNghiemKhongThanhBHYT(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return Check(" WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3 AND c.thangkt = $4 AND c.namkt = $5 AND c.khongthanh" + XN, mabn, makb, ngaykcb, thangkt, namkt);
        }

        public bool GetMienGiamHA100(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // ngaychidinh is compared with ngaykcb exactly; 100 or more counts as waived in full.
            return Check(" WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3 AND c.macls = $4 AND c.miengiam >= 100", mabn, makb, ngaychidinh, macls);
        }

        // Whether every laboratory request of the visit at that time is waived in full.
        public bool GetMienGiamXN100(string mabn, string makb, DateTime ngaykcb)
        {
            // bool_and over no rows yields null, which COALESCE turns into false, so a visit with
            // no laboratory requests gives false; requests waived 100 and 50 also give false.
            return (bool)DataProvider.GetScalar("SELECT COALESCE(bool_and(c.miengiam >= 100), false)" + ChiDinh + " WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3" + XN,
                mabn, makb, ngaykcb);
        }

        // The percent that the patient pays alongside insurance for the visit on the card mathe.
        public decimal GetPhanTramTienCungChiTra(string mabn, string makb, string maba, string mathe)
        {
            // bhyt is the insured share, so 80 gives 20.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT 100 - t.bhyt FROM psdangky p JOIN dmdoituong t ON t.madt = p.madt WHERE p.mabn = $1 AND p.makb = $2"
                + " AND p.maba IS NOT DISTINCT FROM $3 AND p.mathe = $4", mabn, makb, maba, mathe));
        }

        // What the laboratory requests of the working day that insurance does not pay come to.
        public decimal GetXNBHYTKhongThanh(string mabn, string makb, DateTime ngaylv)
        {
            // Takes the whole day by casting both sides to date, where the Check methods match the
            // exact time; with no matching rows COALESCE gives 0.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COALESCE(SUM(c.soluong * c.dongia), 0)" + ChiDinh + " WHERE c.mabn = $1 AND c.makb = $2"
                + " AND CAST(c.ngaykcb AS date) = CAST($3 AS date) AND c.khongthanh" + XN, mabn, makb, ngaylv));
        }

        // What the laboratory requests of the working day that the patient pays come to.
        public decimal GetXNDichVu(string mabn, string makb, DateTime ngaylv)
        {
            // As above, but for requests whose category has bhyt 0 or no category at all.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COALESCE(SUM(c.soluong * c.dongia), 0)" + ChiDinh + " WHERE c.mabn = $1 AND c.makb = $2"
                + " AND CAST(c.ngaykcb AS date) = CAST($3 AS date) AND COALESCE(t.bhyt, 0) = 0" + XN, mabn, makb, ngaylv));
        }

        public DataTable GetBenhNhanChuaThuVP(string thangkt, string namkt)
        {
            // DISTINCT gives one row per visit. A null dathu makes NOT c.dathu null, so such
            // requests are left out.
            return DataProvider.GetTable("SELECT DISTINCT c.mabn, c.makb, b.hoten" + ChiDinh + " WHERE c.thangkt = $1 AND c.namkt = $2 AND NOT c.dathu ORDER BY c.mabn", thangkt, namkt);
        }

        public DataTable GetBenhNhanChuaThuVPLoadGrid(string thangkt, string namkt)
        {
            // One row per unpaid request, with its service name and the patient's name.
            return DataProvider.GetTable("SELECT c.*, d.tencls, b.hoten" + ChiDinh + " WHERE c.thangkt = $1 AND c.namkt = $2 AND NOT c.dathu ORDER BY c.mabn, c.ngaykcb", thangkt, namkt);
        }

        #endregion

        #region A request

        // Whether the request may still be deleted: it has not been begun.
        public bool CheckDelete(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Also false where no such request exists.
            return Check(CKey + " AND c.dath = 0", mabn, makb, macls, ngaykcb);
        }

        public bool CheckExistXetNghiem(string mabn, string makb, DateTime ngaykcb)
        {
            // True where the visit has at least one laboratory request at that exact time.
            return Check(" WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3" + XN, mabn, makb, ngaykcb);
        }

        public string GetChanDoan(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return GetCot("chandoan", mabn, makb, macls, ngaykcb);
        }

        public int GetDaKham(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // The state: 0, 1 or 2 as the class comment sets out.
            return Convert.ToInt32(DataProvider.GetScalar("SELECT dath FROM chidinhcls" + Key, mabn, makb, macls, ngaykcb));
        }

        public DataTable GetDangThucHien(string tenmay, string madv, string maphong, DateTime ngaylv)
        {
            // $1 serves both as the holding workstation and as the one whose configured services
            // are kept; $4 compares dates only.
            return DataProvider.GetTable("SELECT c.*, d.tencls, b.hoten" + ChiDinh + " WHERE c.tenmay = $1 AND c.dath = 1 AND CAST(c.ngaykcb AS date) = CAST($4 AS date)"
                + " AND c.macls IN (SELECT macls FROM cauhinhcls WHERE tenmay = $1 AND madv = $2 AND maphong = $3) ORDER BY c.ngaykcb", tenmay, madv, maphong, ngaylv);
        }

        public DataTable GetData(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // The arguments are passed as mabn, makb, macls, ngaychidinh to match CKey's order,
            // even though the method takes ngaychidinh before macls.
            return DataProvider.GetTable("SELECT c.*, d.tencls, b.hoten" + ChiDinh + CKey, mabn, makb, macls, ngaychidinh);
        }

        public string GetID(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return GetCot("id", mabn, makb, macls, ngaykcb);
        }

        public string GetIDCobas(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return GetCot("idcobas", mabn, makb, macls, ngaykcb);
        }

        public string GetIDPacs(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return GetCot("idpacs", mabn, makb, macls, ngaykcb);
        }

        public string GetMayDangThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Gives a workstation only while the request is in state 1; in other states no row
            // matches.
            return Convert.ToString(DataProvider.GetScalar("SELECT tenmay FROM chidinhcls" + Key + " AND dath = 1", mabn, makb, macls, ngaykcb));
        }

        public string GetTenPhong(string maphong)
        {
            // Hands the lookup to PhongCLSAdapter.
            return new PhongCLSAdapter().GetTenPhong(maphong);
        }

        // The requests of the kind on the day, to try an interface with.
        public DataTable GetTestThongTinChiDinh(string maloai, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT c.*, d.tencls, b.hoten" + ChiDinh + " WHERE d.maloai = $1 AND CAST(c.ngaykcb AS date) = CAST($2 AS date) ORDER BY c.ngaykcb",
                maloai, ngaykcb);
        }

        public string GetThongTinColumn(string mabn, string makb, string macls, DateTime ngaykcb, string column)
        {
            // Unlike the other GetCot callers, the column comes from the caller, so it is passed
            // through DataProvider.QuoteName before it enters the SQL.
            return GetCot(DataProvider.QuoteName(column), mabn, makb, macls, ngaykcb);
        }

        public void SetChuaTH(string mabn, string makb, string maphong, DateTime ngaykcb)
        {
            // Keys on the room rather than the service, and has no dath condition, so every
            // request of that visit and time in the room goes back to 0, including those in state
            // 2.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dath = 0, tenmay = NULL WHERE mabn = $1 AND makb = $2 AND maphong = $3 AND ngaykcb = $4", mabn, makb, maphong, ngaykcb);
        }

        public void SetDaKham(string mabn, string makb, string macls, DateTime ngaykcb, int trangthai)
        {
            // Leaves tenmay as it is; the overload below also records the workstation.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dath = $5" + Key, mabn, makb, macls, ngaykcb, trangthai);
        }

        public void SetDaKham(string mabn, string makb, string macls, DateTime ngaykcb, int trangthai, string tenmay)
        {
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dath = $5, tenmay = $6" + Key, mabn, makb, macls, ngaykcb, trangthai, tenmay);
        }

        // Sends the day's imaging requests that have no room to the room maphong.
        public void Set_HA_TV_PK_LorviTra(DateTime ngaykcb, string maphong)
        {
            // Only requests whose maphong is null are changed, so requests already sent to a room
            // keep it; the day is compared as a date.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls c SET maphong = $2 FROM dmcls d JOIN dmloaicls l ON l.maloai = d.maloai WHERE d.macls = c.macls"
                + " AND CAST(c.ngaykcb AS date) = CAST($1 AS date) AND c.maphong IS NULL" + HA, ngaykcb, maphong);
        }

        // Sends the day's laboratory requests that have no room to the room maphong.
        public void Set_XN_TV_PK_LorviTra(DateTime ngaykcb, string maphong)
        {
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls c SET maphong = $2 FROM dmcls d JOIN dmloaicls l ON l.maloai = d.maloai WHERE d.macls = c.macls"
                + " AND CAST(c.ngaykcb AS date) = CAST($1 AS date) AND c.maphong IS NULL" + XN, ngaykcb, maphong);
        }

        public void Update(string mabn, string makb, DateTime ngaykcb, string maicd, string chandoan)
        {
            // Has no macls condition, so every request of the visit at that time gets the same ICD
            // code and diagnosis.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET maicd = $4, chandoan = $5 WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3", mabn, makb, ngaykcb, maicd, chandoan);
        }

        public void Update_PKPN(string mabn, string makb, DateTime ngaykcb, string macls, string chandoan)
        {
            // Only the one request's diagnosis changes.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET chandoan = $5" + Key, mabn, makb, macls, ngaykcb, chandoan);
        }

        #endregion

        #region PACS and Cobas

        public void HuyIDPACS(string mabn, string makb, DateTime ngaykcb, string macls, string idpacs)
        {
            // Clears the id only if it still equals idpacs, so a call with an old id changes
            // nothing.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET idpacs = NULL" + Key + " AND idpacs = $5", mabn, makb, macls, ngaykcb, idpacs);
        }

        public void HuyPACS(string mabn, string makb, DateTime ngaykcb, string macls, string idcobas)
        {
            // Despite the name, clears idcobas, and again only when it equals the given value.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET idcobas = NULL" + Key + " AND idcobas = $5", mabn, makb, macls, ngaykcb, idcobas);
        }

        // Gives the request its PACS id (the patient, a dot, the request's number) where it has none, and returns it.
        public string UpdateIDPACS(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            // COALESCE keeps an id once it is set, so repeated calls return the same value; mabn
            // A1 with id 57 gives A1.57.
            return Convert.ToString(DataProvider.GetScalar("UPDATE chidinhcls SET idpacs = COALESCE(idpacs, mabn || '.' || id)" + Key + " RETURNING idpacs",
                mabn, makb, macls, ngaykcb));
        }

        public void UpdatePACS(string mabn, string makb, DateTime ngaykcb, string macls, string idcobas)
        {
            // Overwrites any earlier idcobas.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET idcobas = $5" + Key, mabn, makb, macls, ngaykcb, idcobas);
        }

        #endregion

        #region Results

        public DataTable GetBenhNhanDaKham(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // The parameters follow mabn, makb, ngaykcb, macls here, not Key's order.
            return DataProvider.GetTable(KhamHA + " WHERE h.mabn = $1 AND h.makb = $2 AND h.ngaykcb = $3 AND h.macls = $4", mabn, makb, ngaychidinh, macls);
        }

        public string GetDiVat(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Reads the divat column, which CheckDiVat can confirm exists.
            return Convert.ToString(DataProvider.GetScalar("SELECT divat FROM pskhamha" + Key, mabn, makb, macls, ngaykcb));
        }

        public DataTable GetLoaiMauBanDau(string mabn, string makb, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM loaimaubandau WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 ORDER BY maloai", mabn, makb, ngaykcb);
        }

        public DataTable GetLoaiMauBanDau(string mabn, string makb, string maloai, DateTime ngaykcb)
        {
            // Narrows the overload above to the one kind maloai.
            return DataProvider.GetTable("SELECT * FROM loaimaubandau WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND maloai = $4", mabn, makb, ngaykcb, maloai);
        }

        public DataTable GetThongTinCovid19(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Hands the lookup to CovidAdapter.
            return new CovidAdapter().GetData(mabn, makb, macls, ngaykcb);
        }

        // The visit's results: loai 1 laboratory, else imaging and functional.
        public DataTable GetThongTinKetQua(string mabn, string makb, int loai)
        {
            // Laboratory rows are ordered by time and then by the service's stt within each time.
            return DataProvider.GetTable(loai == 1 ? "SELECT k.*, d.tencls FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls WHERE k.mabn = $1 AND k.makb = $2 ORDER BY k.ngaykcb, d.stt"
                : "SELECT h.*, d.tencls FROM pskhamha h JOIN dmcls d ON d.macls = h.macls WHERE h.mabn = $1 AND h.makb = $2 ORDER BY h.ngaykcb", mabn, makb);
        }

        public DataTable GetThongTinNongDoCon(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM nongdocon" + Key, mabn, makb, macls, ngaykcb);
        }

        public DataTable GetThongTinTracNghiemTamLy(string mabn, string makb, DateTime ngaykcb)
        {
            // All test rows of the visit at that time, one per service.
            return DataProvider.GetTable("SELECT * FROM tracnghiemtamly WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 ORDER BY macls", mabn, makb, ngaykcb);
        }

        public DataTable GetThucHien_HA_CN(string mabn, string makb, DateTime ngaykcb)
        {
            // Only performed requests (dath 2) of imaging or functional kinds.
            return DataProvider.GetTable("SELECT c.*, d.tencls" + ChiDinh + " WHERE c.mabn = $1 AND c.makb = $2 AND c.ngaykcb = $3 AND c.dath = 2" + HA, mabn, makb, ngaykcb);
        }

        public DataTable GetTienSuBenhNhan(string mabn, string tenmay, string madv, string maphong)
        {
            // Uses TienSu, so only the services configured for that workstation, newest first.
            return DataProvider.GetTable("SELECT c.*, d.tencls" + ChiDinh + TienSu, mabn, tenmay, madv, maphong);
        }

        public DataTable GetTienSuCLS(string mabn, string tenmay, string madv, string maphong)
        {
            // The same filter as above, applied to the results in pskhamha through KhamHA.
            return DataProvider.GetTable(KhamHA + TienSu, mabn, tenmay, madv, maphong);
        }

        // The patient's earlier imaging results of every service; cuamay marks those of the services that the workstation performs.
        public DataTable GetTienSuCLS4(string mabn, string tenmay, string madv, string maphong)
        {
            // cuamay is computed per row as a boolean, so no row is filtered out by the
            // workstation.
            return DataProvider.GetTable("SELECT h.*, d.tencls, h.macls IN (SELECT macls FROM cauhinhcls WHERE tenmay = $2 AND madv = $3 AND maphong = $4) AS cuamay"
                + " FROM pskhamha h JOIN dmcls d ON d.macls = h.macls WHERE h.mabn = $1 ORDER BY h.ngaykcb DESC", mabn, tenmay, madv, maphong);
        }

        // Writes the imaging result and its description lines (dtMoTa: mamt, noidung); where flagSave, the request takes the state dath.
        // Returns 0 where there is no such request, and writes nothing then.
        public int UpdateHA(string mabn, string makb, string macls, DateTime ngaykcb, int dath, string diung, string divat, string ketluan, string ketluan_plaintext,
            string loidan, string mota, string taikhoan_th, string manv_th, string mabl, string maphim, decimal soluong_phim, string mabt, decimal lanchup, decimal noitru,
            string thangkt, string namkt, DataTable dtMoTa, string tenmay, bool sudungkho, DateTime ngaylv, bool flagSave)
        {
            // Set inside the delegate and returned after the transaction, as in UpdateSinhThiet.
            int count = 0;
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // tenmay is always written, but dath changes only when flagSave ($6) is true;
                // otherwise the CASE keeps the current state.
                count = DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = CASE WHEN $6 THEN $5 ELSE dath END, tenmay = $7" + Key,
                    mabn, makb, macls, ngaykcb, dath, flagSave, tenmay);
                // No request matched, so neither pskhamha nor the description lines are written.
                if (count == 0)
                {
                    return;
                }
                // On a first save ngaycd takes ngaylv ($23); a later save keeps the first ngaycd
                // through COALESCE and sets huy back to false, so saving a cancelled result makes
                // it current again.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO pskhamha (mabn, makb, macls, ngaykcb, diung, divat, ketluan, ketluan_plaintext, loidan, mota, taikhoan_th,"
                    + " manv_th, mabl, maphim, soluong_phim, mabt, lanchup, noitru, thangkt, namkt, tenmay, sudungkho, ngaycd) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11,"
                    + " $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23) ON CONFLICT (mabn, makb, macls, ngaykcb) DO UPDATE SET (diung, divat, ketluan, ketluan_plaintext,"
                    + " loidan, mota, taikhoan_th, manv_th, mabl, maphim, soluong_phim, mabt, lanchup, noitru, thangkt, namkt, tenmay, sudungkho) = (EXCLUDED.diung,"
                    + " EXCLUDED.divat, EXCLUDED.ketluan, EXCLUDED.ketluan_plaintext, EXCLUDED.loidan, EXCLUDED.mota, EXCLUDED.taikhoan_th, EXCLUDED.manv_th, EXCLUDED.mabl,"
                    + " EXCLUDED.maphim, EXCLUDED.soluong_phim, EXCLUDED.mabt, EXCLUDED.lanchup, EXCLUDED.noitru, EXCLUDED.thangkt, EXCLUDED.namkt, EXCLUDED.tenmay,"
                    + " EXCLUDED.sudungkho), ngaycd = COALESCE(pskhamha.ngaycd, $23), huy = false", mabn, makb, macls, ngaykcb, diung, divat, ketluan, ketluan_plaintext, loidan, mota, taikhoan_th,
                    manv_th, mabl, maphim, soluong_phim, mabt, lanchup, noitru, thangkt, namkt, tenmay, sudungkho, ngaylv);
                // The description lines are replaced in the same transaction, after the result row
                // exists.
                PsMotaBenhlyAdapter.Replace(tran, mabn, makb, macls, ngaykcb, dtMoTa);
            });
            return count;
        }

        // Gives the imaging results that have an account but no staff member the staff member of that account.
        public void UpdateKetLuanMaNV()
        {
            // Fills manv_th only where it is null and the account matches a staff member; rows
            // already holding a staff member are not touched.
            DataProvider.ExecuteNonQuery("UPDATE pskhamha h SET manv_th = n.manv FROM dmnhanvien n WHERE n.taikhoan = h.taikhoan_th AND h.manv_th IS NULL");
        }

        public void UpdateLoaiMauBanDau(string mabn, string makb, DateTime ngaykcb, string maloai, decimal mautinhmach, decimal nuoctieu, decimal khac, string ghichu,
            decimal chatluongmau, DateTime giolaymau, decimal giolaymau_rong, string taikhoan, string tenmay)
        {
            // One row per visit, time and sample kind; saving the same four values again
            // overwrites every other column.
            DataProvider.ExecuteNonQuery("INSERT INTO loaimaubandau (mabn, makb, ngaykcb, maloai, mautinhmach, nuoctieu, khac, ghichu, chatluongmau, giolaymau, giolaymau_rong,"
                + " taikhoan, tenmay) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13) ON CONFLICT (mabn, makb, ngaykcb, maloai) DO UPDATE SET (mautinhmach,"
                + " nuoctieu, khac, ghichu, chatluongmau, giolaymau, giolaymau_rong, taikhoan, tenmay) = ($5, $6, $7, $8, $9, $10, $11, $12, $13)", mabn, makb, ngaykcb, maloai,
                mautinhmach, nuoctieu, khac, ghichu, chatluongmau, giolaymau, giolaymau_rong, taikhoan, tenmay);
        }

        // khongngaylaymau leaves the sampling time empty.
        public void UpdateNongDoCon(string mabn, string makb, string macls, DateTime ngaykcb, string tinhtranglaymau, string tinhtrangmau, DateTime ngaygiolaymau, bool khongngaylaymau)
        {
            // The sampling time is passed as null where khongngaylaymau is set, both on insert and
            // on overwrite.
            DataProvider.ExecuteNonQuery("INSERT INTO nongdocon (mabn, makb, macls, ngaykcb, tinhtranglaymau, tinhtrangmau, ngaygiolaymau) VALUES ($1, $2, $3, $4, $5, $6, $7)"
                + " ON CONFLICT (mabn, makb, macls, ngaykcb) DO UPDATE SET (tinhtranglaymau, tinhtrangmau, ngaygiolaymau) = ($5, $6, $7)", mabn, makb, macls, ngaykcb,
                tinhtranglaymau, tinhtrangmau, khongngaylaymau ? null : (object)ngaygiolaymau);
        }

        public void UpdateTracNghiemTamLy(DataTable dt)
        {
            // The column names are listed in the order of $1 to $5, and each row of dt is inserted
            // or overwrites its ketqua.
            DataProvider.ExecuteEachRow("INSERT INTO tracnghiemtamly (mabn, makb, ngaykcb, macls, ketqua) VALUES ($1, $2, $3, $4, $5) ON CONFLICT (mabn, makb, ngaykcb, macls)"
                + " DO UPDATE SET ketqua = $5", dt, "mabn", "makb", "ngaykcb", "macls", "ketqua");
        }

        #endregion

        #region Counts and money

        public DataTable ChiTietLuotChiDinhCLS(string macls, DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            // Groups by visit, so each row is one patient visit's use of the service, with macls
            // bound as $7.
            return GetLuot("c.mabn, c.makb, c.ngaykcb, b.hoten", " AND c.macls = $7", tungay, denngay, loai, thangkt, namkt, madv, macls);
        }

        public DataTable GetBacSiChiDinhHA(string thangkt, string namkt)
        {
            // DISTINCT gives each imaging or functional requester of the period once.
            return DataProvider.GetTable("SELECT DISTINCT " + BacSi + ChiDinh + " WHERE c.thangkt = $1 AND c.namkt = $2" + HA + " ORDER BY c.bschidinh", thangkt, namkt);
        }

        public DataTable GetBacSiChiDinhXN(string thangkt, string namkt)
        {
            // The same list for laboratory requests.
            return DataProvider.GetTable("SELECT DISTINCT " + BacSi + ChiDinh + " WHERE c.thangkt = $1 AND c.namkt = $2" + XN + " ORDER BY c.bschidinh", thangkt, namkt);
        }

        public DataTable GetLuotBacSiChiDinh(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            // No kind filter and an empty unit, so every request counts, grouped by doctor.
            return GetLuot(BacSi, "", tungay, denngay, loai, thangkt, namkt, "");
        }

        public DataTable GetLuotChiDinhBacSiHA(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return GetLuot(BacSi, HA, tungay, denngay, loai, thangkt, namkt, madv);
        }

        public DataTable GetLuotChiDinhCLSHA(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return GetLuot("c.macls, d.tencls", HA, tungay, denngay, loai, thangkt, namkt, madv);
        }

        public DataTable GetLuotChiDinhKhoaHA(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai)
        {
            // Takes loai last, unlike the other GetLuot wrappers; it has no unit filter.
            return GetLuot("c.makp", HA, tungay, denngay, loai, thangkt, namkt, "");
        }

        public DataTable GetLuotKhoaChiDinh(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            // All kinds, grouped by the requesting department.
            return GetLuot("c.makp", "", tungay, denngay, loai, thangkt, namkt, "");
        }

        public DataTable GetLuotXetNghiemChiDinh(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            // Grouped by laboratory service; GetLuotXetNghiemTongHop below groups the same rows by
            // kind.
            return GetLuot("c.macls, d.tencls", XN, tungay, denngay, loai, thangkt, namkt, madv);
        }

        public DataTable GetLuotXetNghiemTongHop(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return GetLuot("l.maloai, l.tenloai", XN, tungay, denngay, loai, thangkt, namkt, madv);
        }

        // The money of each service whose kind draws from the store kho.
        public DataTable GetTienCLS(DateTime tungay, DateTime denngay, string kho, string thangkt, string namkt)
        {
            // loai -1 keeps outpatients and inpatients alike; kho is bound as $7.
            return GetLuot("c.macls, d.tencls", " AND l.makho = $7", tungay, denngay, -1, thangkt, namkt, "", kho);
        }

        public DataTable GetTienCLS4(DateTime tungay, DateTime denngay, string kho, string thangkt, string namkt)
        {
            // The same money, grouped by kind instead of service.
            return GetLuot("l.maloai, l.tenloai", " AND l.makho = $7", tungay, denngay, -1, thangkt, namkt, "", kho);
        }

        public DataTable GetTienChiDinhHA(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Imaging and functional money per doctor, for both patient types and every unit.
            return GetLuot(BacSi, HA, tungay, denngay, -1, thangkt, namkt, "");
        }

        public DataTable GetTienChiDinhXN(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Laboratory money per doctor, with the same scope.
            return GetLuot(BacSi, XN, tungay, denngay, -1, thangkt, namkt, "");
        }

        #endregion
    }
}
