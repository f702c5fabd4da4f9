/*
 * Passes tenmay-keyed calls through to CauHinhLoaiXNAdapter, with one adapter per instance. No
 * entity record is held, so every working method takes tenmay as input, and Update also takes a
 * DataTable. String reads and a table read are offered separately.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhLoaiXN
    /// </summary>
    public class CauHinhLoaiXN : IController
    {
        CauHinhLoaiXNAdapter objCauHinhLoaiXNAdapter = new CauHinhLoaiXNAdapter();

        public void CreateTable()
        {
            objCauHinhLoaiXNAdapter.CreateTable();
        }
        /// <summary>
        /// GetDienGiai and GetCauHinhLoaiXN each return a single string for a tenmay, while
        /// GetCauHinh returns the matching rows as a table.
        /// </summary>
        public string GetDienGiai(string tenmay)
        {
            return objCauHinhLoaiXNAdapter.GetDienGiai(tenmay);
        }

        public DataTable GetCauHinh(string tenmay)
        {
            return objCauHinhLoaiXNAdapter.GetCauHinh(tenmay);
        }

        /// <summary>
        /// The DataTable goes to the adapter as is, and the adapter decides which rows are written.
        /// </summary>
        public void Update(string tenmay, DataTable dt)
        {
            objCauHinhLoaiXNAdapter.Update(tenmay, dt);
        }

        /// <summary>
        /// DeleteAll works on tenmay alone, so it covers every row the adapter holds under that
        /// key.
        /// </summary>
        public void DeleteAll(string tenmay)
        {
            objCauHinhLoaiXNAdapter.DeleteAll(tenmay);
        }

        public string GetCauHinhLoaiXN(string tenmay)
        {
            return objCauHinhLoaiXNAdapter.GetCauHinhLoaiXN(tenmay);
        }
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
    }
}
