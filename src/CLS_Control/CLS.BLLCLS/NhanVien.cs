/*
 * Wraps a DmNhanVienAdapter for records keyed by manv. Most methods forward their arguments
 * straight to the adapter and return its DataTable, DataRow, string or bool unchanged. They cover
 * single-field lookups by manv or taikhoan, filtered lists, bulk table updates, a password change
 * and check, a lock check, and time-window entries. The nhanvien property stores a DmNhanVien
 * record that callers can set and read back.
 */
using System;
using DALCLS;
using DALCLS.DataAdapter;
using System.Data;
using DALCLS.Entity;
namespace BLLCLS
{
    public class NhanVien : IController
    {
        /// <summary>
        /// One adapter is created per NhanVien instance. The field is protected so derived classes
        /// share it.
        /// </summary>
        protected DmNhanVienAdapter objDmNhanVienAdapter = new DmNhanVienAdapter();
        protected DmNhanVien objDmNhanVien = new DmNhanVien();
        public NhanVien()
        {

        }
        public DataTable GetTaiKhoanHA()
        {
            return objDmNhanVienAdapter.GetTaiKhoanHA();
        }
        /// <summary>
        /// Returns a single DataRow for manv. The parameterless and two-argument GetNhanVien
        /// overloads return DataTables instead.
        /// </summary>
        public global::System.Data.DataRow GetNhanVien(string manv)
        {
            return objDmNhanVienAdapter.GetNhanVien(manv);
        }
        /// <summary>
        /// GetHoTen, GetMaCCHN, GetHolot, GetTen, GetLoaiNhanVien and GetTaiKhoan each take one
        /// manv and return the adapter's string unchanged, with a separate adapter call for each
        /// field.
        /// </summary>
        public string GetHoTen(string manv)
        {
            return objDmNhanVienAdapter.GetHoTen(manv);
        }
        public string GetMaCCHN(string manv)
        {
            return objDmNhanVienAdapter.GetMaCCHN(manv);
        }
        public string GetHolot(string manv)
        {
            return objDmNhanVienAdapter.GetHolot(manv);
        }
        public string GetTen(string manv)
        {
            return objDmNhanVienAdapter.GetTen(manv);
        }
        /// <summary>
        /// Goes the other way from GetTaiKhoan: it takes a taikhoan and returns a manv string.
        /// </summary>
        public string GetMaNV(string taikhoan)
        {
            return objDmNhanVienAdapter.GetMaNV(taikhoan);
        }
        public string GetLoaiNhanVien(string manv)
        {
            return objDmNhanVienAdapter.GetLoaiNhanVien(manv);
        }
        public string GetTaiKhoan(string manv)
        {
            return objDmNhanVienAdapter.GetTaiKhoan(manv); 
        }
        /// <summary>
        /// Sends the whole table to the adapter in one call, and UpdateCLS_PTTT below does the
        /// same. The rows are not checked here.
        /// </summary>
        public void UpdateNhanVienPTTT(DataTable dt)
        {
            objDmNhanVienAdapter.UpdateNhanVienPTTT(dt);
        }
        public DataTable GetNhanVien()
        {
            return objDmNhanVienAdapter.GetNhanVien();
        }
        public DataTable GetNhanVien2()
        {
            return objDmNhanVienAdapter.GetNhanVien2();
        }
        public void UpdateCLS_PTTT(DataTable dt)
        {
            objDmNhanVienAdapter.UpdateCLS_PTTT(dt);
        }

        public DataTable GetTT_PT()
        {
            return objDmNhanVienAdapter.GetTT_PT(); 
        }

        /// <summary>
        /// Message is taken by ref but passed to the adapter as out, so whatever the caller stored
        /// in message is overwritten. C# requires the adapter to assign it before returning.
        /// </summary>
        public Boolean CheckLock(string manv, ref string message)
        {
            return objDmNhanVienAdapter.CheckLock(manv, out message);
        }

        public DataTable GetNhanVienCamThucHien()
        {
            return objDmNhanVienAdapter.GetNhanVienCamThucHien();
        }
        public DataTable GetNhanVienCauHinhKhoa()
        {
            return objDmNhanVienAdapter.GetNhanVienCauHinhKhoa();
        }
        /// <summary>
        /// The hours and minutes are separate ints and are not range-checked here. For example,
        /// tugio 25 or tuphut 75 reaches the adapter as is.
        /// </summary>
        public void AddCauHinhKhoaKham(string manv, int tugio, int tuphut, int dengio, int denphut)
        {
            objDmNhanVienAdapter.InsertCauHinhKhoaKham(manv,tugio,tuphut,dengio,denphut);
        }
        /// <summary>
        /// Takes the same five values as AddCauHinhKhoaKham and forwards them unchanged to the
        /// adapter's delete.
        /// </summary>
        public void RemoveCauHinhKhoaKham(string manv, int tugio, int tuphut, int dengio, int denphut)
        {
            objDmNhanVienAdapter.DeleteCauHinhKhoaKham(manv,tugio,tuphut,dengio,denphut);
        }
        #region IController Members
        public DmNhanVien nhanvien
        {
            set { objDmNhanVien = value; }
            get { return objDmNhanVien; }
        }
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This overload is outside the IController contract. It forwards manv and the new password
        /// string unchanged, with no hashing or validation here.
        /// </summary>
        public void Update(string manv, string newpass)
        {
            objDmNhanVienAdapter.Update(manv, newpass);
        }

        public DataTable GetData()
        {
           return objDmNhanVienAdapter.GetData();
        }
        public DataTable GetNhanVienDangLamViec()
        {
            return objDmNhanVienAdapter.GetNhanVienDangLamViec();
        }
        public DataTable GetNhanVienMaMay()
        {
            return objDmNhanVienAdapter.GetNhanVienMaMay();
        }
       
        public DataTable GetDataNotAdmin()
        {
            return objDmNhanVienAdapter.GetDataNotAdmin();
        }

        /// <summary>
        /// Duockham is a string filter passed on as is. GetNhanVien(duockham, madv) adds a madv
        /// filter on top of it.
        /// </summary>
        public DataTable GetData(string duockham)
        {
            return objDmNhanVienAdapter.GetData(duockham);
        }
        public DataTable GetThucHienXN(string madv)
        {
            return objDmNhanVienAdapter.GetThucHienXN(madv);
        }
        public DataTable GetDataBy(object filter)
        {
            return objDmNhanVienAdapter.GetDataBy(filter);
        }
        public DataTable GetNhanVien(string duockham, string madv)
        {
            return objDmNhanVienAdapter.GetNhanVien(duockham,madv);
        }
        /// <summary>
        /// Returns the adapter's bool. The password is passed exactly as received, with no hashing
        /// here.
        /// </summary>
        public Boolean CheckPassWord(string manv, string password)
        {
            return objDmNhanVienAdapter.CheckPassWord(manv, password);
        }
        /// <summary>
        /// Shares its name with the IController GetDataBy(object) but returns one DataRow for a
        /// named column and value. GetData(nameColumn, value) below returns a DataTable for the
        /// same pair.
        /// </summary>
        public DataRow GetDataBy(string nameColumn, string value)
        {
            return objDmNhanVienAdapter.GetDataBy(nameColumn, value);
        }
        public DataTable GetData(string nameColumn, string value)
        {
            return objDmNhanVienAdapter.GetData(nameColumn, value);
        }
        #endregion
    }
}
