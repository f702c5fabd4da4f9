/*
 * Manages DmMotaBenhly records through a DmMotaBenhlyAdapter in two styles. Some calls take
 * explicit arguments, such as Add(mamt, tenmt, diengiai1), Exists, GetTenMT and Order. Others act
 * on the one record held in motabenhly: Add, Remove, both Update overloads and UpdateXoa. GetMaxBy
 * and GetMaxSTT read values from the adapter. Order passes two (value, stt) pairs under one parent
 * to the adapter in a single call.
 */
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;
using DALCLS.Entity;
namespace BLLCLS
{
    public class MotaBenhly:IController 
    {
        protected DmMotaBenhlyAdapter objDmMotaBenhlyAdapter = new DmMotaBenhlyAdapter();
        protected DmMotaBenhly objDmMotaBenhly = new DmMotaBenhly();
        /// <summary>
        /// Re-creates the held record even though the field initializer already created one. Either
        /// way, a new instance starts with a freshly constructed DmMotaBenhly.
        /// </summary>
        public MotaBenhly()
        {
            objDmMotaBenhly = new DmMotaBenhly();
        }

        public DataTable GetData()
        {
            return objDmMotaBenhlyAdapter.GetData();
        }
        public string GetTenMT(string mamt)
        {
            return objDmMotaBenhlyAdapter.GetTenMT(mamt);
        }
        public DataTable GetData(object value)
        {
            return objDmMotaBenhlyAdapter.GetData(value);
        }
        /// <summary>
        /// Inserts from three separate strings without touching the held record, so it works
        /// whether or not motabenhly was set.
        /// </summary>
        public void Add(string mamt, string tenmt, string diengiai1)
        {
            objDmMotaBenhlyAdapter.Insert(mamt, tenmt,diengiai1);
        }
        public DataTable GetDataBy(object filter)
        {
            return objDmMotaBenhlyAdapter.GetDataBy(filter);
        }
        /// <summary>
        /// Returns the adapter's bool. Checking Exists before Add lets a caller avoid inserting a
        /// duplicate mamt, but nothing here enforces that order.
        /// </summary>
        public bool Exists(string mamt)
        {
            return objDmMotaBenhlyAdapter.Exists(mamt);
        }
        public string GetMaxBy(object value)
        {
            return objDmMotaBenhlyAdapter.GetMaxBy(value);
        }
        public decimal GetMaxSTT(object value)
        {
            return objDmMotaBenhlyAdapter.GetMaxSTT(value);
        }
        /// <summary>
        /// Both pairs go to the adapter unchanged in one call with the given parent. For example,
        /// Order(p, a, 2, b, 1) passes a with stt 2 and b with stt 1.
        /// </summary>
        public void Order(object parent,object value1,decimal stt1,object value2,decimal stt2)
        {
            objDmMotaBenhlyAdapter.Order(parent, value1, stt1, value2, stt2);
        }
        #region IController Members

        public void Add()
        {
            objDmMotaBenhlyAdapter.Insert(objDmMotaBenhly);
        }

        public void Remove()
        {
            objDmMotaBenhlyAdapter.Delete(objDmMotaBenhly);
        }
        /// <summary>
        /// Uses the held record plus taikhoan and tenmay. Unlike Remove, it goes through the
        /// adapter's UpdateXoa rather than Delete.
        /// </summary>
        public void UpdateXoa(string taikhoan, string tenmay)
        {
            objDmMotaBenhlyAdapter.UpdateXoa(objDmMotaBenhly,taikhoan,tenmay);
        }
        public void Update()
        {
            objDmMotaBenhlyAdapter.Update(objDmMotaBenhly);
        }
        /// <summary>
        /// The held record is passed together with taikhoan and tenmay. The parameterless Update
        /// passes the record alone.
        /// </summary>
        public void Update(string taikhoan, string tenmay)
        {
            objDmMotaBenhlyAdapter.Update(objDmMotaBenhly,taikhoan,tenmay);
        }
        #endregion
        public DmMotaBenhly motabenhly
        {
            set { objDmMotaBenhly = value; }
            get { return objDmMotaBenhly; }
        }
    }
}
