/*
 * Reads LoaiPT data through a LoaiPTAdapter. GetDataBy hands its filter object to the adapter and
 * returns the resulting DataTable. No entity record is held, only the adapter created with each
 * instance.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;
namespace BLLCLS
{
    public class LoaiPT : IController 
    {
        protected LoaiPTAdapter objLoaiPTAdapter = new LoaiPTAdapter();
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
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The filter arrives as an object and is not type-checked here, so what it may hold is
        /// decided by the adapter.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objLoaiPTAdapter.GetDataBy(filter);
        }

        #endregion
    }
}
