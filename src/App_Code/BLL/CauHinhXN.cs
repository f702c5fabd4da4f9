/*
 * Sends test configuration work to CauHinhXNAdapter, with one adapter per instance. Calls carry
 * their own arguments and cover several jobs: schema setup, existence checks by macls or macls37
 * with maloai, inserts under a maloai, and Update overloads. Those overloads take a table with an
 * int tt37, optionally with a second table for ViSinh rows. Results come back from the adapter
 * unchanged.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for CauHinhXN
    /// </summary>
    public class CauHinhXN : IController
    {
        CauHinhXNAdapter objCauHinhXNAdapter = new CauHinhXNAdapter();
        DALCLS.Entity.CauHinhXN objCauHinhXN = new DALCLS.Entity.CauHinhXN();

        public void DeleteFunction()
        {
            this.objCauHinhXNAdapter.DeleteFunction();
        }

        /// <summary>
        /// CheckMaCLS37 gives a bool that callers can test before using macls37-based methods such
        /// as Exists37 and GetChuaCauHinhXN37.
        /// </summary>
        public bool CheckMaCLS37()
        {
            return this.objCauHinhXNAdapter.CheckMaCLS37();
        }
        public void CreateTableViSinh()
        {
            this.objCauHinhXNAdapter.CreateTableViSinh();
        }

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Exists and Exists37 return strings, while ExistsSTT returns a bool for a maloai and
        /// thutu pair.
        /// </summary>
        public string Exists(string macls, string maloai)
        {
            return objCauHinhXNAdapter.Exists(macls,maloai);
        }

        public string Exists37(string macls37, string maloai)
        {
            return objCauHinhXNAdapter.Exists37(macls37, maloai);
        }

        public bool ExistsSTT(string maloai, int thutu)
        {
             return objCauHinhXNAdapter.ExistsSTT(maloai,thutu);
        }

        /// <summary>
        /// InsertCauHinhViSinh takes no arguments, so the adapter alone decides what it inserts.
        /// </summary>
        public void InsertCauHinhViSinh()
        {
            this.objCauHinhXNAdapter.InsertCauHinhViSinh();
        }

        public DataTable GetCauHinhViSinh()
        {
            return this.objCauHinhXNAdapter.GetCauHinhViSinh();
        }

        /// <summary>
        /// Add takes a count, soluong, while AddKhac takes a position, thutu. Both work under one
        /// maloai.
        /// </summary>
        public void Add(string maloai, int soluong)
        {
            objCauHinhXNAdapter.Insert(maloai,soluong);
        }

        public void AddKhac(string maloai, int thutu)
        {
            objCauHinhXNAdapter.AddKhac(maloai, thutu);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update(string maloai)
        {
            objCauHinhXNAdapter.Update(maloai);
        }

        public void Update(DataTable dt, int tt37)
        {
            objCauHinhXNAdapter.Update(dt,tt37);
        }

        /// <summary>
        /// dtViSinh is passed as a separate table next to dt, and tt37 is passed as an int in both
        /// table overloads.
        /// </summary>
        public void Update(DataTable dt, DataTable dtViSinh, int tt37)
        {
            objCauHinhXNAdapter.Update(dt, dtViSinh,tt37);
        }

        /// <summary>
        /// Takes six int counts and passes them to the adapter in this exact order. Because all six
        /// share one type, swapping arguments at a call site compiles but feeds each count to the
        /// wrong slot.
        /// </summary>
        public void CreateTable(int nHH, int nSH, int nNT, int nCM, int nVS, int nND)
        {
            objCauHinhXNAdapter.CreateTable(nHH, nSH, nNT, nCM, nVS, nND);
        }

        public DataTable GetChuaCauHinhXN(string maloai)
        {
            return objCauHinhXNAdapter.GetChuaCauHinhXN(maloai);
        }

        public DataTable GetChuaCauHinhXN37(string maloai)
        {
            return objCauHinhXNAdapter.GetChuaCauHinhXN37(maloai);
        }

        public DataTable GetData()
        {
            return objCauHinhXNAdapter.GetData();
        }

        /// <summary>
        /// filter is an untyped object passed straight through, and the adapter sets its expected
        /// form.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objCauHinhXNAdapter.GetDataBy(filter);
        }


        #endregion
    }
}
