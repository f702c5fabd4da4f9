/*
 * Offers one query, GetData by makb and ngaykcb, delegated to a KqXetNghiemAdapter. It also holds
 * a DALCLS.Entity.KqXetNghiem reachable through kqxetnghiem.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class KqXetNghiem : IController
    {
        private DALCLS.DataAdapter.KqXetNghiemAdapter objKqXetNghiemAdapter = new DALCLS.DataAdapter.KqXetNghiemAdapter();
        /// <summary>
        /// Created with the object, so it starts as a new entity rather than null.
        /// </summary>
        private DALCLS.Entity.KqXetNghiem objKqXetNghiem = new DALCLS.Entity.KqXetNghiem();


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
        /// Keyed by makb and a date only, with no mabn. Returns the adapter's table unchanged.
        /// </summary>
        public DataTable GetData(string makb, DateTime ngaykcb)
        {
            return objKqXetNghiemAdapter.GetData(makb, ngaykcb);
        }

		public DataTable GetDataBy(object filter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

        #endregion

        /// <summary>
        /// Get returns the held reference and set replaces it.
        /// </summary>
        public DALCLS.Entity.KqXetNghiem kqxetnghiem
        {
            get { return objKqXetNghiem; }
            set { objKqXetNghiem = value; }
        }
    }
}
