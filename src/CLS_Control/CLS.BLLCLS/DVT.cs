/*
 * Gives read access to DmDVT data. GetData forwards to a DmDVTAdapter created with each instance
 * and returns its DataTable unchanged. The dvt property stores a DmDVT record that callers can
 * replace and read back.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;

namespace BLLCLS
{
    public class DVT : IController
    {
        /// <summary>
        /// This field is protected, so derived classes use the same adapter instance. One adapter
        /// is created per DVT object.
        /// </summary>
        protected DmDVTAdapter objDmDVTAdapter = new DmDVTAdapter();
        protected DmDVT objDmDVT = new DmDVT();
        #region IController Members

        public global::System.Data.DataTable GetData()
        {
            return objDmDVTAdapter.GetData();
        }

        #endregion
        /// <summary>
        /// Holds whatever record was last assigned. It starts as a freshly constructed DmDVT.
        /// </summary>
        public DmDVT dvt
        {
            set { objDmDVT = value; }
            get { return objDmDVT; }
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
