/*
 * Controller for QuayDieuPhoi data that sends every working call to one QuayDieuPhoiAdapter, held
 * in a protected field so subclasses can reach the same adapter. GetQuay returns a decimal quay
 * for a mabn, makb and maphong, and GetHoTen takes a decimal quay, so the result of one can feed
 * the other.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class QuayDieuPhoi : IController
    {
        /// <summary>
        /// Protected, not private, so derived controllers share this adapter instance.
        /// </summary>
        protected QuayDieuPhoiAdapter objQuayDieuPhoiAdapter = new QuayDieuPhoiAdapter();

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }
        public DataTable GetDanhSach(string maphong, DateTime ngaylv)
        {
            // maphong and ngaylv are forwarded as given; no date trimming happens here.
            return objQuayDieuPhoiAdapter.GetDanhSach(maphong, ngaylv);
        }
        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataBy(object filter)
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
        //funtion get data for quay dieu phoi
        public DataTable GetQuayDieuPhoi()
        {
            return objQuayDieuPhoiAdapter.GetQuayDieuPhoi();
        }
        //funtion get so quay
        public decimal GetQuay(string mabn, string makb, string maphong)
        {
            // The decimal comes straight from the adapter for this mabn, makb and maphong.
            return objQuayDieuPhoiAdapter.GetQuay(mabn,makb,maphong);
        }
        //funtion get name person
        public string GetHoTen(decimal quay)
        {
            return objQuayDieuPhoiAdapter.GetHoTen(quay);
        }
        //funtion insert data for work day
        public void InsertQuayDieuPhoi()
        {
            // Takes no input; everything it inserts is decided by the adapter.
            objQuayDieuPhoiAdapter.InsertQuayDieuPhoi();
        }
        //funtion update 
        public void UpdateDieuPhoi(string mabn, string makb, string hoten, decimal stt, string maphong, decimal quay)
        {
            // UpdateDieuPhoi, ResetDieuPhoi and ClearDieuPhoi all key on mabn, makb and maphong.
            // They differ in what else they pass: Update adds hoten, stt and quay, Reset adds
            // quay, and Clear adds nothing.
            objQuayDieuPhoiAdapter.UpdateDieuPhoi(mabn, makb, hoten, stt, maphong, quay);
        }
        //funtion refresh for work day
        public void ResetDieuPhoi(string mabn, string makb, string maphong, decimal quay)
        {
            objQuayDieuPhoiAdapter.ResetDieuPhoi(mabn, makb, maphong, quay);
        }
        //funtion refresh for work day
        public void ClearDieuPhoi(string mabn,string makb,string maphong)
        {
            objQuayDieuPhoiAdapter.ClearDieuPhoi(mabn, makb, maphong);
        }
        #endregion
    }
}
