/*
 * Forwards configuration reads and writes, keyed by an int loai, to a single CauHinhSATimAdapter
 * and adds no logic of its own. CreateTable, CreateData and GetData are separate adapter calls, so
 * callers decide their order. UpdateCauHinh has two overloads, and the longer one also passes
 * taikhoan, tenmay and noidung unchanged.
 */
using System;

using System.Data;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class CauHinhSATim : IController
    {
        /// <summary>
        /// One adapter is created with each controller instance, and every method below shares it.
        /// </summary>
        CauHinhSATimAdapter objCauHinhSATimAdapter = new CauHinhSATimAdapter();
        public void CreateTable()
        {
            objCauHinhSATimAdapter.CreateTable();
        }

        public DataTable GetData(int loai)
        {
            return objCauHinhSATimAdapter.GetData(loai);
        }

        public void CreateData(int loai)
        {
            objCauHinhSATimAdapter.CreateData(loai);
        }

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

        public void UpdateCauHinh(DataTable dt)
        {
            objCauHinhSATimAdapter.UpdateCauHinh(dt);
        }

        /// <summary>
        /// Works like the one-argument overload but also gives the adapter the three strings, in
        /// the order taikhoan, tenmay, noidung.
        /// </summary>
        public void UpdateCauHinh(DataTable dt, string taikhoan, string tenmay, string noidung)
        {
            objCauHinhSATimAdapter.UpdateCauHinh(dt,taikhoan,tenmay,noidung);
           
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
