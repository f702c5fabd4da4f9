/*
 * Serves the DataTable from DanTocAdapter.GetData through the IController GetData method, using
 * one protected adapter per instance.
 */
using System;

using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class DanToc : IController
    {
        protected DanTocAdapter objDanTocAdapter = new DanTocAdapter();

        #region IController Members

        /// <summary>
        /// Each call goes to the adapter again; the table is not cached here.
        /// </summary>
        public DataTable GetData()
        {
            return objDanTocAdapter.GetData();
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

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }

}
