/*
 * Controller that keeps a DALCLS.Entity.QuiDoiMau in a protected field and passes it to
 * QuiDoiMauAdapter for Add, Remove and Update. Callers set it through the quidoimau property
 * first; otherwise the default instance from the field initializer is sent. The Remove and Update
 * overloads with taikhoan and tenmay send the same entity plus those two strings. GetData,
 * GetDataBy, GetMahh, GetDungLuong and Exists forward their arguments without touching the entity.
 */
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;
namespace BLLCLS
{
    public class QuiDoiMau : IController
    { 
        protected QuiDoiMauAdapter objQuiDoiMauAdapter = new QuiDoiMauAdapter();
        protected DALCLS.Entity.QuiDoiMau objQuiDoiMau = new DALCLS.Entity.QuiDoiMau();
        public DataTable GetData()
        {
            return objQuiDoiMauAdapter.GetData();
        }
        /// <summary>
        /// lay ma hang hoa
        /// </summary>
        /// <returns></returns>
        public string GetMahh()
        {
            return objQuiDoiMauAdapter.GetMahh();
        }
        public DataTable GetDataBy(object filter)
        {
            // filter is an untyped object passed straight through; the adapter alone decides what
            // types it accepts.
            return objQuiDoiMauAdapter.GetDataBy(filter);
        }
        public void Add()
        {
            objQuiDoiMauAdapter.Insert(objQuiDoiMau);
        }
        public void Remove()
        {
            objQuiDoiMauAdapter.Delete(objQuiDoiMau);
        }
        /// <summary>
        /// xoa (lich su thao tac)
        /// </summary>
        /// <param name="taikhoan"></param>
        /// <param name="tenmay"></param>
        public void Remove(string taikhoan,string tenmay)
        {
            // Same stored entity as the parameterless Remove, plus taikhoan and tenmay for the
            // adapter.
            objQuiDoiMauAdapter.Delete(objQuiDoiMau,taikhoan,tenmay);
        }
        public void Update()
        {
            objQuiDoiMauAdapter.Update(objQuiDoiMau);
        }
        /// <summary>
        /// thay doi taikhoan(lich su thao tac)
        /// </summary>
        /// <param name="taikhoan"></param>
        /// <param name="tenmay"></param>
        public void Update(string taikhoan, string tenmay)
        {
            objQuiDoiMauAdapter.Update(objQuiDoiMau,taikhoan,tenmay);
        }
        public decimal GetDungLuong(string mahh)
        {
            return objQuiDoiMauAdapter.GetDungLuong(mahh);
        }
        public bool Exists(string mahh)
        {
            return objQuiDoiMauAdapter.Exists(mahh);
        }
        public DALCLS.Entity.QuiDoiMau quidoimau
        {
            // Replaces the entity that the next Add, Remove or Update sends to the adapter.
            set { objQuiDoiMau = value; }
            get { return objQuiDoiMau; }
        }
    }
}
