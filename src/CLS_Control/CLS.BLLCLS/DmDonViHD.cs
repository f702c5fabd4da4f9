/*
 * Offers two working operations through a DonViHopDongAdapter. GetData returns the adapter's
 * table, and UpdatePassword forwards a unit code and a password. No entity record is kept, so each
 * call carries its own arguments.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;
namespace BLLCLS
{
    public class DmDonViHD:IController 
    {
        protected DonViHopDongAdapter objDonViHopDongAdapter = new DonViHopDongAdapter();

        #region IController Members

        public void Add()
        {
            throw new global::System.NotImplementedException();
        }

        public void Remove()
        {
            throw new global::System.NotImplementedException();
        }

        public void Update()
        {
            throw new global::System.NotImplementedException();
        }
        /// <summary>
        /// No hashing, trimming or validation is done here. Both strings go to the adapter exactly
        /// as received, in the order madvhd, password.
        /// </summary>
        public void UpdatePassword(string madvhd,string password)
        {
            objDonViHopDongAdapter.UpdatePassword(madvhd, password);
        }

        public global::System.Data.DataTable GetData()
        {
            return objDonViHopDongAdapter.GetData();
        }

        public global::System.Data.DataTable GetDataBy(object filter)
        {
            throw new global::System.NotImplementedException();
        }

        #endregion
    }
}
