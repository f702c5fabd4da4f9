/*
 * Business-layer wrapper that passes one held DALCLS.Entity.NhatKy instance to a NhatKyAdapter. A
 * caller fills that instance through the nhatky property, then calls Add, which hands the same
 * object to the adapter's Insert.
 */
using System;
using System.Data;

namespace BLLCLS
{
	public class NhatKy : IController
	{
        protected DALCLS.DataAdapter.NhatKyAdapter objNhatKyAdapter = new DALCLS.DataAdapter.NhatKyAdapter();
        /// <summary>
        /// Starts as a fresh entity, so Add has an object to pass even if the setter never runs.
        /// The setter replaces it as a whole.
        /// </summary>
        protected DALCLS.Entity.NhatKy objNhatKy = new DALCLS.Entity.NhatKy();

        #region IController Members

        public void Add()
        {
            // Inserts whatever the held entity contains at call time, so its fields must be set
            // before this call.
            objNhatKyAdapter.Insert(objNhatKy);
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

		#region Properties

        public DALCLS.Entity.NhatKy nhatky
        {
        	get { return objNhatKy; }
        	set { objNhatKy = value; }
        }

		#endregion

	}
}
