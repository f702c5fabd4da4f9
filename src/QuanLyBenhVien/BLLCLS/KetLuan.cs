/*
 * Runs every IController operation for KetLuan through one KetLuanAdapter. Add, Add2, Remove and
 * Update send the entity held in Ketluan, and the GetData variants return tables from the adapter.
 */
using System.Data;

namespace BLLCLS
{
    public class KetLuan : IController
    {
        private DALCLS.DataAdapter.KetLuanAdapter objKetLuanAdapter = new DALCLS.DataAdapter.KetLuanAdapter();
        private DALCLS.Entity.KetLuan objKetLuan = new DALCLS.Entity.KetLuan();

        #region IController Members
        public void Add()
        {
            objKetLuanAdapter.Insert(objKetLuan);
        }

        /// <summary>
        /// Uses the same source as Add, but returns the adapter's string to the caller.
        /// </summary>
        public string Add2()
        {
           return objKetLuanAdapter.Insert2(objKetLuan);
        }

        public void Remove()
        {
            objKetLuanAdapter.Delete(objKetLuan);
        }

        /// <summary>
        /// Sends the held entity, so set Ketluan to the record to change before calling.
        /// </summary>
        public void Update()
        {
            objKetLuanAdapter.Update(objKetLuan);
        }

        public DataTable GetData()
        {
            return objKetLuanAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            return objKetLuanAdapter.GetDataBy(filter);
        }
        #endregion

        /// <summary>
        /// A typed overload beside GetDataBy(object): a call with two strings binds here, and a
        /// single argument binds to the object version.
        /// </summary>
        public DataTable GetDataBy(string manv, string macls)
        {
            return objKetLuanAdapter.GetDataBy(manv, macls);
        }

        public DALCLS.Entity.KetLuan Ketluan
        {
            get { return objKetLuan; }
            set { objKetLuan = value; }
        }
    }
}
