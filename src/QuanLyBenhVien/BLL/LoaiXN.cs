/*
 * Wraps a DALCLS.DataAdapter.LoaiXNAdapter for the business layer. The one operation that reaches
 * the adapter is InsertNLS, which takes no arguments.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class LoaiXN : IController
    {
        private DALCLS.DataAdapter.LoaiXNAdapter objLoaiXNAdapter = new DALCLS.DataAdapter.LoaiXNAdapter();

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

        /// <summary>
        /// No values are passed in, so nothing held on this object shapes the insert. There is no
        /// try/catch, so any exception from the adapter reaches the caller as is.
        /// </summary>
        public void InsertNLS()
        {
            objLoaiXNAdapter.InsertNLS();
        }
        #endregion
    }
}
