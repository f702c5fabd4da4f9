/*
 * Reads from a MayTinhAdapter: GetDienGiai by tenmay, GetMayTinh by madv, and KiemTra by both.
 * Each returns the adapter's value unchanged.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class MayTinh : IController
    {
        private DALCLS.DataAdapter.MayTinhAdapter objMayTinhAdapter = new DALCLS.DataAdapter.MayTinhAdapter();

        #region IController Members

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

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public string GetDienGiai(string tenmay)
        {
            return objMayTinhAdapter.GetDienGiai(tenmay);
        }

        /// <summary>
        /// Returns a table for one madv, while GetDienGiai returns a single string for one tenmay.
        /// </summary>
        public DataTable GetMayTinh(string madv)
        {
            return objMayTinhAdapter.GetMayTinh(madv);
        }

        /// <summary>
        /// Returns a decimal rather than a bool, so callers compare it against a number. The
        /// argument order is tenmay then madv, both strings.
        /// </summary>
        public decimal KiemTra(string tenmay, string madv)
        {
            return objMayTinhAdapter.KiemTra(tenmay, madv);
        }
    }
}
