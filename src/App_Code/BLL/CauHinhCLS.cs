/*
 * Forwards configuration calls to CauHinhCLSAdapter, with one adapter per instance. Two styles sit
 * side by side. Add, Remove and Update act on the DALCLS.Entity.CauHinhCLS record held in a field
 * and exposed through cauhinhcls. The other methods take their keys, such as madv, maphong and
 * tenmay, as arguments and never read that record. Results come back from the adapter unchanged,
 * so any empty table, null or exception originates there.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhCLS
    /// </summary>
    public class CauHinhCLS : IController
    {
        CauHinhCLSAdapter objCauHinhCLSAdapter = new CauHinhCLSAdapter();

        /// <summary>
        /// This record is used by the parameterless Add, Remove and Update, which take no other
        /// input, so it must be set through cauhinhcls before those calls.
        /// </summary>
        DALCLS.Entity.CauHinhCLS objCauHinhCLS = new DALCLS.Entity.CauHinhCLS();
        
        public void Add()
        {
            objCauHinhCLSAdapter.Insert(objCauHinhCLS);
        }

        /// <summary>
        /// AddCLSThuoc, UpdateCLSThuoc and DeleteCLSThuoc all key rows by macls and mahh. Only the
        /// update and delete forms also pass taikhoan and tenmay.
        /// </summary>
        public void AddCLSThuoc(string macls, string mahh, decimal soluong)
        {
            objCauHinhCLSAdapter.InsertCLSThuoc(macls, mahh, soluong);
        }

        public void UpdateCLSThuoc(string macls, string mahh, decimal soluong, string taikhoan, string tenmay)
        {
            objCauHinhCLSAdapter.UpdateCLSThuoc(macls, mahh, soluong, taikhoan, tenmay);
        }

        public void DeleteCLSThuoc(string macls, string mahh, string taikhoan, string tenmay)
        {
            objCauHinhCLSAdapter.DeleteCLSThuoc(macls, mahh, taikhoan, tenmay);
        }

        public DataTable GetThuocVTYTCLS()
        {
            return objCauHinhCLSAdapter.GetThuocVTYTCLS();
        }

        public void ReSetDaTH(string tenmay, DateTime ngaylv)
        {
            objCauHinhCLSAdapter.ReSetDaTH(tenmay, ngaylv);
        }

        public void CreateColumn(string columnName)
        {
            objCauHinhCLSAdapter.CreateColumn(columnName);
        }

        /// <summary>
        /// This overload inserts from its arguments alone and ignores the held record. insertList
        /// is passed through exactly as given.
        /// </summary>
        public void Add(string madv, string maphong, string taikhoan, string tenmay, string tenmayw, string folder, string folderXQ_KTS, decimal test_cls, string loaicapture, string insertList)
        {
            objCauHinhCLSAdapter.Insert(madv, maphong, taikhoan, tenmay, tenmayw, folder, folderXQ_KTS, test_cls, loaicapture, insertList);
        }

        /// <summary>
        /// There are two GetLoaiCLS overloads: with tenmay alone it yields a string, and with madv
        /// and maphong added it yields a DataTable.
        /// </summary>
        public string GetLoaiCLS(string tenmay)
        {
            return objCauHinhCLSAdapter.GetLoaiCLS(tenmay);
        }

        public DataTable GetLoaiCLS(string madv, string maphong, string tenmay)
        {
            return objCauHinhCLSAdapter.GetLoaiCLS(madv, maphong, tenmay);
        }

        /// <summary>
        /// This Exists overload takes maloai as a fourth key, and the one below takes only three.
        /// Both return the adapter's bool directly.
        /// </summary>
        public bool Exists(string madv, string maphong, string tenmay, string maloai)
        {
            return objCauHinhCLSAdapter.Exists(madv, maphong, tenmay, maloai);
        }

        public bool Exists(string madv, string maphong, string tenmay)
        {
            return objCauHinhCLSAdapter.Exists(madv, maphong, tenmay);
        }

        public void Remove()
        {
            objCauHinhCLSAdapter.Delete(objCauHinhCLS);
        }

        public void Update()
        {
            objCauHinhCLSAdapter.Update(objCauHinhCLS);
        }

        public DataTable GetData()
        {
            return objCauHinhCLSAdapter.GetData();
        }

        /// <summary>
        /// filter is passed as an untyped object, so its expected form is set by the adapter, not
        /// here.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objCauHinhCLSAdapter.GetDataBy(filter);
        }

        public DataTable GetDataBy(string madv, string maphong, string tenmay)
        {
            return objCauHinhCLSAdapter.GetDataBy(madv, maphong, tenmay);
        }

        /// <summary>
        /// Returns a decimal for the four-key lookup, unlike the string from GetArrayCLS and the
        /// table from GetCLS below.
        /// </summary>
        public decimal GetPACS(string madv, string maphong, string tenmay, string macls)
        {
            return objCauHinhCLSAdapter.GetPACS(madv, maphong, tenmay, macls);
        }

        public string GetArrayCLS(string madv, string maphong, string tenmay)
        {
            return objCauHinhCLSAdapter.GetArrayCLS(madv, maphong, tenmay);
        }

        public DataTable GetCLS(string madv, string maphong, string tenmay)
        {
            return objCauHinhCLSAdapter.GetCLS(madv, maphong, tenmay);
        }

        public DALCLS.Entity.CauHinhCLS cauhinhcls
        {
            get { return objCauHinhCLS; }
            set { this.objCauHinhCLS = value; }
        }
    }
}
