/*
 * Wraps a MauXNAdapter for every IController member. GetData and GetDataBy return tables, and Add,
 * Remove and Update send the entity held in mauxn. GetDinhNghiaHoaChat is an extra read on the
 * same adapter.
 */
using System.Data;

namespace BLLCLS
{
    public class MauXN : IController
    {
        protected DALCLS.DataAdapter.MauXNAdapter objMauXNAdapter = new DALCLS.DataAdapter.MauXNAdapter();
        protected DALCLS.Entity.MauXN  objMauXN = new DALCLS.Entity.MauXN();

        #region IController Members

        public DataTable GetData()
        {
            return objMauXNAdapter.GetData();
        }

        public DataTable GetDinhNghiaHoaChat()
        {
            return objMauXNAdapter.GetDinhNghiaHoaChat();
        }

        /// <summary>
        /// The filter object is passed on without inspection, so its type and meaning are set by
        /// the adapter.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objMauXNAdapter.GetDataBy(filter);
        }

        public void Add()
        {
            objMauXNAdapter.Insert(objMauXN);
        }

        public void Remove()
        {
            objMauXNAdapter.Delete(objMauXN);
        }

        /// <summary>
        /// All three writes act on the same held entity, so set mauxn to the record to change
        /// before calling.
        /// </summary>
        public void Update()
        {
            objMauXNAdapter.Update(objMauXN);
        }

        public DALCLS.Entity.MauXN mauxn
        {
            get { return objMauXN; }
            set { objMauXN = value; }
        }

        #endregion
    }
}
