/*
 * Routes machine configuration calls to CauHinhMayAdapter, one per instance, without holding an
 * entity record. Each working method carries its own keys: mostly tenmay paired with tenmayw, or
 * madv with maphong and tenmay. The calls are grouped into schema helpers, insert and update
 * overloads, a pair of Cobas setters with a matching check, and single-value reads. Every result
 * is the adapter's value returned unchanged.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhMay
    /// </summary>
    public class CauHinhMay : IController
    {
        CauHinhMayAdapter objCauHinhMayAdapter = new CauHinhMayAdapter();
        
        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Inserts one row from its arguments. tutruc is a bool, and module is passed through as a
        /// string.
        /// </summary>
        public void Add(string madv, string tendv, bool tutruc, string khott, string tenkhott, string tenmay, string tenmayw, string module)
        {
            objCauHinhMayAdapter.Insert(madv, tendv, tutruc, khott, tenkhott, tenmay, tenmayw, module);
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
        /// Both tenmayOld and tenmay are forwarded, and how they are matched against stored rows is
        /// set by the adapter.
        /// </summary>
        public void Update(string madv, string tendv, bool tutruc, string khott, string tenkhott, string tenmay, string tenmayOld, string tenmayw, string module)
        {
            objCauHinhMayAdapter.Update(madv, tendv, tutruc, khott, tenkhott, tenmay, tenmayOld, tenmayw, module);
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Nothing in this class links CheckColumnFolder to AlterSizeColumnFolder, so testing the
        /// bool first is the caller's job.
        /// </summary>
        public void AlterSizeColumnFolder()
        {
            objCauHinhMayAdapter.AlterSizeColumnFolder();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool CheckColumnFolder()
        {
            return objCauHinhMayAdapter.CheckColumnFolder();
        }

        /// <summary>
        /// columnName goes to the adapter unchecked.
        /// </summary>
        public void CreateColumn(string columnName)
        {
            objCauHinhMayAdapter.CreateColumn(columnName);
        }

        /// <summary>
        /// SetUseCobas, SetNotUseCobas and CheckCobas all take the same tenmay and tenmayw pair. No
        /// state is kept here, so every call reaches the adapter.
        /// </summary>
        public void SetUseCobas(string tenmay, string tenmayw)
        {
            objCauHinhMayAdapter.SetUseCobas(tenmay, tenmayw);
        }

        public bool CheckCobas(string tenmay, string tenmayw)
        {
            return objCauHinhMayAdapter.CheckCobas(tenmay, tenmayw);
        }

        public void SetNotUseCobas(string tenmay, string tenmayw)
        {
            objCauHinhMayAdapter.SetNotUseCobas(tenmay, tenmayw);
        }

        /// <summary>
        /// Each of these getters returns one value for the tenmay and tenmayW pair, passed through
        /// the same way as in the setters above.
        /// </summary>
        public bool GetTestCLS(string tenmay, string tenmayW)
        {
            return objCauHinhMayAdapter.GetTestCLS(tenmay, tenmayW);
        }

        public string GetLoaiCapture(string tenmay, string tenmayW)
        {
            return objCauHinhMayAdapter.GetLoaiCapture(tenmay, tenmayW);
        }

        public string GetFolderXQ_KTS(string tenmay, string tenmayW)
        {
            return objCauHinhMayAdapter.GetFolderXQ_KTS(tenmay, tenmayW);
        }

        public string GetFolderImage(string tenmay, string tenmayW)
        {
            return objCauHinhMayAdapter.GetFolderImage(tenmay, tenmayW);
        }

        /// <summary>
        /// GetSinhThiet and the four-argument Update key by madv, maphong and tenmay instead of the
        /// tenmay pair used above. The bool sinhthiet is what Update writes.
        /// </summary>
        public bool GetSinhThiet(string madv, string maphong, string tenmay)
        {
            return objCauHinhMayAdapter.GetSinhThiet(madv, maphong, tenmay);
        }

        public void Update(string madv, string maphong, string tenmay, bool sinhthiet)
        {
            objCauHinhMayAdapter.Update(madv, maphong, tenmay, sinhthiet);
        }

        /// <summary>
        /// Returns a single DataRow rather than a table, so when nothing matches the caller gets
        /// whatever the adapter returns.
        /// </summary>
        public DataRow GetCauHinhMay(string tenmayw, string module)
        {
            return objCauHinhMayAdapter.GetCauHinhMay(tenmayw, module);
        }

        /// <summary>
        /// There are two Exist overloads: one with four keys, and one with only tenmayw and module.
        /// </summary>
        public bool Exist(string tenmay, string tenmayw, string madv, string module)
        {
            return objCauHinhMayAdapter.Exist(tenmay, tenmayw, madv, module);
        }

        public bool Exist(string tenmayw, string module)
        {
            return objCauHinhMayAdapter.Exist(tenmayw, module);
        }
        #endregion
    }
}
