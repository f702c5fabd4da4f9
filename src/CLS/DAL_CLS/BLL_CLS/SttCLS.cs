using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Both Add overloads and the LayMau methods operate on the entity held in objPsSttCLS. Set
    /// pssttcls before calling them.
    /// </summary>
    public class SttCLS : IController
    {
        #region IController Members
        protected PsSttCLSAdpter objPsSttCLSAdpter = new PsSttCLSAdpter();
        protected DALCLS.Entity.PsSttCLS objPsSttCLS = new DALCLS.Entity.PsSttCLS();
        public void Add()
        {
            objPsSttCLSAdpter.Insert(objPsSttCLS);
        }
        /// <summary>
        /// nhan so thu tu lay mau
        /// </summary>
        /// <param name="bschidinh">Bac si chi dinh neu chi dinh se xoa trong the lay mau chi dinh cu</param>
        /// <param name="dtDichVu">Dich vu bác sĩ chi định</param>
        /// <returns></returns>
        public decimal Add(string bschidinh,DataTable dtDichVu,DateTime giolaymau,string manvLayMau)
        {
           // The decimal result comes straight from the adapter's Insert. The parameterless Add
           // discards nothing because it calls a different adapter overload.
           return objPsSttCLSAdpter.Insert(objPsSttCLS,bschidinh,dtDichVu,giolaymau,manvLayMau);
        }
        /// <summary>
        /// lay so thu tu lay mau
        /// </summary>
        /// <param name="giolaymau"></param>
        /// <param name="ngaykcb"></param>
        /// <param name="manvLayMau"></param>
        public void LayMau(string bschidinh, DataTable dtDichVu, DateTime giolaymau, DateTime ngaykcb,string manvLayMau)
        {
            // Forwards to the adapter's UpdateLayMau2. dtDichVu is passed as the same DataTable
            // reference the caller holds.
            objPsSttCLSAdpter.UpdateLayMau2(objPsSttCLS, bschidinh, dtDichVu, giolaymau, ngaykcb, manvLayMau);
        }
        public void BoLayMau(string bschidinh, DataTable dtDichVu, string taikhoan, string tenmay, string hotenbn, DateTime ngaykcb)
        {
            // taikhoan, tenmay and hotenbn are three adjacent strings. The compiler does not catch
            // them being reordered.
            objPsSttCLSAdpter.UpdateBoLayMau(objPsSttCLS, bschidinh, dtDichVu, taikhoan, tenmay, hotenbn,ngaykcb);
        }
        //funtion dong bo so thu tu
        public void DongBoSTT(DateTime ngaydk, string thangkt, string namkt)
        {
            objPsSttCLSAdpter.DongBoSTT(ngaydk, thangkt, namkt);
        }
        /// <summary>
        /// lay STT
        /// </summary>
        /// <param name="mabn"></param>
        /// <param name="makb"></param>
        /// <param name="maphong"></param>
        /// <returns></returns>
        public decimal GetSTT(string mabn,string makb,string maphong,string kho, DateTime ngaydk)
        {
            return objPsSttCLSAdpter.GetSTT(mabn,makb,maphong,kho,ngaydk);
        }
        /// <summary>
        /// get ngay bat dau chi dinh
        /// </summary>
        /// <param name="mabn"></param>
        /// <param name="makb"></param>
        /// <param name="maphong"></param>
        /// <param name="stt"></param>
        /// <returns></returns>
        public DateTime GetNgayDK(string mabn, string makb, string maphong, string kho, decimal stt)
        {
            // Takes the same key arguments as GetSTT, with stt in place of ngaydk. The result is
            // the adapter's DateTime.
            return objPsSttCLSAdpter.GetNgayDK(mabn, makb, maphong,kho, stt);
        }
        #endregion
        /// <summary>
        /// get value SttCLS
        /// </summary>
        public PsSttCLS pssttcls
        {
            set { objPsSttCLS = value; }
            get { return objPsSttCLS; }
        }
       
        #region IController Members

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
    }
}
