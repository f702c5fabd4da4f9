/*
 * Reads PPVC data. GetData forwards to a PPVCAdapter created with each instance and returns its
 * DataTable unchanged. The class holds no entity record and takes no filter.
 */
using System;
using DALCLS;
using DALCLS.DataAdapter;
namespace BLLCLS
{
    public class PPVC:IController
    {
        /// <summary>
        /// This field is protected so derived classes reach the same adapter, and one adapter is
        /// created per instance.
        /// </summary>
        protected PPVCAdapter objPPVCAdapter = new PPVCAdapter();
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
            return objPPVCAdapter.GetData();
        }

        public global::System.Data.DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
