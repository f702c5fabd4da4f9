/*
 * Reads and updates DmThuoc data over one DmThuocAdapter. GetData has four overloads: none,
 * khochan alone, khochan with a filter, and thangkt, namkt, makho and filter. GetPhim reads by
 * thangkt, namkt and loaiphim. GetCoPhim returns a string for one mahh, and UpdateCoPhim sends a
 * whole table back. The thuoc property stores a DmThuoc record that callers can set and read back.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;
namespace BLLCLS
{
    public class Thuoc : IController
    {
        protected DmThuocAdapter objDmThuocAdapter = new DmThuocAdapter();
        protected DmThuoc objDmThuoc = new DmThuoc();
        #region IController Members
        public DmThuoc thuoc
        {
            set { objDmThuoc = value; }
            get { return objDmThuoc; }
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

        public global::System.Data.DataTable GetData()
        {
            return objDmThuocAdapter.GetData();
        }

        /// <summary>
        /// Returns the adapter's string for one mahh as is. Nothing is cached, so each call reaches
        /// the adapter.
        /// </summary>
        public string GetCoPhim(string mahh)
        {
            return objDmThuocAdapter.GetCoPhim(mahh);
        }

        public DataTable GetCauHinhCoPhim()
        {
            return objDmThuocAdapter.GetCauHinhCoPhim();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Writes the table back in one adapter call. The rows are not checked here, so an empty
        /// table is passed on unchanged.
        /// </summary>
        public void UpdateCoPhim(DataTable dt)
        {
            objDmThuocAdapter.UpdateCoPhim(dt);
        }

        public DataTable GetDataCLSThuoc()
        {
            return objDmThuocAdapter.GetDataCLSThuoc();
        }

        /// <summary>
        /// Thangkt and namkt are strings, so the caller supplies them already formatted. All four
        /// values pass through unchanged.
        /// </summary>
        public DataTable GetData(string thangkt, string namkt, string makho, string filter)
        {
            return objDmThuocAdapter.GetData(thangkt,namkt,makho,filter);
        }

        /// <summary>
        /// GetData(khochan, filter) and GetData(khochan) both take only strings, so the overload
        /// chosen depends only on how many arguments are given.
        /// </summary>
        public DataTable GetData(string khochan, string filter)
        {
            return objDmThuocAdapter.GetData(khochan, filter);
        }
        public DataTable GetData(string khochan)
        {
            return objDmThuocAdapter.GetData(khochan);
        }

        /// <summary>
        /// Like the four-argument GetData, this takes thangkt and namkt as strings. It narrows by
        /// loaiphim instead of makho and a filter.
        /// </summary>
        public DataTable GetPhim(string thangkt, string namkt, string loaiphim)
        {
            return objDmThuocAdapter.GetPhim(thangkt, namkt,loaiphim );
        }
        #endregion
    }
}
