/*
 * Business-layer facade that forwards operations keyed by maphong to one PhongCLSAdapter, without
 * holding any entity. Add and Update take maphong with the two flags khoa and tuychon in the same
 * order. Readers return DataTables, an int or a string straight from the adapter, and
 * ClearDanhSach is keyed by mabn, makb and maphong.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PhongCLS : IController
    {
        protected DALCLS.DataAdapter.PhongCLSAdapter objPhongCLSAdapter = new DALCLS.DataAdapter.PhongCLSAdapter();
        public void Add()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// khoa and tuychon are passed by position; both are bool, so swapping them still compiles.
        /// </summary>
        public void Add(string maphong, bool khoa, bool tuychon)
        {
            objPhongCLSAdapter.Add(maphong, khoa, tuychon);
        }
        public void Remove(string maphong)
        {
            objPhongCLSAdapter.Remove(maphong);
        }
        public DataTable GetData()
        {
            return objPhongCLSAdapter.GetData();
        }
        /// <summary>
        /// Returns the adapter's int unchanged; no bounds or default value are applied here.
        /// </summary>
        public int GetSttXetNghiem(string maphong)
        {
            return objPhongCLSAdapter.GetSttXetNghiem(maphong);
        }
        public string GetTenPhong(string maphong)
        {
            return objPhongCLSAdapter.GetTenPhong(maphong);
        }
        public DataTable GetPhongCauHinh()
        {
            return objPhongCLSAdapter.GetPhongCauHinh();
        }
        public DataTable GetDmPhong()
        {
            return objPhongCLSAdapter.GetDmPhong();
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

        /// <summary>
        /// Needs all three keys, mabn, makb and maphong; nothing is checked before the adapter
        /// call.
        /// </summary>
        public void ClearDanhSach(string mabn, string makb, string maphong)
        {
            objPhongCLSAdapter.ClearDanhSach(mabn, makb, maphong);
        }

        /// <summary>
        /// arrMacls is a single string, not a collection, and its expected format is set by the
        /// adapter.
        /// </summary>
        public DataTable GetPhongXN(string arrMacls)
        {
            return objPhongCLSAdapter.GetPhongXN(arrMacls);
        }

        public void Update(string maphong, bool khoa, bool tuychon)
        {
            objPhongCLSAdapter.Update(maphong,khoa,tuychon);
        }
    }
}
