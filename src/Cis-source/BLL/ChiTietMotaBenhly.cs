/*
 * Wraps one ChiTietMotaBenhLyAdapter and one DmChiTietMotaBenhly entity. Callers fill or replace
 * the entity through chitietmotabenhly, then call Add, Update or Remove, which hand that entity to
 * the adapter's Insert, Update or Delete. GetData, GetMoTaBenhLy and GetMaxBy ignore the entity
 * and return the adapter's result.
 */
using System;

using System.Data;
namespace BLLCLS
{
    public class ChiTietMotaBenhly : IController
    {
         private DALCLS.DataAdapter.ChiTietMotaBenhLyAdapter objChiTietMotaBenhLyAdapter = new DALCLS.DataAdapter.ChiTietMotaBenhLyAdapter();
         /// <summary>
         /// Starts as a newly constructed entity, so Add, Update or Remove called before any
         /// assignment sends that default object.
         /// </summary>
         private DALCLS.Entity.DmChiTietMotaBenhly objDmChiTietMotaBenhly = new DALCLS.Entity.DmChiTietMotaBenhly();

         public DALCLS.Entity.DmChiTietMotaBenhly chitietmotabenhly
         {
             get { return objDmChiTietMotaBenhly; }
             // Replaces the held entity. Later Add, Update and Remove calls use whatever it holds
             // at the time they run.
             set { objDmChiTietMotaBenhly = value; }
         }
       
        public void Add()
        {
             objChiTietMotaBenhLyAdapter.Insert(objDmChiTietMotaBenhly);
        }

        public void CreateTable()
        {
            objChiTietMotaBenhLyAdapter.CreateTable();
        }
        public void Remove()
        {
            objChiTietMotaBenhLyAdapter.Delete(objDmChiTietMotaBenhly);
        }

        public void Update()
        {
            objChiTietMotaBenhLyAdapter.Update(objDmChiTietMotaBenhly);
        }

        public DataTable GetData()
        {
           return objChiTietMotaBenhLyAdapter.GetData();
        }

        public DataTable GetMoTaBenhLy(string madv, string maphong, string tenmay)
        {
            return objChiTietMotaBenhLyAdapter.GetMoTaBenhLy(madv,maphong,tenmay);
        }

        /// <summary>
        /// value is typed object and passed on as is; the decimal comes from the adapter.
        /// </summary>
        public decimal GetMaxBy(object value)
        {
            return objChiTietMotaBenhLyAdapter.GetMaxBy(value);

        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
