/*
 * Reads the list through DmLoaiKhoQLAdapter.GetData, and keeps a DALCLS.Entity.DmLoaiKhoQL
 * reachable through loaikho.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class LoaiKho : IController
    {
        /// <summary>
        /// Protected, so subclasses can reach both the adapter and the entity.
        /// </summary>
        protected DALCLS.DataAdapter.DmLoaiKhoQLAdapter objDmLoaiKhoQLAdapter = new DALCLS.DataAdapter.DmLoaiKhoQLAdapter();
        protected DALCLS.Entity.DmLoaiKhoQL objDmLoaiKhoQL = new DALCLS.Entity.DmLoaiKhoQL();

        /// <summary>
        /// Sits outside the IController region but still implements the interface's GetData.
        /// </summary>
        public DataTable GetData()
        {
            return objDmLoaiKhoQLAdapter.GetData();
        }

        /// <summary>
        /// Get returns the held reference and set replaces it.
        /// </summary>
        public DALCLS.Entity.DmLoaiKhoQL loaikho
        {
            get { return objDmLoaiKhoQL; }
            set { objDmLoaiKhoQL = value; }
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


        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
