/*
 * Forwards configuration keyed by the maphong and macls pair to CauHinhPhongCLSAdapter. Rows are
 * added, updated or removed by that pair, with sophut carried on add and update. Reads return
 * tables straight from the adapter, and GetCLSTheoPhongThucHien filters by maphong alone.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhPhongCLS
    /// </summary>
    public class CauHinhPhongCLS : IController
    {
        /// <summary>
        /// The adapter is protected and created per instance, so a derived class reuses it instead
        /// of building another.
        /// </summary>
        protected CauHinhPhongCLSAdapter objCauHinhPhongCLSAdapter = new CauHinhPhongCLSAdapter();
        public CauHinhPhongCLS() { }

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// sophut is a decimal that is stored as given, with no range check at this layer.
        /// </summary>
        public void Add(string maphong, string macls, decimal sophut)
        {
            objCauHinhPhongCLSAdapter.Insert(maphong, macls, sophut);
        }

        public DataTable GetData()
        {
            return objCauHinhPhongCLSAdapter.GetData();
        }

        public DataTable GetDmCLS()
        {
            return objCauHinhPhongCLSAdapter.GetDmCLS();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns a DataTable from the adapter just as GetData does, and no file work happens
        /// here.
        /// </summary>
        public DataTable GetExcelMauPhongCLS()
        {
            return objCauHinhPhongCLSAdapter.GetExcelMauPhongCLS();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Remove(string maphong, string macls)
        {
            objCauHinhPhongCLSAdapter.Delete(maphong, macls);
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        public void Update(string maphong, string macls, decimal sophut)
        {
            objCauHinhPhongCLSAdapter.Update(maphong, macls, sophut);
        }

        public DataTable GetCLSTheoPhongThucHien(string maphong)
        {
            return objCauHinhPhongCLSAdapter.GetCLSTheoPhongThucHien(maphong);
        }

        /// <summary>
        /// Returns a string rather than a bool, so callers must test the adapter's text result
        /// instead of true or false.
        /// </summary>
        public string CheckExist(string maphong, string macls)
        {
            return objCauHinhPhongCLSAdapter.CheckExist(maphong, macls);
        }
        #endregion
    }
}
