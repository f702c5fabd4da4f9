/*
 * Forwards tenmay-keyed calls to CauHinhThucHienXNMayTinhAdapter, which is held in a protected
 * field. Add writes a whole DataTable for one tenmay and passes taikhoan and stNoiDungNhatKy
 * along. GetData reads back by tenmay, and GetNhanVien by tenmay plus maloai.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhThucHienXNTenMay
    /// </summary>
    public class CauHinhThucHienXNTenMay : IController
    {
        
        /// <summary>
        /// Because the field is protected, derived classes share this one adapter per instance.
        /// </summary>
        protected CauHinhThucHienXNMayTinhAdapter objCauHinhThucHienXNMayTinhAdapter = new CauHinhThucHienXNMayTinhAdapter();
        public CauHinhThucHienXNTenMay() { }
        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The table is handed over whole, and the adapter handles row checks and writing.
        /// </summary>
        public void Add(DataTable dt,string tenmay, string taikhoan, string stNoiDungNhatKy)
        {
            objCauHinhThucHienXNMayTinhAdapter.Insert(dt,tenmay, taikhoan, stNoiDungNhatKy);
        }

        public DataTable GetData(string tenmay)
        {
            return objCauHinhThucHienXNMayTinhAdapter.GetData(tenmay);
        }

        public DataTable GetNhanVien(string tenmay, string maloai)
        {
            return objCauHinhThucHienXNMayTinhAdapter.GetNhanVien(tenmay, maloai);
        }
        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }
        public void Update()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
