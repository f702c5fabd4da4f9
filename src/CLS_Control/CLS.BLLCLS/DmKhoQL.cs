/*
 * Inserts DmKhoQL entity records through a DmKhoQLAdapter. The caller assigns the record through
 * Khoql, and Add then passes that held record to the adapter's Insert. The entity type is always
 * written with its full name because this class has the same short name.
 */
using System;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;

namespace BLLCLS
{
    public class DmKhoQL : IController
    {
        private DmKhoQLAdapter objDmKhoQLAdapter = new DmKhoQLAdapter();
        /// <summary>
        /// The full name is needed because inside this class the bare name DmKhoQL refers to the
        /// class itself, not to the entity type.
        /// </summary>
        private DALCLS.Entity.DmKhoQL objDmKhoQL = new DALCLS.Entity.DmKhoQL();
        #region IController Members

        /// <summary>
        /// Inserts whatever record Khoql last held. Calling Add twice without setting a new record
        /// passes the same object twice.
        /// </summary>
        public void Add()
        {
            objDmKhoQLAdapter.Insert(objDmKhoQL);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public global::System.Data.DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        public DALCLS.Entity.DmKhoQL Khoql
        {
            set { objDmKhoQL = value; }
            get { return objDmKhoQL; }
        }
    }
}
