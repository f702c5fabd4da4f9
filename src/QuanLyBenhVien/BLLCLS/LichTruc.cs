/*
 * Binds a DALCLS.DataAdapter.LichTrucAdapter to a loai value and an Npgsql connection given at
 * construction. Add, Remove and Update of the held LichTruc entity are routed through that
 * adapter. CreateTable, the lookups keyed by madv, maphong, tenmay and module, and CheckExists
 * with manv use the same adapter. Set lichtruc before Add, Remove or Update.
 */
using System;
using System.Data;
using Npgsql;

namespace BLLCLS
{
    public class LichTruc : IController
    {
        /// <summary>
        /// Not initialised at the field. The only constructor assigns it, so every instance has an
        /// adapter built from its own loai and conn.
        /// </summary>
        private DALCLS.DataAdapter.LichTrucAdapter objLichTrucAdapter;
        private DALCLS.Entity.LichTruc objLichTruc = new DALCLS.Entity.LichTruc();

        /// <summary>
        /// The connection goes to the adapter and is not kept here; this class never opens or
        /// disposes it.
        /// </summary>
        public LichTruc(int loai, NpgsqlConnection conn)
        {
            objLichTrucAdapter = new DALCLS.DataAdapter.LichTrucAdapter(loai,conn);
        }

        public void CreateTable()
        {
            objLichTrucAdapter.CreateTable();
        }

        #region IController Members

        public void Add()
        {
            objLichTrucAdapter.Insert(objLichTruc);
        }

        public void Remove()
        {
            objLichTrucAdapter.Delete(objLichTruc);
        }

        public void Update()
        {
            objLichTrucAdapter.Update(objLichTruc);
        }

        /// <summary>
        /// Unlike the other writes, this overload takes its own connection connNew and does not use
        /// the held entity.
        /// </summary>
        public void Update(string madv, string maphong, string tenmay, string module, NpgsqlConnection connNew)
        {
            objLichTrucAdapter.Update(madv, maphong, tenmay, module, connNew);
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Returns the adapter's table for the four strings, passed in the same order CheckExists
        /// uses.
        /// </summary>
        public DataTable GetDataBy(string madv, string maphong, string tenmay, string module)
        {
            return objLichTrucAdapter.GetDataBy(madv, maphong, tenmay, module);
        }

        /// <summary>
        /// Adds manv to the four values GetDataBy takes, and returns a bool instead of a table.
        /// </summary>
        public bool CheckExists(string madv, string maphong, string tenmay, string module, string manv)
        {
            return objLichTrucAdapter.CheckExists(madv, maphong, tenmay, module, manv);
        }

        public DALCLS.Entity.LichTruc lichtruc
        {
            get { return objLichTruc; }
            set { objLichTruc = value; }
        }
    }
}
