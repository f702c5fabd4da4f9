/*
 * Wraps a BatThuongAdapter for DmBatThuong records. The caller sets the Batthuong property first.
 * Add, Remove and Update then pass that held record to the adapter, and the Remove and Update
 * overloads also pass taikhoan and tenmay with it. The read methods pass their arguments straight
 * through and return the adapter's result unchanged.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;

namespace BLLCLS
{
    public class BatThuong : IController
    {
        private BatThuongAdapter objBatThuongAdapter = new BatThuongAdapter();
        /// <summary>
        /// This is the record that Add, Remove and Update act on. It starts as a freshly
        /// constructed DmBatThuong and is replaced each time Batthuong is set, so each write uses
        /// whatever record was assigned last.
        /// </summary>
        private DmBatThuong objBatThuong = new DmBatThuong();
        public void CreateTable()
        {
            objBatThuongAdapter.CreateTable();
        }
        #region IController Members

        public void Add()
        {
            objBatThuongAdapter.Insert(objBatThuong);
        }

        public void Remove()
        {
            objBatThuongAdapter.Delete(objBatThuong);
        }
        /// <summary>
        /// Uses the held record plus the two extra strings. The plain Remove() calls the adapter's
        /// Delete with the record alone.
        /// </summary>
        public void Remove(string taikhoan, string tenmay)
        {
            objBatThuongAdapter.Delete(objBatThuong, taikhoan, tenmay);
        }
        public void Update()
        {
            objBatThuongAdapter.Update(objBatThuong);
        }
        public void Update(string taikhoan, string tenmay)
        {
            objBatThuongAdapter.Update(objBatThuong, taikhoan, tenmay);
        }

        /// <summary>
        /// Returns the adapter's string unchanged. Value is not checked or converted here.
        /// </summary>
        public string GetMaxBy(object value)
        {
            return objBatThuongAdapter.GetMaxBy(value);
        }
        public global::System.Data.DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Passes the three strings in the order madv, maphong, tenmay. All three are strings, so
        /// swapped arguments at a call site still compile.
        /// </summary>
        public global::System.Data.DataTable GetData(string madv,string maphong,string tenmay)
        {
            return objBatThuongAdapter.GetData(madv, maphong, tenmay); 
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        public DmBatThuong Batthuong
        {
            set { objBatThuong = value; }
            get { return objBatThuong; }
        }
    }
}
