/*
 * Wraps a SinhThietAdapter. GetData returns the adapter's table. The seven-argument Remove deletes
 * by mabn, makb, macls, manv, tenmay, module and ngaykcb, and GetMaNV reads back a manv string for
 * a mabn, makb, macls and date. No record is held, so each call carries its own keys.
 */
using System;
using DALCLS;
using DALCLS.DataAdapter;
namespace BLLCLS
{
    public class SinhThiet : IController 
    {
        protected SinhThietAdapter objSinhThietAdapter = new SinhThietAdapter();
        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// All seven keys go to the adapter in the order received. Six of them are strings, so
        /// swapped arguments still compile.
        /// </summary>
        public void Remove(string mabn, string makb, string macls, string manv, string tenmay, string module, DateTime ngaykcb)
        {
            objSinhThietAdapter.Delete(mabn, makb, macls, manv, tenmay, module, ngaykcb);
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public global::System.Data.DataTable GetData()
        {
            return objSinhThietAdapter.GetData();
        }

        public global::System.Data.DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Takes four of Remove's keys, leaving out manv, tenmay and module, and returns the
        /// adapter's string as is.
        /// </summary>
        public string GetMaNV(string mabn, string makb, string macls,DateTime ngaykcb)
        {
            return objSinhThietAdapter.GetMaNV(mabn,makb,macls,ngaykcb);
        }
        #endregion
    }
}
