/*
 * Manages HinhAnhTemp through a HinhAnhTempAdapter. Add() and Remove() act on the entity held in
 * hinhanhtemp, the Add overload builds a row from seven separate values, and Exists checks madv,
 * maphong and tenmay. Set hinhanhtemp before Add() or Remove(), since both send whatever entity is
 * held at that moment.
 */
using DALCLS;
using DALCLS.DataAdapter;
using DALCLS.Entity;
using System;
using System.Data;

namespace BLLCLS
{
    public class HinhAnhTemp : IController
    {
        protected HinhAnhTempAdapter objHinhAnhTempAdapter = new HinhAnhTempAdapter();
        /// <summary>
        /// Protected and created with the object, so it starts as a new entity rather than null.
        /// </summary>
        protected DALCLS.Entity.HinhAnhTemp objHinhAnhTemp = new DALCLS.Entity.HinhAnhTemp();

        #region IController Members

        public void Add()
        {
            objHinhAnhTempAdapter.Insert(objHinhAnhTemp);
        }

        /// <summary>
        /// Does not touch the held entity; the seven values go straight to the adapter.
        /// </summary>
        public void Add(string mabn, string makb, string macls, DateTime ngaykcb, string madv, string maphong, string tenmay)
        {
            objHinhAnhTempAdapter.Insert(mabn, makb, macls, ngaykcb, madv, maphong, tenmay);
        }

        /// <summary>
        /// Passes the whole held entity, so any fields the adapter reads come from the last value
        /// set through hinhanhtemp.
        /// </summary>
        public void Remove()
        {
            objHinhAnhTempAdapter.Delete(objHinhAnhTemp);
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Takes three of the seven values the Add overload takes, in the same relative order:
        /// madv, maphong, tenmay.
        /// </summary>
        public bool Exists(string madv, string maphong, string tenmay)
        {
            return objHinhAnhTempAdapter.Exists(madv, maphong, tenmay);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DALCLS.Entity.HinhAnhTemp hinhanhtemp
        {
            get { return objHinhAnhTemp; }
            set { objHinhAnhTemp = value; }
        }
    }
}
