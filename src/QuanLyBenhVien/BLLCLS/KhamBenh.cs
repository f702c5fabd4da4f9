/*
 * Exposes two date-range queries from a KhamBenhAdapter. Both take tungay and denngay and return
 * the adapter's table unchanged.
 */
using System;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;

namespace BLLCLS
{
    public class KhamBenh:IController
    {
        /// <summary>
        /// Protected, so a derived class can reach the same adapter.
        /// </summary>
        protected KhamBenhAdapter objKhamBenhAdapter = new KhamBenhAdapter();

        public KhamBenh()
        {

        }

        public DataTable GetDanhSachBacSi(DateTime tungay, DateTime denngay)
        {
            return objKhamBenhAdapter.GetDanhSachBacSi(tungay, denngay);
        }

        /// <summary>
        /// stDieuKienSangChieu is passed on untouched; this class adds nothing to it, so its
        /// expected content is set by the adapter.
        /// </summary>
        public DataTable GetDanhSachBacSiKham(DateTime tungay, DateTime denngay, string stDieuKienSangChieu)
        {
            return objKhamBenhAdapter.GetDanhSachBacSiKham(tungay, denngay,stDieuKienSangChieu);
        }


        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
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
