/*
 * Works on the system table of named parameters (tents), each with its value, description, kind
 * and module, and on the LOGO row's picture. The CreateView_ and CreateFuntion_ methods put views
 * over the catalogues into the database. They also create functions that return a table's rows for
 * a range of days. Every such statement uses CREATE OR REPLACE, so each method can be rerun.
 */
using System;
using System.Data;
using System.Globalization;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The system parameters, the hospital logo, and the lookup views and functions (list…) that reports read.
    public class SystemAdapter
    {
        /// <summary>
        /// Binds tents to $1, so the updates put their new value in $2.
        /// </summary>
        private const string ThamSo = " WHERE tents = $1";
        /// <summary>
        /// {0} takes the kind code through string.Format. The text ends on the request's day so
        /// that CreateFunction can append its BETWEEN.
        /// </summary>
        private const string ChiDinh = "SELECT c.* FROM chidinhcls c JOIN dmcls d ON d.macls = c.macls WHERE d.maloai = '{0}' AND CAST(c.ngaykcb AS date)";

        private static void CreateView(string name, string select)
        {
            // name and select go into the SQL as text, not as parameters; the callers here pass
            // only fixed strings.
            DataProvider.ExecuteNonQuery("CREATE OR REPLACE VIEW " + name + " AS " + select);
        }

        // A function name(tungay, denngay) that gives the rows of table whose day lies between the two.
        private static void CreateFunction(string name, string table, string select)
        {
            // $f$ quotes the function body, and select must end in a date expression. list4, for
            // example, becomes ...CAST(ngaykcb AS date) BETWEEN CAST(tungay AS date) AND
            // CAST(denngay AS date), so both end days count and the time of day is dropped. select
            // must also return the columns of table, as RETURNS SETOF table requires.
            DataProvider.ExecuteNonQuery("CREATE OR REPLACE FUNCTION " + name + "(tungay timestamp, denngay timestamp) RETURNS SETOF " + table + " LANGUAGE sql STABLE AS $f$"
                + select + " BETWEEN CAST(tungay AS date) AND CAST(denngay AS date) $f$");
        }

        public bool CheckColumn(string tableName, string columnName)
        {
            return DataProvider.ColumnExists(tableName, columnName);
        }

        public bool CheckThamSo(string tents)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM system" + ThamSo + ")", tents);
        }

        // The haematology results (kind HH).
        public void CreateFuntion_List1()
        {
            // Selects k.* and not the joined columns, so the rows keep the shape of kqxetnghiem.
            CreateFunction("list1", "kqxetnghiem", "SELECT k.* FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls WHERE d.maloai = 'HH' AND CAST(k.ngaykcb AS date)");
        }

        // The ultrasound results (kind SA).
        public void CreateFuntion_List2()
        {
            // Leaves out cancelled (huy) rows.
            CreateFunction("list2", "pskhamha", "SELECT h.* FROM pskhamha h JOIN dmcls d ON d.macls = h.macls WHERE d.maloai = 'SA' AND NOT h.huy AND CAST(h.ngaykcb AS date)");
        }

        // The cytology results.
        public void CreateFuntion_List3()
        {
            CreateFunction("list3", "tebaotucung", "SELECT * FROM tebaotucung WHERE CAST(ngaykcb AS date)");
        }

        // The Cobas orders.
        public void CreateFuntion_List4()
        {
            CreateFunction("list4", "pscobas", "SELECT * FROM pscobas WHERE CAST(ngaykcb AS date)");
        }

        // The imaging results.
        public void CreateFuntion_List5()
        {
            CreateFunction("list5", "pskhamha", "SELECT * FROM pskhamha WHERE NOT huy AND CAST(ngaykcb AS date)");
        }

        // The examinations of the clinics.
        public void CreateFuntion_List6()
        {
            CreateFunction("list6", "khambenh", "SELECT * FROM khambenh WHERE CAST(ngaykham AS date)");
        }

        // The haematology requests.
        public void CreateFuntion_ListOrder1()
        {
            CreateFunction("listorder1", "chidinhcls", string.Format(ChiDinh, "HH"));
        }

        // The ultrasound requests.
        public void CreateFuntion_ListOrder2()
        {
            CreateFunction("listorder2", "chidinhcls", string.Format(ChiDinh, "SA"));
        }

        // The cytology requests.
        public void CreateFuntion_ListOrder3()
        {
            CreateFunction("listorder3", "chidinhcls", string.Format(ChiDinh, "TB"));
        }

        public void CreateView_ListBacSi()
        {
            CreateView("list_bacsi", "SELECT manv, holot || ' ' || ten AS hoten FROM dmnhanvien");
        }

        public void CreateView_ListCLS()
        {
            CreateView("list_cls", "SELECT macls, tencls, maloai FROM dmcls");
        }

        public void CreateView_ListChanDoan()
        {
            CreateView("list_chandoan", "SELECT maicd, tenicd FROM dmicd");
        }

        public void CreateView_ListDoiTuong()
        {
            CreateView("list_doituong", "SELECT madt, tendt FROM dmdoituong");
        }

        public void CreateView_ListKhoa()
        {
            CreateView("list_khoa", "SELECT makhoa, tenkhoa FROM dmkhoa");
        }

        public void CreateView_ListLoaiXN()
        {
            CreateView("list_loaixn", "SELECT maloaixn, tenloaixn FROM loaixn");
        }

        public void CreateView_ListOrder()
        {
            // The inner join drops requests whose macls is not in dmcls. The left join keeps
            // requests whose patient is not in dmbenhnhan, with hoten null.
            CreateView("list_order", "SELECT c.mabn, c.makb, c.macls, d.tencls, c.ngaykcb, c.bschidinh, c.dath, b.hoten FROM chidinhcls c JOIN dmcls d ON d.macls = c.macls"
                + " LEFT JOIN dmbenhnhan b ON b.mabn = c.mabn");
        }

        public void Delete(string tents)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM system" + ThamSo, tents);
        }

        public DateTime GetCurrentDateTime()
        {
            // Reads the database server's clock, not the client's, without time zone.
            return (DateTime)DataProvider.GetScalar("SELECT LOCALTIMESTAMP");
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT tents, giatri, diengiai, loai, module FROM system ORDER BY tents");
        }

        public DataRow GetData(string name)
        {
            // GetData(name, loai) checks this row for null when no parameter has that name.
            return DataProvider.GetRow("SELECT tents, giatri, diengiai, loai, module FROM system" + ThamSo, name);
        }

        // The value of the parameter as its loai says: 1 a number, 2 yes or no, 3 a date, else text; null where there is no such parameter.
        public object GetData(string name, int loai)
        {
            DataRow row = GetData(name);
            if (row == null)
            {
                return null;
            }
            // The kind comes from the argument loai, not from the row's loai column.
            string giatri = row["giatri"].ToString();
            switch (loai)
            {
                case 1:
                    // Uses the invariant culture, so "1.5" gives 1.5 whatever the machine's
                    // culture; text that is not a number throws.
                    return Convert.ToDecimal(giatri, CultureInfo.InvariantCulture);
                case 2:
                    // Only "1", or "true" in any case, gives true; "yes" or "0" gives false.
                    return giatri == "1" || giatri.Equals("true", StringComparison.OrdinalIgnoreCase);
                case 3:
                    // Uses the invariant culture; text that is not a date throws.
                    return DateTime.Parse(giatri, CultureInfo.InvariantCulture);
                default:
                    return giatri;
            }
        }

        public DataTable GetLogo()
        {
            return DataProvider.GetTable("SELECT tents, hinh FROM system WHERE tents = 'LOGO'");
        }

        public byte[] GetLogoToByte()
        {
            // Returns the raw bytes of the LOGO row's hinh column.
            return (byte[])DataProvider.GetScalar("SELECT hinh FROM system WHERE tents = 'LOGO'");
        }

        public string GetSystem(string tents, NpgsqlConnection connNew)
        {
            // Runs on the connection it is given, not the default one.
            return Convert.ToString(DataProvider.GetScalar(connNew, "SELECT giatri FROM system" + ThamSo, tents));
        }

        public void Insert(string tents, string diengiai, string giatri, string loai, string module)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO system (tents, diengiai, giatri, loai, module) VALUES ($1, $2, $3, $4, $5)", tents, diengiai, giatri, loai, module);
        }

        public void UpdateDienGiai(string tents, string diengiai)
        {
            DataProvider.ExecuteNonQuery("UPDATE system SET diengiai = $2" + ThamSo, tents, diengiai);
        }

        public void UpdateGiaTri(string tents, string giatri)
        {
            DataProvider.ExecuteNonQuery("UPDATE system SET giatri = $2" + ThamSo, tents, giatri);
        }

        public void UpdateLoai(string tents, string loai)
        {
            DataProvider.ExecuteNonQuery("UPDATE system SET loai = $2" + ThamSo, tents, loai);
        }

        // Renames the parameter; false where it is not there or the new name is taken.
        public bool UpdateTenThamSo(string tentsCU, string tentsMOI)
        {
            // The NOT EXISTS test sits in the same statement. Renaming onto a name that is taken
            // changes nothing and returns false, and so does renaming a parameter to its own name.
            return DataProvider.ExecuteNonQuery("UPDATE system SET tents = $2" + ThamSo + " AND NOT EXISTS (SELECT 1 FROM system WHERE tents = $2)", tentsCU, tentsMOI) > 0;
        }
    }
}
