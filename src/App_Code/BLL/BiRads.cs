/*
 * Wraps BiRadsAdapter around one held DALCLS.Entity.BiRads record. The birads property reads or
 * replaces that record, and Add, Remove and Update pass it to the adapter's Insert, Delete and
 * Update. GetData, GetBiRads and CreateTable go straight to the adapter and never touch the held
 * record.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for BiRads
    /// </summary>
    public class BiRads : IController
    {
        /// <summary>
        /// Each controller instance builds its own adapter, and every working method forwards to
        /// it.
        /// </summary>
        BiRadsAdapter objBiRadsAdapter = new BiRadsAdapter();

        /// <summary>
        /// Starts as a new entity, so Add before birads is set passes this record rather than null.
        /// </summary>
        DALCLS.Entity.BiRads objBiRads = new DALCLS.Entity.BiRads();
        
        public void Add()
        {
            objBiRadsAdapter.Insert(objBiRads);
        }

        public void Remove()
        {
            objBiRadsAdapter.Delete(objBiRads);
        }

        /// <summary>
        /// Sends the same held record as Remove, with taikhoan and tenmay handed to the adapter
        /// alongside it.
        /// </summary>
        public void Remove(string taikhoan, string tenmay)
        {
            objBiRadsAdapter.Delete(objBiRads, taikhoan, tenmay);
        }

        public void Update()
        {
            objBiRadsAdapter.Update(objBiRads);
        }

        public void Update(string taikhoan, string tenmay)
        {
            objBiRadsAdapter.Update(objBiRads, taikhoan, tenmay);
        }

        public DataTable GetData()
        {
            return objBiRadsAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetBiRads(string mabr)
        {
            return this.objBiRadsAdapter.GetBiRads(mabr);   
        }

        public void CreateTable()
        {
            this.objBiRadsAdapter.CreateTable();
        }

        public DALCLS.Entity.BiRads birads
        {
            get { return objBiRads; }
            set { this.objBiRads = value; }
        }
    }
}
