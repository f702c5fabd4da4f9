/*
 * Passes DateTime-based lookups to an NgayLVAdapter. GetThangNam returns a string for a ngaylv,
 * GetData(ngaylv, thang) returns a bool, and CheckNgay2Thang returns a bool for one date.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class NgayLV : IController
    {
        /// <summary>
        /// Protected and created with the object, so derived classes share the same adapter.
        /// </summary>
        protected DALCLS.DataAdapter.NgayLVAdapter objNgayLVAdapter = new DALCLS.DataAdapter.NgayLVAdapter();

        public NgayLV()
        {
 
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

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The result is a string whose format is set by the adapter; nothing here splits or parses
        /// it.
        /// </summary>
        public string GetThangNam(DateTime ngaylv)
        {
            return objNgayLVAdapter.GetThangNam(ngaylv);
        }

        /// <summary>
        /// This GetData overload returns a Boolean, not the DataTable of the parameterless GetData.
        /// C# allows this because the parameter lists differ.
        /// </summary>
        public Boolean GetData(DateTime ngaylv, string thang)
        {
            return objNgayLVAdapter.GetData(ngaylv, thang);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Takes a single DateTime and returns the adapter's bool unchanged.
        /// </summary>
        public bool CheckNgay2Thang(DateTime ngay)
        {
            return objNgayLVAdapter.CheckNgay2Thang(ngay);
        }

        #endregion
    }
}
