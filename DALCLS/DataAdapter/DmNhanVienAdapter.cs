/*
 * Reads and writes rows of dmnhanvien and cauhinhkhoakham, and sets the pttt flag in dmcls. Each
 * method issues one statement through DataProvider, with its inputs bound as positional $n
 * parameters. Most list queries start from the NhanVien select, so the tables they return share
 * its columns and differ only in the WHERE and ORDER BY appended to it. Single-column readers go
 * through GetCot, which returns the scalar as a string. The class holds only constants, so its
 * methods can be called in any order.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmNhanVienAdapter
    {
        /// <summary>
        /// Callers append a clause that begins with a space, such as " WHERE manv = $1". In
        /// PostgreSQL, || with a NULL operand gives NULL, so hoten is NULL when holot or ten is
        /// NULL.
        /// </summary>
        private const string NhanVien = "SELECT manv, holot, ten, holot || ' ' || ten AS hoten, taikhoan, loainv, macchn, madv, duockham, mamay FROM dmnhanvien";
        /// <summary>
        /// The key of one cauhinhkhoakham row is manv plus the from and to hour and minute. The
        /// placeholders follow the order in which DeleteCauHinhKhoaKham passes its five arguments.
        /// </summary>
        private const string KhoaKham = " WHERE manv = $1 AND tugio = $2 AND tuphut = $3 AND dengio = $4 AND denphut = $5";

        // The column of the staff member manv; column is one of this adapter's own names.
        private string GetCot(string column, string manv)
        {
            // column goes into the SQL text rather than being bound, so it must be a column name
            // or expression; the callers here pass fixed strings such as holot || ' ' || ten.
            // Convert.ToString turns a null or DBNull result into an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT " + column + " FROM dmnhanvien WHERE manv = $1", manv));
        }

        // Whether the account is locked; message then says why.
        public Boolean CheckLock(string manv, out string message)
        {
            DataRow row = DataProvider.GetRow("SELECT khoa, lydokhoa FROM dmnhanvien WHERE manv = $1", manv);
            // A missing row counts as not locked. When a row exists, khoa must hold a boolean,
            // because a DBNull there throws InvalidCastException on the cast.
            bool khoa = row != null && (bool)row["khoa"];
            // The out parameter is assigned on every path: lydokhoa when locked, an empty string
            // otherwise.
            message = khoa ? Convert.ToString(row["lydokhoa"]) : "";
            return khoa;
        }

        public Boolean CheckPassWord(string manv, string password)
        {
            // EXISTS yields true or false and never NULL, so the unboxing cast holds even for an
            // unknown manv. matkhau is compared with password exactly as passed.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dmnhanvien WHERE manv = $1 AND matkhau = $2)", manv, password);
        }

        public void DeleteCauHinhKhoaKham(string manv, int tugio, int tuphut, int dengio, int denphut)
        {
            // Only the row whose five key values all match is deleted; a row that differs in a
            // single minute stays.
            DataProvider.ExecuteNonQuery("DELETE FROM cauhinhkhoakham" + KhoaKham, manv, tugio, tuphut, dengio, denphut);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(NhanVien + " ORDER BY manv");
        }

        public DataTable GetData(string duockham)
        {
            return DataProvider.GetTable(NhanVien + " WHERE duockham = $1 ORDER BY manv", duockham);
        }

        public DataTable GetData(string nameColumn, string value)
        {
            // nameColumn is passed through DataProvider.QuoteName before it enters the SQL text,
            // while value is bound as $1.
            return DataProvider.GetTable(NhanVien + " WHERE " + DataProvider.QuoteName(nameColumn) + " = $1 ORDER BY manv", value);
        }

        public DataTable GetDataBy(object filter)
        {
            // filter is turned into text with ToString, so a null filter throws
            // NullReferenceException before any query runs.
            return DataProvider.GetTable(NhanVien + " WHERE manv = $1", filter.ToString());
        }

        public DataRow GetDataBy(string nameColumn, string value)
        {
            // Uses the same filter as GetData(nameColumn, value) but returns a single row, with
            // ORDER BY manv putting the lowest manv first.
            return DataProvider.GetRow(NhanVien + " WHERE " + DataProvider.QuoteName(nameColumn) + " = $1 ORDER BY manv", value);
        }

        public DataTable GetDataNotAdmin()
        {
            // Rows where admin is NULL are dropped too, since NOT NULL is NULL and fails the
            // WHERE.
            return DataProvider.GetTable(NhanVien + " WHERE NOT admin ORDER BY manv");
        }

        public string GetHoTen(string manv)
        {
            // The result is holot and ten joined by one space, and an empty string when either of
            // them is NULL.
            return GetCot("holot || ' ' || ten", manv);
        }

        public string GetHolot(string manv)
        {
            return GetCot("holot", manv);
        }

        public string GetLoaiNhanVien(string manv)
        {
            return GetCot("loainv", manv);
        }

        public string GetMaCCHN(string manv)
        {
            return GetCot("macchn", manv);
        }

        public string GetMaNV(string taikhoan)
        {
            // Matches on taikhoan rather than manv, turning a taikhoan value back into its manv; a
            // null result comes back as an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT manv FROM dmnhanvien WHERE taikhoan = $1", taikhoan));
        }

        public DataTable GetNhanVien()
        {
            // Returns only manv and hoten, sorted by ten and then holot instead of by manv.
            return DataProvider.GetTable("SELECT manv, holot || ' ' || ten AS hoten FROM dmnhanvien ORDER BY ten, holot");
        }

        public DataTable GetNhanVien(string duockham, string madv)
        {
            return DataProvider.GetTable(NhanVien + " WHERE duockham = $1 AND madv = $2 ORDER BY manv", duockham, madv);
        }

        public DataRow GetNhanVien(string manv)
        {
            return DataProvider.GetRow(NhanVien + " WHERE manv = $1", manv);
        }

        // The staff who perform imaging or laboratory examinations.
        public DataTable GetNhanVien2()
        {
            return DataProvider.GetTable(NhanVien + " WHERE thuchienha OR thuchienxn ORDER BY manv");
        }

        public DataTable GetNhanVienCamThucHien()
        {
            return DataProvider.GetTable(NhanVien + " WHERE camthuchien ORDER BY manv");
        }

        public DataTable GetNhanVienCauHinhKhoa()
        {
            return DataProvider.GetTable("SELECT k.manv, n.holot || ' ' || n.ten AS hoten, k.tugio, k.tuphut, k.dengio, k.denphut FROM cauhinhkhoakham k"
                + " JOIN dmnhanvien n ON n.manv = k.manv ORDER BY k.manv, k.tugio, k.tuphut");
        }

        public DataTable GetNhanVienDangLamViec()
        {
            // Both flags are negated, so a row is left out when either is true and also when
            // either is NULL.
            return DataProvider.GetTable(NhanVien + " WHERE NOT nghiviec AND NOT khoa ORDER BY manv");
        }

        public DataTable GetNhanVienMaMay()
        {
            return DataProvider.GetTable(NhanVien + " WHERE mamay IS NOT NULL ORDER BY manv");
        }

        public DataTable GetTT_PT()
        {
            return DataProvider.GetTable(NhanVien + " WHERE pttt ORDER BY manv");
        }

        public string GetTaiKhoan(string manv)
        {
            return GetCot("taikhoan", manv);
        }

        public DataTable GetTaiKhoanHA()
        {
            // Rows with a NULL taikhoan are dropped, and the rest are sorted by taikhoan.
            return DataProvider.GetTable(NhanVien + " WHERE thuchienha AND taikhoan IS NOT NULL ORDER BY taikhoan");
        }

        public string GetTen(string manv)
        {
            return GetCot("ten", manv);
        }

        public DataTable GetThucHienXN(string madv)
        {
            return DataProvider.GetTable(NhanVien + " WHERE thuchienxn AND madv = $1 ORDER BY manv", madv);
        }

        public void InsertCauHinhKhoaKham(string manv, int tugio, int tuphut, int dengio, int denphut)
        {
            // Adds the row without first checking for one with the same values.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhkhoakham (manv, tugio, tuphut, dengio, denphut) VALUES ($1, $2, $3, $4, $5)", manv, tugio, tuphut, dengio, denphut);
        }

        public void Update(string manv, string newpass)
        {
            // Binding is by position: manv fills $1 and newpass fills $2, whatever order they
            // appear in within the text.
            DataProvider.ExecuteNonQuery("UPDATE dmnhanvien SET matkhau = $2 WHERE manv = $1", manv, newpass);
        }

        // Writes the pttt flag of each macls in dt: whether the service is a surgery or procedure.
        public void UpdateCLS_PTTT(DataTable dt)
        {
            // The column names follow the placeholders: macls feeds $1 and pttt feeds $2, for each
            // row of dt.
            DataProvider.ExecuteEachRow("UPDATE dmcls SET pttt = $2 WHERE macls = $1", dt, "macls", "pttt");
        }

        // Writes the pttt flag of each manv in dt: whether the staff member performs surgeries and procedures.
        public void UpdateNhanVienPTTT(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmnhanvien SET pttt = $2 WHERE manv = $1", dt, "manv", "pttt");
        }
    }
}
