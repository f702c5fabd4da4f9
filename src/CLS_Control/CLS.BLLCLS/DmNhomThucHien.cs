/*
 * Manages DmNhomThucHienHA records through one NhomThucHienHAAdapter. The NhomThucHienHA property
 * holds the record that Add, Remove and Update pass to the adapter. AddChiTiet and RemoveChiTiet
 * instead take a manhom and a macls directly. The lookups resolve a macls to a manhom or a name,
 * read a decimal for a manhom, and run count and BHYT checks. Only the writes use the held record,
 * so detail calls and lookups work whether or not the property was set.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;

namespace BLLCLS
{
    public class DmNhomThucHien:IController 
    {
        private NhomThucHienHAAdapter objNhomThucHienHAAdapter = new NhomThucHienHAAdapter();
        /// <summary>
        /// This record is read by Add, Remove and Update only. It is replaced whenever
        /// NhomThucHienHA is set.
        /// </summary>
        private DmNhomThucHienHA objNhomThucHienHA = new DmNhomThucHienHA();
        #region IController Members
        public DmNhomThucHienHA NhomThucHienHA
        {
            set { objNhomThucHienHA = value; }
            get { return objNhomThucHienHA; }
        }
        public void Add()
        {
            objNhomThucHienHAAdapter.Insert(objNhomThucHienHA);
        }
        /// <summary>
        /// Links a manhom to a macls without touching the held record, so it can be called before
        /// NhomThucHienHA is set or without setting it at all.
        /// </summary>
        public void AddChiTiet(string manhom, string macls)
        {
            objNhomThucHienHAAdapter.InsertChiTiet(manhom, macls);
        }
        public void Remove()
        {
            objNhomThucHienHAAdapter.Delete(objNhomThucHienHA);
        }
        /// <summary>
        /// Removes one manhom–macls pair. The held record is not used.
        /// </summary>
        public void RemoveChiTiet(string manhom, string macls)
        {
            objNhomThucHienHAAdapter.DeleteChiTiet(manhom,macls);
        }
        public void Update()
        {
            objNhomThucHienHAAdapter.Update(objNhomThucHienHA);
        }

        public global::System.Data.DataTable GetData()
        {
            return objNhomThucHienHAAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataCLS() 
        {
            return objNhomThucHienHAAdapter.GetDataCLS();
        }

        /// <summary>
        /// Returns the adapter's string unchanged. What value may hold is decided by the adapter,
        /// not checked here.
        /// </summary>
        public string GetMaxBy(object value)
        {
            return objNhomThucHienHAAdapter.GetMaxBy(value);
        }


        public DataTable GetCauHinhChiTiet()
        {
            return objNhomThucHienHAAdapter.GetCauHinhChiTiet();
        }


        /// <summary>
        /// GetMaNhom and GetTenNhom each take a macls and return the adapter's string as is.
        /// Nothing is cached, so every call reaches the adapter.
        /// </summary>
        public string GetMaNhom(string macls)
        {
            return objNhomThucHienHAAdapter.GetMaNhom(macls);
        }


        public string GetTenNhom(string macls)
        {
            return objNhomThucHienHAAdapter.GetTenNhom(macls);
        }


        /// <summary>
        /// Passes the employee code, macls and working date to the adapter and returns its decimal.
        /// Thangkt and namkt are strings rather than numbers, so callers must supply them already
        /// formatted.
        /// </summary>
        public decimal KiemTraSoLuongToiDa(string manv, string macls, DateTime ngaylv, string thangkt, string namkt)
        {
            return objNhomThucHienHAAdapter.KiemTraSoLuongToiDa(manv, macls, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Forwards mabn, makb, macls and ngaykcb in that order and returns the adapter's bool
        /// unchanged.
        /// </summary>
        public bool CheckBHYT(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objNhomThucHienHAAdapter.CheckBHYT(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Takes a manhom rather than a macls. It can be paired with GetMaNhom to go from a macls
        /// to this value.
        /// </summary>
        public decimal GetToiDa(string manhom)
        {
            return objNhomThucHienHAAdapter.GetToiDa(manhom);
        }

        #endregion
    }
}
