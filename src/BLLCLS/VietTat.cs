/*
 * Keeps one entity object and hands it to a data adapter: callers set the Viettat property first,
 * then call Add, Remove or Update, which each pass that same held entity to the adapter, while the
 * table queries and CheckExist go straight to the adapter and never touch the held entity.
 */
using System.Data;

namespace BLLCLS
{
    public class VietTat : IController
    {
        private DALCLS.DataAdapter.VietTatAdapter objVietTatAdapter = new DALCLS.DataAdapter.VietTatAdapter();
        /// <summary>
        /// Starts as a default-constructed entity, so calling Add, Remove or Update before Viettat
        /// is set sends that unfilled object to the adapter.
        /// </summary>
        private DALCLS.Entity.VietTat objVietTat = new DALCLS.Entity.VietTat();
        /// <summary>
        /// Gets or sets the viettat.
        /// </summary>
        /// <value>The viettat.</value>
        public DALCLS.Entity.VietTat Viettat
        {
            get { return this.objVietTat; }
            set { this.objVietTat = value; }
        }

        public VietTat()
        {
        }

        #region IController Members

        public void Add()
        {
            objVietTatAdapter.Insert(objVietTat);
        }

        public void Remove()
        {
            objVietTatAdapter.Delete(objVietTat);
        }

        public void Update()
        {
            objVietTatAdapter.Update(objVietTat);
        }

        public DataTable GetData()
        {
            return objVietTatAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            return objVietTatAdapter.GetDataBy(filter);
        }
        #endregion

        public bool CheckExist(string matat, string manv)
        {
            return objVietTatAdapter.CheckExist(matat, manv);
        }
    }
}
