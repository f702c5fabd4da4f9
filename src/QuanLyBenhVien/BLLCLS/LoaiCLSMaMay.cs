/*
 * Keeps a DALCLS.Entity.LoaiCLSMaMay in LoaiclsMamay and sends it to a LoaiCLSMaMayAdapter for
 * Add, Update and Remove. GetData returns the adapter's table.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class LoaiCLSMaMay : IController
    {
        private DALCLS.DataAdapter.LoaiCLSMaMayAdapter objLoaiCLSMaMayAdapter = new DALCLS.DataAdapter.LoaiCLSMaMayAdapter();
        private DALCLS.Entity.LoaiCLSMaMay objLoaiCLSMaMay = new DALCLS.Entity.LoaiCLSMaMay();

        #region IController Members

        /// <summary>
        /// Sends the held entity; unless LoaiclsMamay has been set, a default-constructed entity is
        /// inserted.
        /// </summary>
        public void Add()
        {
            objLoaiCLSMaMayAdapter.Insert(objLoaiCLSMaMay);
        }

        public DataTable GetData()
        {
            return objLoaiCLSMaMayAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            objLoaiCLSMaMayAdapter.Delete(objLoaiCLSMaMay);
        }

        public void Update()
        {
            objLoaiCLSMaMayAdapter.Update(objLoaiCLSMaMay);
        }

        #endregion

        /// <summary>
        /// Set swaps the reference that the next Add, Update or Remove sends.
        /// </summary>
        public DALCLS.Entity.LoaiCLSMaMay LoaiclsMamay
        {
            get { return objLoaiCLSMaMay; }
            set { objLoaiCLSMaMay = value; }
        }
    }
}
