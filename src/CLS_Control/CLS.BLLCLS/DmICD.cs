/*
 * Reads and saves DmICD data through one DmICDAdapter. Several parameterless getters return whole
 * tables. GetICDChon and GetICDChon2 read data for one manv, and InsertICDChon stores a table for
 * one manv. No entity record is kept, so each call is independent and returns the adapter's result
 * unchanged.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;

namespace BLLCLS
{
    public class DmICD : IController 
    {
        private DmICDAdapter objDmICDAdapter = new DmICDAdapter();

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

        public global::System.Data.DataTable GetData()
        {
            return objDmICDAdapter.GetData();
        }

        /// <summary>
        /// Like GetICDChon, this takes only manv. The two differ only in which adapter query they
        /// call.
        /// </summary>
        public DataTable GetICDChon2(string manv)
        {
            return objDmICDAdapter.GetICDChon2(manv);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public DataTable GetAllNhomICD()
        {
            return objDmICDAdapter.GetAllNhomICD();
        }

        public DataTable GetICD()
        {
            return objDmICDAdapter.GetICD();
        }

        public DataTable GetChuongICD()
        {
            return objDmICDAdapter.GetChuongICD();
        }

        public DataTable GetICDChon(string manv)
        {
            return objDmICDAdapter.GetICDChon(manv);
        }

        /// <summary>
        /// Hands the whole table and the manv to the adapter in one call. The rows are not
        /// inspected or filtered here, so an empty table is passed on as is.
        /// </summary>
        public void InsertICDChon(DataTable dt, string manv)
        {
            objDmICDAdapter.InsertICDChon(dt,manv);
        }

    }
}
