/*
 * Forwards SMS settings calls to CauHinh_CLS_SMSAdapter, held in a private per-instance field.
 * GetCLS_SMS reads a table, and Update writes a DataTable back. CheckSMS tests one macls, and
 * UpdateSMS works by mabn, makb, macls and ngaykcb.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class Cauhinh_CLS_SMS : IController
    {
        private CauHinh_CLS_SMSAdapter objCauHinh_CLS_SMSAdapter = new CauHinh_CLS_SMSAdapter();

        public DataTable GetCLS_SMS()
        {
            return objCauHinh_CLS_SMSAdapter.GetCLS_SMS();
        }

        public bool CheckSMS(string macls)
        {
            return objCauHinh_CLS_SMSAdapter.CheckSMS(macls);
        }
        /// <summary>
        /// Returns the adapter's int unchanged, with no meaning added at this layer.
        /// </summary>
        public int UpdateSMS(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objCauHinh_CLS_SMSAdapter.UpdateSMS(mabn, makb, macls,ngaykcb);
        }
        /// <summary>
        /// The whole DataTable goes to the adapter, with no row filtering here.
        /// </summary>
        public void Update(DataTable dt)
        {
            objCauHinh_CLS_SMSAdapter.Update(dt);
        }
        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
