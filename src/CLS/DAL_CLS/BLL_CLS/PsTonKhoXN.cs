/*
 * Two controllers with the same shape. PsTonKhoXN forwards to PsTonKhoXNAdapter and TonKhoXQ
 * forwards to PsTonKhoXQAdapter, each through one adapter created with the controller. The
 * period-based reads, the Exists checks and the ChuyenThang calls pass thangkt and namkt straight
 * through. How those strings are matched is therefore decided wholly by the adapter. Parameterless
 * calls such as AlterIndex, AlterNotNullHanDung, CreateTriger, AlterSizeColumn and CreateTable
 * read no controller state and act only through their adapter.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class PsTonKhoXN : IController
    {
        /// <summary>
        /// One adapter per PsTonKhoXN instance, shared by every forwarding method of this class.
        /// </summary>
        private PsTonKhoXNAdapter objPsTonKhoXNAdapter = new PsTonKhoXNAdapter();
        private DALCLS.Entity.PsTonKhoXN objPsTonKhoXN = new DALCLS.Entity.PsTonKhoXN();

        public void AlterIndex()
        {
            // No input and no controller state; the whole effect is the adapter's AlterIndex.
            objPsTonKhoXNAdapter.AlterIndex();
        }
         //funtion thay doi not null handung
        public void AlterNotNullHanDung()
        {
            // Like AlterIndex, this needs no earlier call on this controller and passes nothing to
            // the adapter.
            objPsTonKhoXNAdapter.AlterNotNullHanDung();
        }
        //funtions chay trigers
        public void CreateTriger()
        {
            objPsTonKhoXNAdapter.CreateTriger();
        }

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Add(string sohd, string makh, string manv, string thangkt, string namkt)
        {
            // This Add overload carries its own values (sohd, makh, manv, thangkt, namkt) to the
            // adapter's Insert instead of sending an entity.
            objPsTonKhoXNAdapter.Insert(sohd, makh, manv, thangkt, namkt);
        }
        /// <summary>
        /// thay doi kieu dau ky
        /// </summary>
        public void AlterSizeColumn()
        {
            objPsTonKhoXNAdapter.AlterSizeColumn();
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        public void Update(DataTable dt,string thangkt,string namkt, string taikhoan, string tenmay, decimal tongtiencu)
        {
            // tongtiencu is supplied by the caller and is not derived from dt here. The table,
            // period, taikhoan and tenmay go to the adapter in this order.
            objPsTonKhoXNAdapter.Update(dt, thangkt, namkt, taikhoan, tenmay, tongtiencu);
        }
        #region IController Members

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        public DataTable GetDataBy(string thangkt, string namkt)
        {
            // Takes the period as two strings and forwards them in the order thangkt, namkt.
            return objPsTonKhoXNAdapter.GetDataBy(thangkt,namkt);
        }
        public bool Import(DataTable dt, string taikhoan, string tenmay, string thangkt, string namkt)
        {
            // Returns the adapter's bool directly. No exception is caught here, so a failure the
            // adapter throws, rather than reports as false, reaches the caller.
            return objPsTonKhoXNAdapter.Import(dt, taikhoan, tenmay, thangkt, namkt);
        }
        public DataTable GetNhapXuatTon(string thangkt, string namkt)
        {
            return objPsTonKhoXNAdapter.GetNhapXuatTon(thangkt, namkt);
        }
        public DataTable GetData(string thangkt, string namkt)
        {
            return objPsTonKhoXNAdapter.GetData(thangkt,namkt);
        }
        public bool Exists(string thangkt, string namkt)
        {
            // The bool reflects only the adapter's check for this thangkt/namkt pair; nothing is
            // cached between calls.
            return objPsTonKhoXNAdapter.Exists(thangkt, namkt);
        }
        public void ChuyenThangSoSach(string thanght, string namht, string thangkc, string namkc,
                        string taikhoan, string tenmay, string tacvu, string noidung, bool  kieu)
        {
            // Forwards nine arguments in a fixed order: the thanght/namht pair, then
            // thangkc/namkc, then taikhoan, tenmay, tacvu, noidung and kieu. Swapping the two
            // period pairs would still compile because all four are strings, so call sites must
            // keep this order.
            objPsTonKhoXNAdapter.ChuyenThangSoSach(thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }
        public void ChuyenThangThucTe(string thanght, string namht, string thangkc, string namkc,
                            string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            // Same parameter list and order as ChuyenThangSoSach, but routed to the adapter's
            // ChuyenThangThucTe. The two are separate adapter calls, and neither one triggers the
            // other here.
            objPsTonKhoXNAdapter.ChuyenThangThucTe(thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }
        public DataTable GetTonKhoDieuVeTH(string thangkt, string namkt, string arrMaHH)
        {
            // arrMaHH arrives as one string and is not split or parsed here; its format is
            // whatever the adapter expects.
            return objPsTonKhoXNAdapter.GetTonKhoDieuVeTH(thangkt, namkt, arrMaHH);
        }
        public DataTable GetTonKhoDieuVeCT(string thangkt, string namkt)
        {
            return objPsTonKhoXNAdapter.GetTonKhoDieuVeCT(thangkt, namkt);
        }
        /// <summary>
        /// lay ton kho
        /// </summary>
        /// <param name="mahh"></param>
        /// <param name="thangkt"></param>
        /// <param name="namkt"></param>
        /// <returns></returns>
        public decimal GetTonKho(string mahh, string thangkt, string namkt)
        {
            // This decimal overload returns one value for a single mahh, while the two-argument
            // overload below returns a DataTable. Both are direct adapter calls.
            return objPsTonKhoXNAdapter.GetTonKho(mahh, thangkt, namkt);
        }
        /// <summary>
        /// lay danh sách ton kho
        /// </summary>
        /// <param name="thangkt"></param>
        /// <param name="namkt"></param>
        /// <returns></returns>
        public DataTable GetTonKho(string thangkt, string namkt)
        {
            return objPsTonKhoXNAdapter.GetTonKho(thangkt, namkt);
        }
        /// <summary>
        /// ------------kieem tra mahh co trong ton kho hay khong
        /// </summary>
        /// <param name="mahh"></param>
        /// <returns></returns>
        public bool Check(string mahh)
        {
            // Takes only mahh, with no period, and returns the adapter's bool unchanged.
            return objPsTonKhoXNAdapter.Check(mahh);
        }
        /// <summary>
        /// lay don gia xuat nhap
        /// </summary>
        /// <param name="mahh"></param>
        /// <param name="dongia"></param>
        /// <param name="handung"></param>
        /// <param name="solo"></param>
        /// <param name="thangkt"></param>
        /// <param name="namkt"></param>
        /// <returns></returns>
        public decimal GetDonGiaXN(string mahh,decimal dongia,string handung,string solo,string thangkt,string namkt)
        {
            // dongia, handung and solo travel with mahh and the period. The returned decimal comes
            // from the adapter, and dongia is not used in any calculation in this method.
            return objPsTonKhoXNAdapter.GetDonGiaXN(mahh,dongia,handung,solo,thangkt,namkt);
        }
        public DALCLS.Entity.PsTonKhoXN pstonkhoxn
        {
            // Replaces the entity held by this controller; the getter returns whatever was last
            // assigned, initially the field-initializer instance.
            set { objPsTonKhoXN = value; }
            get { return objPsTonKhoXN; }
        }
    }
    //set quan ly ton kho quay du phong
    public class TonKhoXQ : IController
    {
        /// <summary>
        /// Separate adapter type from the PsTonKhoXN one above; the two classes share no fields or
        /// adapter instance.
        /// </summary>
        private PsTonKhoXQAdapter objPsTonKhoXQAdapter = new PsTonKhoXQAdapter();
        private DALCLS.Entity.PsTonKhoXQ objPsTonKhoXQ = new DALCLS.Entity.PsTonKhoXQ();

        #region IController Members
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Add(string sohd, string makh, string thangkt, string namkt,string taikhoan,string tenmay)
        {
            // Insert overload that differs from PsTonKhoXN.Add: it has no manv, and taikhoan and
            // tenmay follow the period.
            objPsTonKhoXQAdapter.Insert(sohd, makh, thangkt, namkt,taikhoan,tenmay);
        }

        //funtion lay danh sach ton kho chi tiet
        public DataTable GetTonKhoDieuVeCT(string thangkt, string namkt)
        {
            return objPsTonKhoXQAdapter.GetTonKhoDieuVeCT(thangkt, namkt);
        }
        //funtion lay danh sach ton kho tong hop
        public DataTable GetTonKhoDieuVeTH(string thangkt, string namkt, string arrMaHH)
        {
            return objPsTonKhoXQAdapter.GetTonKhoDieuVeTH(thangkt, namkt, arrMaHH);
        }
        public void CreateTable()
        {
            // Parameterless; the adapter decides what CreateTable does if the table already
            // exists.
            objPsTonKhoXQAdapter.CreateTable();
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        public bool Exists(string thangkt, string namkt)
        {
            return objPsTonKhoXQAdapter.Exists(thangkt, namkt);
        }
        public void ChuyenThangSoSach(string thanght, string namht, string thangkc, string namkc,
                        string taikhoan, string tenmay, string tacvu, string noidung, bool  kieu)
        {
            // Same signature and argument order as PsTonKhoXN.ChuyenThangSoSach, but the call goes
            // to PsTonKhoXQAdapter.
            objPsTonKhoXQAdapter.ChuyenThangSoSach(thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }
        public void ChuyenThangThucTe(string thanght, string namht, string thangkc, string namkc,
                            string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            // Mirrors ChuyenThangSoSach's argument order; the two period pairs are again all
            // strings and easy to swap unnoticed.
            objPsTonKhoXQAdapter.ChuyenThangThucTe(thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }
        public void Update(DataTable dt)
        {
            // Takes only the DataTable, unlike PsTonKhoXN.Update, which also passes the period,
            // taikhoan, tenmay and tongtiencu.
            objPsTonKhoXQAdapter.Update(dt);
        }
        #region IController Members

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        public DataTable GetData(string thangkt, string namkt)
        {
            return objPsTonKhoXQAdapter.GetData(thangkt, namkt);
        }
        public bool KiemTraSoLuong(string maphim,decimal soluong,string thangkt,string namkt)
        {
            // maphim and soluong are forwarded with the period; the bool verdict is produced by
            // the adapter, not by any comparison here.
            return objPsTonKhoXQAdapter.KiemTraSoLuong(maphim, soluong, thangkt, namkt);
        }
        public decimal GetSoLuong(string maphim, string thangkt, string namkt)
        {
            // Returns the adapter's decimal for maphim in the given period.
            return objPsTonKhoXQAdapter.GetSoLuong(maphim,thangkt,namkt);
        }
        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public DataTable GetNhapXuatTon(string thangkt, string namkt)
        {
            return objPsTonKhoXQAdapter.GetNhapXuatTon(thangkt, namkt);
        }
        //funtion ton kho du phong
       
        public DataTable GetTheKho(string thangkt, string namkt)
        {
            // Period-only read forwarded unchanged.
            return objPsTonKhoXQAdapter.GetTheKho(thangkt, namkt);
        }
        public PsTonKhoXQ tonkhoxq
        {
            set { objPsTonKhoXQ = value; }
            get { return objPsTonKhoXQ; }
        }
    }
}
