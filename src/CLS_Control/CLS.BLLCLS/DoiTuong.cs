/*
 * Gives read access to DmDoiTuong data through a DmDoiTuongAdapter. GetData returns the adapter's
 * full table, and GetBHYT returns a decimal for one madt. The doituong property stores a
 * DmDoiTuong record that callers can set and read back.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;

namespace BLLCLS
{
    public class DoiTuong : IController
    {
        protected DmDoiTuongAdapter objDmDoiTuongAdapter = new DmDoiTuongAdapter();
        protected DmDoiTuong objDmDoiTuong = new DmDoiTuong();
        #region IController Members

        public global::System.Data.DataTable GetData()
        {
            return objDmDoiTuongAdapter.GetData();
        }

        #endregion
        public DmDoiTuong doituong
        {
            set { objDmDoiTuong = value; }
            get { return objDmDoiTuong; }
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
        /// <summary>
        /// Forwards madt and returns the adapter's decimal as is. No default value is substituted
        /// here for a madt the adapter does not recognise.
        /// </summary>
        public decimal  GetBHYT(string madt)
        {
            return objDmDoiTuongAdapter.GetBHYT(madt);
        }
    }
}
