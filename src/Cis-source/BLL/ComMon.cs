/*
 * Returns the DateTime that CommonAdapter.GetCurrentTimeServer gives for a connection the caller
 * supplies. No other method in this class calls the adapter.
 */
using System;
using DALCLS.DataAdapter;
using System.Data;
using Npgsql;

namespace BLLCLS
{
    public class ComMon : IController
    {
        CommonAdapter objCommonAdapter = new CommonAdapter();
    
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

        /// <summary>
        /// connNew is only passed along. This method neither opens nor disposes it, so the caller
        /// keeps ownership of the connection and its state.
        /// </summary>
        public DateTime GetCurrentTimeServer(NpgsqlConnection connNew)
        {
            return objCommonAdapter.GetCurrentTimeServer(connNew);
        }
        #endregion

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
