using System;
using System.Data;

namespace BLLCLS
{
    /// <summary>
    /// Wraps ViSinhAdapter. Records here are identified by three values, with no macls.
    /// </summary>
    public class ViSinh : IController
    {
        private DALCLS.DataAdapter.ViSinhAdapter objViSinhAdapter = new DALCLS.DataAdapter.ViSinhAdapter();
        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Adds the specified dt.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void Add(DataTable dt)
        {
            // The whole DataTable goes to the adapter in one call. Nothing here filters rows or
            // checks for an empty or null table.
            objViSinhAdapter.Insert(dt);
        }

        /// <summary>
        /// Removes this instance.
        /// </summary>
        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Updates the specified dt.
        /// </summary>
        /// <param name="dt">The dt.</param>
        public void Update(DataTable dt)
        {
            // As with Add, the entire table is handed over unchecked.
            objViSinhAdapter.Update(dt);
        }

        /// <summary>
        /// Exists the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public bool Exists(string mabn, string makb, DateTime ngaykcb)
        {
            // Only mabn, makb and ngaykcb are used, unlike TeBaoTuCung's four. GetData below takes
            // the same three values.
            return objViSinhAdapter.Exists(mabn, makb, ngaykcb);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public DataTable GetData(string mabn, string makb, DateTime ngaykcb)
        {
            return objViSinhAdapter.GetData(mabn, makb, ngaykcb);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the data by.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
