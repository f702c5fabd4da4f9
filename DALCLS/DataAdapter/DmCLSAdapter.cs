/*
 * Reads and writes the catalog of paraclinical services in table dmcls, together with the tables
 * tied to it: sample, machine, per-staff machine and test-count tables. Each method builds
 * PostgreSQL text with $n placeholders and passes it and the values to DataProvider. Single-column
 * lookups go through GetCot, and yes/no questions go through Check, which wraps a query in SELECT
 * EXISTS. The XN and HA_CN suffixes pick services by their kind's diengiai. UpdateCo compares an
 * edited flag table with the one first loaded, then writes and logs only the rows that changed;
 * the other grid saves hand a whole table to ExecuteEachRow.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // The catalog of paraclinical services. A kind's diengiai says what its services are: XN laboratory, HA imaging, CN functional.
    public class DmCLSAdapter
    {
        /// <summary>
        /// Writes the log rows for UpdateCo; no other method of this class uses it.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Base query; methods append a WHERE clause or ORDER BY to it.
        /// </summary>
        private const string CLS = "SELECT * FROM dmcls";
        /// <summary>
        /// Starts with a space and already holds WHERE, so it goes straight after FROM dmcls,
        /// before any ORDER BY, and cannot share a query with another WHERE.
        /// </summary>
        private const string XN = " WHERE maloai IN (SELECT maloai FROM dmloaicls WHERE diengiai = 'XN')";
        /// <summary>
        /// Same form as XN, for kinds described HA or CN; after Update_DienGiai_Loai_CN in
        /// DmLoaiCLSAdapter, kinds DT, DN and DC fall under it.
        /// </summary>
        private const string HA_CN = " WHERE maloai IN (SELECT maloai FROM dmloaicls WHERE diengiai IN ('HA', 'CN'))";

        // The column of the service macls; column is one of this adapter's own names.
        private string GetCot(string column, string macls)
        {
            // Convert.ToString turns a null or DBNull scalar into an empty string rather than
            // throwing.
            return Convert.ToString(DataProvider.GetScalar("SELECT " + column + " FROM dmcls WHERE macls = $1", macls));
        }

        /// <summary>
        /// SELECT EXISTS always yields one boolean row, so the cast always has a value to read;
        /// values fill the query's $n placeholders in order.
        /// </summary>
        private bool Check(string sql, params object[] values)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (" + sql + ")", values);
        }

        #region Checks

        // Whether the service is a part of another test.
        public Boolean CheckCLSCon(string macls)
        {
            return Check(CLS + " WHERE macls = $1 AND macha IS NOT NULL", macls);
        }

        // Whether the service has parts.
        public Boolean CheckCon(string macls)
        {
            return Check(CLS + " WHERE macha = $1", macls);
        }

        // Whether the hospital has sputum smear services (kind DOM).
        public Boolean CheckDOM()
        {
            return Check(CLS + " WHERE maloai = 'DOM'");
        }

        /// <summary>
        /// True when one dinhsuat row has both this macls_byt and this tencls.
        /// </summary>
        public Boolean CheckDinhSuat(string macls_byt, string tencls)
        {
            return Check("SELECT 1 FROM dinhsuat WHERE macls_byt = $1 AND tencls = $2", macls_byt, tencls);
        }

        public Boolean CheckDinhSuatICD(string maicd)
        {
            return Check("SELECT 1 FROM dinhsuaticd WHERE maicd = $1", maicd);
        }

        public Boolean CheckMaMay(string mamay)
        {
            return Check("SELECT 1 FROM dmmay WHERE mamay = $1", mamay);
        }

        /// <summary>
        /// True only when the service exists and roche is true; a null roche does not satisfy
        /// WHERE, so it counts as false.
        /// </summary>
        public Boolean CheckRoche(string macls)
        {
            return Check(CLS + " WHERE macls = $1 AND roche", macls);
        }

        public Boolean CheckTT37(string macls)
        {
            // COALESCE treats a null code and an empty code alike, so only a non-empty macls37
            // gives true.
            return Check(CLS + " WHERE macls = $1 AND COALESCE(macls37, '') <> ''", macls);
        }

        // Whether the hospital has cervical cytology services (kind TB).
        public Boolean CheckTeBaoTuCung()
        {
            return Check(CLS + " WHERE maloai = 'TB'");
        }

        public Boolean CheckThucHienTay(string macls)
        {
            return Check(CLS + " WHERE macls = $1 AND thuchientay", macls);
        }

        /// <summary>
        /// Counts only direct children, the rows whose macha is this service; their own children
        /// are not counted.
        /// </summary>
        public int CountXNCon(string macls)
        {
            return Convert.ToInt32(DataProvider.GetScalar("SELECT COUNT(*) FROM dmcls WHERE macha = $1", macls));
        }

        #endregion

        #region Catalog

        public void Delete(Entity.DmCLS objDmCLS)
        {
            // Deletes by macls alone; the other fields of the entity are ignored.
            DataProvider.ExecuteNonQuery("DELETE FROM dmcls WHERE macls = $1", objDmCLS.macls);
        }

        // The services whose column holds filter; with tt37 1, only those that have a Circular 37 code.
        public DataTable GetCLS(string column, Object filter, int tt37)
        {
            // Example: tt37 0 makes $2 <> 1 true, so every row whose column equals filter is
            // returned; tt37 1 makes it false, so a row also needs a non-empty macls37. The filter
            // is compared as text, and a null filter throws at ToString before any query runs.
            return DataProvider.GetTable(CLS + " WHERE " + DataProvider.QuoteName(column) + " = $1 AND ($2 <> 1 OR COALESCE(macls37, '') <> '') ORDER BY stt, macls",
                filter.ToString(), tt37);
        }

        public DataTable GetCLS_HA_CN()
        {
            // Services of imaging and functional kinds, ordered by stt then macls, like most lists
            // here.
            return DataProvider.GetTable(CLS + HA_CN + " ORDER BY stt, macls");
        }

        // The services without a Circular 37 code, to be checked.
        public DataTable GetCheck()
        {
            return DataProvider.GetTable(CLS + " WHERE COALESCE(macls37, '') = '' ORDER BY macls");
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(CLS + " ORDER BY stt, macls");
        }

        public DataTable GetDataBy(Object filter)
        {
            // Looks up one service by macls, with no ORDER BY.
            return DataProvider.GetTable(CLS + " WHERE macls = $1", filter.ToString());
        }

        public DataTable GetDataBy(string column, Object filter)
        {
            // The column name passes through DataProvider.QuoteName before it is joined in, while
            // the value is bound as $1.
            return DataProvider.GetTable(CLS + " WHERE " + DataProvider.QuoteName(column) + " = $1 ORDER BY stt, macls", filter.ToString());
        }

        // The same, of the kind condition.
        public DataTable GetDataBy(string column, Object filter, string condition)
        {
            return DataProvider.GetTable(CLS + " WHERE " + DataProvider.QuoteName(column) + " = $1 AND maloai = $2 ORDER BY stt, macls", filter.ToString(), condition);
        }

        public string GetDVT(string macls)
        {
            return GetCot("dvt", macls);
        }

        public decimal GetDonGiaPT_TT(string maloaipt)
        {
            // Takes a dmloaipt code, not a service code; GetMaloaiPT_TT gives that code for a
            // service.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT dongia FROM dmloaipt WHERE maloai = $1", maloaipt));
        }

        // 0 for either sex, else the one sex that the service is for.
        public int GetGioiTinh(string macls)
        {
            return Convert.ToInt32(DataProvider.GetScalar("SELECT gioitinh FROM dmcls WHERE macls = $1", macls));
        }

        public string GetLoaiPT_TT(string macls)
        {
            // Inner join: a service with no maloaipt, or one that matches no dmloaipt row, yields
            // no row rather than a name.
            return Convert.ToString(DataProvider.GetScalar("SELECT p.tenloai FROM dmcls c JOIN dmloaipt p ON p.maloai = c.maloaipt WHERE c.macls = $1", macls));
        }

        public string GetMaLoaiCLS(string macls)
        {
            // Gives the same result as GetMaloai, which it calls.
            return GetMaloai(macls);
        }

        public string GetMaloai(string macls)
        {
            return GetCot("maloai", macls);
        }

        public string GetMaloaiPT_TT(string macls)
        {
            return GetCot("maloaipt", macls);
        }

        public string GetTenCLS(string macls)
        {
            return GetCot("tencls", macls);
        }

        public DataTable GetTheXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Counts kqxetnghiem rows per test. Both ends are cast to date and BETWEEN includes
            // them, so any time on either end day counts; thangkt and namkt must match as well.
            // The left join keeps results whose macls is not in dmcls, with a null tencls.
            return DataProvider.GetTable("SELECT k.macls, c.tencls, COUNT(*) AS soluong FROM kqxetnghiem k LEFT JOIN dmcls c ON c.macls = k.macls"
                + " WHERE CAST(k.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) AND k.thangkt = $3 AND k.namkt = $4"
                + " GROUP BY k.macls, c.tencls ORDER BY k.macls", tungay, denngay, thangkt, namkt);
        }

        public string GetTriSoBT(string macls)
        {
            return GetCot("trisobt", macls);
        }

        public DataTable GetXNChild()
        {
            // Ordering by macha first groups each parent's parts together, in stt order.
            return DataProvider.GetTable(CLS + " WHERE macha IS NOT NULL ORDER BY macha, stt");
        }

        public DataTable GetXNParent()
        {
            // Keeps the services that at least one row names as its macha.
            return DataProvider.GetTable(CLS + " WHERE macls IN (SELECT macha FROM dmcls) ORDER BY stt, macls");
        }

        // The tests of the kind whose name holds filter and that no result sheet slot holds (by their Circular 37 code where tt37 is 1).
        public DataTable GetXetNghiemChuaCauHinh(string maloai, string filter, int tt37)
        {
            // With tt37 1 both sides use macls37, so a test matches a sheet slot by its Circular
            // 37 code.
            string column = tt37 == 1 ? "macls37" : "macls";
            // The subquery drops nulls because NOT IN against a list that holds a null is never
            // true, which would hide every test. A test whose own column is null also never
            // passes, so with tt37 1, tests without macls37 are never listed. ILIKE matches
            // anywhere in the name, ignoring case; an empty filter matches every non-null name,
            // and % or _ in it act as wildcards.
            return DataProvider.GetTable(CLS + " WHERE maloai = $1 AND tencls ILIKE '%' || $2 || '%' AND " + column + " NOT IN (SELECT " + column
                + " FROM cauhinhxn WHERE " + column + " IS NOT NULL) ORDER BY stt, macls", maloai, filter);
        }

        public void Insert(Entity.DmCLS objDmCLS)
        {
            // Parameters $1 to $14 follow the column list in order.
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls, maloai, macls37, macls_byt, tenrutgon, dvt, trisobt, gioitinh, macha, maloaipt, dongia,"
                + " maphong, stt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14)", objDmCLS.macls, objDmCLS.tencls, objDmCLS.maloai,
                objDmCLS.macls37, objDmCLS.macls_byt, objDmCLS.tenrutgon, objDmCLS.dvt, objDmCLS.trisobt, objDmCLS.gioitinh, objDmCLS.macha, objDmCLS.maloaipt,
                objDmCLS.dongia, objDmCLS.maphong, objDmCLS.stt);
        }

        public void Update(Entity.DmCLS objDmCLS)
        {
            // Takes its arguments in the same order as Insert, so $1 is macls, the key, which is
            // matched but never changed; the parenthesised SET assigns the other thirteen columns
            // at once.
            DataProvider.ExecuteNonQuery("UPDATE dmcls SET (tencls, maloai, macls37, macls_byt, tenrutgon, dvt, trisobt, gioitinh, macha, maloaipt, dongia, maphong, stt)"
                + " = ($2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14) WHERE macls = $1", objDmCLS.macls, objDmCLS.tencls, objDmCLS.maloai,
                objDmCLS.macls37, objDmCLS.macls_byt, objDmCLS.tenrutgon, objDmCLS.dvt, objDmCLS.trisobt, objDmCLS.gioitinh, objDmCLS.macha, objDmCLS.maloaipt,
                objDmCLS.dongia, objDmCLS.maphong, objDmCLS.stt);
        }

        #endregion

        #region Laboratory settings

        public DataTable GetMauXN()
        {
            // The left join keeps tests that have no sample, with a null tenmau; the kind filter
            // is XN written with alias c.
            return DataProvider.GetTable("SELECT c.macls, c.tencls, c.mamau, m.tenmau FROM dmcls c LEFT JOIN mauxn m ON m.mamau = c.mamau"
                + " WHERE c.maloai IN (SELECT maloai FROM dmloaicls WHERE diengiai = 'XN') ORDER BY c.stt, c.macls");
        }

        public DataTable GetTamNgungXN()
        {
            // Holds macls and tamngung, the two columns UpdateTamNgungXN reads from each row.
            return DataProvider.GetTable("SELECT macls, tencls, tamngung FROM dmcls" + XN + " ORDER BY stt, macls");
        }

        public DataTable GetTenRutGonXN()
        {
            return DataProvider.GetTable("SELECT macls, tencls, tenrutgon FROM dmcls" + XN + " ORDER BY stt, macls");
        }

        public DataTable GetThucHienTayXN()
        {
            return DataProvider.GetTable("SELECT macls, tencls, thuchientay FROM dmcls" + XN + " ORDER BY stt, macls");
        }

        // Writes the flag column of each service of dtCLS whose flag differs from dtCLSGoc, and logs each change.
        private void UpdateCo(string column, DataTable dtCLS, DataTable dtCLSGoc, string taikhoan, string tenmay)
        {
            foreach (DataRow row in dtCLS.Rows)
            {
                // Doubles any single quote so the code stays one literal in the DataTable.Select
                // filter; for example, O'1 becomes 'O''1'.
                DataRow[] goc = dtCLSGoc.Select("macls = '" + row["macls"].ToString().Replace("'", "''") + "'");
                // A row missing from dtCLSGoc counts as changed. Equals compares the boxed values,
                // so DBNull against DBNull counts as unchanged, and DBNull against a value counts
                // as changed.
                if (goc.Length == 0 || !goc[0][column].Equals(row[column]))
                {
                    // The column name is joined into the text, and the two callers pass tamngung
                    // or thuchientay; the new value is bound as $2.
                    DataProvider.ExecuteNonQuery("UPDATE dmcls SET " + column + " = $2 WHERE macls = $1", row["macls"], row[column]);
                    // The log entry uses the column name as its action and records the code
                    // followed by the new value, for example "X1 True".
                    objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmcls", column, row["macls"] + " " + row[column]));
                }
            }
        }

        public void UpdateMau(DataTable dt)
        {
            // ExecuteEachRow receives the column names in the order of $1 and $2; here each row's
            // macls picks the service and mamau is its new sample.
            DataProvider.ExecuteEachRow("UPDATE dmcls SET mamau = $2 WHERE macls = $1", dt, "macls", "mamau");
        }

        public void UpdateTamNgungXN(DataTable dtCLS, DataTable dtCLSGoc, string taikhoan, string tenmay)
        {
            UpdateCo("tamngung", dtCLS, dtCLSGoc, taikhoan, tenmay);
        }

        public void UpdateTenRutGon(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmcls SET tenrutgon = $2 WHERE macls = $1", dt, "macls", "tenrutgon");
        }

        public void UpdateThucHienTayXN(DataTable dtCLS, DataTable dtCLSGoc, string taikhoan, string tenmay)
        {
            UpdateCo("thuchientay", dtCLS, dtCLSGoc, taikhoan, tenmay);
        }

        #endregion

        #region Roche

        public string GetIDRoche(string macls)
        {
            return GetCot("id_roche", macls);
        }

        public string GetMaCLS(string id_roche)
        {
            // Reverse of GetIDRoche: finds the service by its id_roche.
            return Convert.ToString(DataProvider.GetScalar("SELECT macls FROM dmcls WHERE id_roche = $1", id_roche));
        }

        // The laboratory tests with their Roche flag and id, for the Roche and Minh Duong interfaces.
        public DataTable GetRoche_MinhDuong()
        {
            // Holds macls with roche and id_roche, the columns that UpdateRoche and
            // UpdateCauHinhRoche save back.
            return DataProvider.GetTable("SELECT macls, tencls, roche, id_roche FROM dmcls" + XN + " ORDER BY stt, macls");
        }

        public DataTable GetXetNghiemRoche()
        {
            // A null roche is not true, so those services are left out.
            return DataProvider.GetTable(CLS + " WHERE roche ORDER BY stt, macls");
        }

        public void UpdateCauHinhRoche(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmcls SET id_roche = $2 WHERE macls = $1", dt, "macls", "id_roche");
        }

        public void UpdateRoche(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmcls SET roche = $2 WHERE macls = $1", dt, "macls", "roche");
        }

        #endregion

        #region Machines

        public DataTable GetCLS_HA_CN_LoaiCLSMaMay()
        {
            // The left join keeps every HA or CN kind, with a null mamay when no machine is set
            // for it.
            return DataProvider.GetTable("SELECT l.maloai, l.tenloai, m.mamay FROM dmloaicls l LEFT JOIN loaiclsmamay m ON m.maloai = l.maloai"
                + " WHERE l.diengiai IN ('HA', 'CN') ORDER BY l.maloai");
        }

        public DataTable GetCauHinhMaMayHA_CN()
        {
            return DataProvider.GetTable("SELECT macls, tencls, mamay FROM dmcls" + HA_CN + " ORDER BY stt, macls");
        }

        public DataTable GetCauHinhMaMayXN()
        {
            return DataProvider.GetTable("SELECT macls, tencls, mamay FROM dmcls" + XN + " ORDER BY stt, macls");
        }

        public decimal GetDinhMuc(string mamay)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT dinhmuc FROM dmmay WHERE mamay = $1", mamay));
        }

        public DataTable GetMaMay(string kho)
        {
            // Machines of one store, with every dmmay column.
            return DataProvider.GetTable("SELECT * FROM dmmay WHERE kho = $1 ORDER BY mamay", kho);
        }

        public string GetMaMayCLS(string macls)
        {
            return GetCot("mamay", macls);
        }

        public DataTable GetMaMayDinhMucTT15()
        {
            return DataProvider.GetTable("SELECT mamay, tenmay, dinhmuc FROM dmmay ORDER BY mamay");
        }

        public DataTable GetMaMayNV()
        {
            // In PostgreSQL, || with a null yields null, so a row whose manv matches no staff
            // member, or whose holot or ten is null, gets a null hoten.
            return DataProvider.GetTable("SELECT m.*, n.holot || ' ' || n.ten AS hoten FROM maymanv m LEFT JOIN dmnhanvien n ON n.manv = m.manv ORDER BY m.manv, m.maloaicls");
        }

        public string GetMaMayNV(string manv, string maloaicls)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT mamay FROM maymanv WHERE manv = $1 AND maloaicls = $2", manv, maloaicls));
        }

        public DataTable GetMaMayXN()
        {
            // Machines that at least one laboratory test names in dmcls.mamay.
            return DataProvider.GetTable("SELECT * FROM dmmay WHERE mamay IN (SELECT mamay FROM dmcls" + XN + ") ORDER BY mamay");
        }

        public string GetMaMay_Roche(string mamay_roche)
        {
            // Reverse of the mapping saved by UpdateCauHinhMaMayRoche.
            return Convert.ToString(DataProvider.GetScalar("SELECT mamay FROM dmmay WHERE mamay_roche = $1", mamay_roche));
        }

        public string GetTenMay(string mamay)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT tenmay FROM dmmay WHERE mamay = $1", mamay));
        }

        public void UpdateCauHinhLoaiCLSMaMay(DataTable dt)
        {
            // An upsert: a kind without a row gets one, and a kind with a row gets its mamay
            // replaced. PostgreSQL needs a unique index on maloai for this ON CONFLICT target.
            DataProvider.ExecuteEachRow("INSERT INTO loaiclsmamay (maloai, mamay) VALUES ($1, $2) ON CONFLICT (maloai) DO UPDATE SET mamay = $2", dt, "maloai", "mamay");
        }

        public void UpdateCauHinhMaMayDinhMucTT15(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmmay SET dinhmuc = $2 WHERE mamay = $1", dt, "mamay", "dinhmuc");
        }

        public void UpdateCauHinhMaMayNV(DataTable dt)
        {
            // The same upsert keyed on staff member and kind; it needs a unique index on manv and
            // maloaicls together.
            DataProvider.ExecuteEachRow("INSERT INTO maymanv (manv, maloaicls, mamay) VALUES ($1, $2, $3) ON CONFLICT (manv, maloaicls) DO UPDATE SET mamay = $3",
                dt, "manv", "maloaicls", "mamay");
        }

        public void UpdateCauHinhMaMayRoche(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmmay SET mamay_roche = $2 WHERE mamay = $1", dt, "mamay", "mamay_roche");
        }

        public void UpdateMaMay(DataTable dt)
        {
            // Saves the macls and mamay pairs listed by GetCauHinhMaMayXN or GetCauHinhMaMayHA_CN.
            DataProvider.ExecuteEachRow("UPDATE dmcls SET mamay = $2 WHERE macls = $1", dt, "macls", "mamay");
        }

        #endregion
    }
}
