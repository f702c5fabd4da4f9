/*
 * Holds a DALCLS.Entity.GoiBenh that callers set through goibenh and insert with Add. Add can be
 * called with no connection or with an Npgsql connection the caller supplies. GetLoaPhat and
 * GetSoPhong each read one decimal for a maphong, and both take that caller connection.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class GoiBenh : IController
    {
        private DALCLS.DataAdapter.GoiBenhAdapter objGoiBenhAdapter = new DALCLS.DataAdapter.GoiBenhAdapter();
        /// <summary>
        /// Starts as a new entity, so Add before goibenh is set inserts a default object.
        /// </summary>
        private DALCLS.Entity.GoiBenh objGoiBenh = new DALCLS.Entity.GoiBenh();

        #region IController Members

        public void Add()
        {
            this.objGoiBenhAdapter.Insert(this.objGoiBenh);

        }

        /// <summary>
        /// conn2 is created outside and handed through; this method neither opens nor closes it.
        /// </summary>
        public void Add(Npgsql.NpgsqlConnection conn2)
        {
            this.objGoiBenhAdapter.Insert(this.objGoiBenh, conn2);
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

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// maphong and conn2 go straight to the adapter, and its decimal comes back unchanged.
        /// </summary>
        public decimal GetLoaPhat(string maphong, Npgsql.NpgsqlConnection conn2)
        {
            return objGoiBenhAdapter.GetLoaPhat(maphong, conn2);
        }

        public decimal GetSoPhong(string maphong, Npgsql.NpgsqlConnection conn2)
        {
            return objGoiBenhAdapter.GetSoPhong(maphong, conn2);
        }

        public DALCLS.Entity.GoiBenh goibenh
        {
            get { return objGoiBenh; }
            set { objGoiBenh = value; }
        }
    }
}
