/*
 * Holds a DALCLS.Entity.DuTruCT behind the dutruct property. Its one working query, GetDataBy with
 * filter, loaidt, thangkt and namkt, goes straight to DALCLS.DataAdapter.DuTruCTAdapter.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class DuTruCT : IController
    {
        private DALCLS.DataAdapter.DuTruCTAdapter objDuTruCTAdapter = new DALCLS.DataAdapter.DuTruCTAdapter();
        private DALCLS.Entity.DuTruCT objDuTruCT = new DALCLS.Entity.DuTruCT();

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
        /// Takes the same four arguments in the same order as DuTru.GetDataBy, and returns the
        /// adapter's table unchanged.
        /// </summary>
        public DataTable GetDataBy(object filter, string loaidt, string thangkt, string namkt)
        {
            return objDuTruCTAdapter.GetDataBy(filter, loaidt, thangkt, namkt);
        }

        /// <summary>
        /// Get hands out the held reference itself, so changes made through it alter this object's
        /// entity.
        /// </summary>
        public DALCLS.Entity.DuTruCT dutruct
        {
            get { return objDuTruCT; }
            set { objDuTruCT = value; }
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
