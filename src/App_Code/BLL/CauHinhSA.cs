/*
 * Couples CauHinhSAAdapter with one held DALCLS.Entity.CauHinhSA record exposed as Cauhinhsa. Add,
 * Remove and Update send that record. Their overloads add taikhoan and tenmay, and the Remove
 * overload also adds tacvu and noidung. Reads take an int loai and go straight to the adapter.
 * CreateTable and Comment work on storage and leave the record alone.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhSA
    /// </summary>
    public class CauHinhSA : IController
    {
        CauHinhSAAdapter objCauHinhSAAdapter = new CauHinhSAAdapter();

        DALCLS.Entity.CauHinhSA objCauHinhSA = new DALCLS.Entity.CauHinhSA();
        public void CreateTable()
        {
            objCauHinhSAAdapter.CreateTable();
        }
        /// <summary>
        /// Both column and noidung are handed over as given strings, with no checking here.
        /// </summary>
        public void Comment(string column, string noidung)
        {
            objCauHinhSAAdapter.Comment(column, noidung);
        }

        #region IController Members

        public void Add()
        {
            objCauHinhSAAdapter.Insert(objCauHinhSA);
        }

        public void Remove()
        {
            objCauHinhSAAdapter.Delete(objCauHinhSA);
        }

        /// <summary>
        /// Still sends the held record, and the four strings travel with it to the adapter's
        /// Delete.
        /// </summary>
        public void Remove(string taikhoan, string tenmay, string tacvu, string noidung)
        {
            objCauHinhSAAdapter.Delete(objCauHinhSA, taikhoan, tenmay, tacvu, noidung);
        }

        public void Update()
        {
            objCauHinhSAAdapter.Update(objCauHinhSA);
        }

        public void Update(string taikhoan, String tenmay)
        {
            objCauHinhSAAdapter.Update(objCauHinhSA, taikhoan, tenmay);
        }

        /// <summary>
        /// GetData, GetAll and GetChuaCauHinh all take the same int loai. GetLoai returns an int
        /// for a given macls.
        /// </summary>
        public DataTable GetData(int loai)
        {
            return objCauHinhSAAdapter.GetData(loai);
        }

        public int GetLoai(string macls)
        {
            return objCauHinhSAAdapter.GetLoai(macls);
        }

        public DataTable GetAll(int loai)
        {
            return objCauHinhSAAdapter.GetAll(loai);
        }

        public DataTable GetChuaCauHinh(int loai)
        {
            return objCauHinhSAAdapter.GetChuaCauHinh(loai);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Replacing the record here changes what the next Add, Remove or Update sends.
        /// </summary>
        public DALCLS.Entity.CauHinhSA Cauhinhsa
        {
            get { return objCauHinhSA; }
            set { this.objCauHinhSA = value; }
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
