/*
 * Returns the DataTable from CongViecAdapter.GetData. The adapter field is protected, so a derived
 * class can use the same instance.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class CongViec : IController
    {
        protected CongViecAdapter objCongViecAdapter = new CongViecAdapter();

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

        /// <summary>
        /// No filtering or caching: each call goes to the adapter again.
        /// </summary>
        public DataTable GetData()
        {
            return objCongViecAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
