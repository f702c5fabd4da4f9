/*
 * Business-layer facade that forwards PhauThuat record operations to one PhauThuatAdapter and
 * keeps no entity or other state of its own. Inserts come in two shapes. The full form takes start
 * and end times, many string fields and a DataTable dtEkip. The short form takes only keys, one
 * date ngayth and the thangkt/namkt period. Update and Remove are keyed by id together with
 * tenmay. The readers GetTaiKhoan, GetPath and GetData are keyed by id alone, and the period
 * report goes through GetSoPhauThuat_ThuThuat.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PhauThuat : IController
    {
        /// <summary>
        /// One adapter instance is created with the controller and reused by every call on it.
        /// </summary>
        protected DALCLS.DataAdapter.PhauThuatAdapter objPhauThuatAdapter = new DALCLS.DataAdapter.PhauThuatAdapter(); 

        public void Add() 
        { 
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// Arguments go to the adapter's Insert in exactly this order. Most parameters are strings,
        /// so swapping two of them still compiles. dtEkip is passed last, alongside the scalar
        /// fields.
        /// </summary>
        public void Add(string mabn, string makb, string maba, string macls, DateTime ngaykcb, string mast, DateTime ngaygiobd, DateTime ngaygiokt, string ketluan, string maicdt, string kqcdoant, string maicds, string kqcdoans, string mappdt, string maloai, string luocdo, string danluu, string bac, DateTime ngayrutchi, DateTime ngaycatchi, string khac, string trinhtu, string manv1, string manv2, string taikhoan, string tenmay, string mahsba, string id, string matb, string matgtv, string tinhhinhpt, string maicd, string kqcdoan, string mappvc, string madv, string thangkt, string namkt, string path, DataTable dtEkip)
        {
            objPhauThuatAdapter.Insert(mabn, makb, maba, macls, ngaykcb, mast, ngaygiobd, ngaygiokt, ketluan, maicdt, kqcdoant, maicds, kqcdoans, mappdt, maloai, luocdo, danluu, bac, ngayrutchi, ngaycatchi, khac, trinhtu, manv1, manv2, taikhoan, tenmay, mahsba, id, matb, matgtv, tinhhinhpt, maicd, kqcdoan, mappvc, madv, thangkt, namkt, path, dtEkip); 
        }

        /// <summary>
        /// Shorter overload: it carries a single ngayth instead of ngaygiobd/ngaygiokt and has no
        /// dtEkip table.
        /// </summary>
        public void Add(string mabn, string makb, string maba, string macls, DateTime ngayth, string maloai, string taikhoan, string tenmay, string id, string madv, string thangkt, string namkt)
        {
            objPhauThuatAdapter.Insert( mabn,  makb,  maba,  macls,  ngayth,  maloai,  taikhoan,  tenmay,  id,  madv,  thangkt,  namkt);
        }

        public void Remove() 
        { 
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// Both id and tenmay are forwarded to the adapter's Delete; which rows the pair selects is
        /// decided there.
        /// </summary>
        public void Remove(string id, string tenmay) 
        {
            objPhauThuatAdapter.Delete(id,tenmay);
        }

        public void Update() 
        { 
            throw new Exception("The method or operation is not implemented."); 
        }


        /// <summary>
        /// Takes a subset of the full Add's fields. macls, ngaykcb, ketluan, mappdt, manv1, manv2,
        /// taikhoan, mahsba, maicd and kqcdoan are not passed to the adapter here.
        /// </summary>
        public void Update(string mabn, string makb, string maba, string mast, DateTime ngaygiobd, DateTime ngaygiokt, string maicdt, string kqcdoant, string maicds, string kqcdoans, string maloai, string luocdo, string danluu, string bac, DateTime ngayrutchi, DateTime ngaycatchi, string khac, string trinhtu, string tenmay, string id, string matb, string matgtv, string tinhhinhpt, string mappvc, string madv, string thangkt, string namkt, string path, DataTable dtEkip)
        {
            objPhauThuatAdapter.Update(mabn, makb, maba, mast, ngaygiobd, ngaygiokt, maicdt, kqcdoant, maicds, kqcdoans, maloai, luocdo, danluu, bac, ngayrutchi, ngaycatchi, khac, trinhtu, tenmay, id, matb, matgtv, tinhhinhpt, mappvc, madv, thangkt, namkt, path, dtEkip);
        }

        public DataTable GetData() 
        { 
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// Returns the adapter's string for the given id unchanged; GetPath below follows the same
        /// pattern.
        /// </summary>
        public string GetTaiKhoan(string id)
        {
            return objPhauThuatAdapter.GetTaiKhoan(id);
        }

		public string GetPath(string id)
		{
			return objPhauThuatAdapter.GetPath(id);
		}

		/// <summary>
		/// Overload keyed by id that returns the adapter's DataTable as is.
		/// </summary>
		public DataTable GetData(string id)
        {
            return objPhauThuatAdapter.GetData(id);
        }

        public DataTable GetDataBy(object filter) 
        { 
          throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// The period arrives twice, as pThangKT/pNamKT strings and as the pNgayBD..pNgayKT date
        /// range. pLoaiSo and pThangQui are forwarded with them unchanged, and how they combine is
        /// decided by the adapter.
        /// </summary>
        public DataTable GetSoPhauThuat_ThuThuat(string pThangKT, string pNamKT, DateTime pNgayBD, DateTime pNgayKT, string pLoaiSo, int pThangQui)
        {
            return objPhauThuatAdapter.GetSoPhauThuat_ThuThuat(pThangKT, pNamKT, pNgayBD, pNgayKT, pLoaiSo, pThangQui);
        }
    }
}
