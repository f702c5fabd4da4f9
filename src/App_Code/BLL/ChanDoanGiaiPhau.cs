/*
 * Front for ChanDoanGiaiPhauAdapter, holding one DALCLS.Entity.ChanDoanGiaiPhau record exposed as
 * chandoan. Add, Remove and Update(macdOld) send that record. The per-sample methods take the key
 * set mabn, makb, macls and ngaykcb, and ignore the record. Schema helpers such as CreateTable,
 * CheckTable and the AddColumn calls act on storage alone. No method here validates or transforms
 * its arguments: each hands them to the adapter and returns its result.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Summary description for ChanDoanGiaiPhau
    /// </summary>
    public class ChanDoanGiaiPhau : IController
    {
        ChanDoanGiaiPhauAdapter objChanDoanGiaiPhauAdapter = new ChanDoanGiaiPhauAdapter();

        /// <summary>
        /// This record is what Add, Remove and Update(macdOld) send, so it must be replaced through
        /// chandoan before those calls.
        /// </summary>
        DALCLS.Entity.ChanDoanGiaiPhau objChanDoanGiaiPhau = new DALCLS.Entity.ChanDoanGiaiPhau();
        
        public void AddColumnKetQua()
        {
            objChanDoanGiaiPhauAdapter.AddColumnKetQua();
        }

        public void AddColumnYeuCau()
        {
            objChanDoanGiaiPhauAdapter.AddColumnYeuCau();
        }

        /// <summary>
        /// ReSetDaTH here takes only tenmay, unlike the CauHinhCLS version, which also needs a
        /// date.
        /// </summary>
        public void ReSetDaTH(string tenmay)
        {
            objChanDoanGiaiPhauAdapter.ReSetDaTH(tenmay);
        }

        public void CreateTable()
        {
            objChanDoanGiaiPhauAdapter.CreateTable();
        }
        /// <summary>
        /// CheckTable returns a bool the caller can test before CreateTable, and this class does
        /// not link the two.
        /// </summary>
        public bool CheckTable()
        {
            return objChanDoanGiaiPhauAdapter.CheckTable();
        }
        /// <summary>
        /// Exists tests a macd and ExistsSoLuuTru tests a soluutru, each returning the adapter's
        /// bool.
        /// </summary>
        public bool Exists(string macd)
        {
            return objChanDoanGiaiPhauAdapter.Exists(macd);
        }
        public bool ExistsSoLuuTru(string soluutru)
        {
            return objChanDoanGiaiPhauAdapter.ExistsSoLuuTru(soluutru);
        }
        public void Add()
        {
            objChanDoanGiaiPhauAdapter.Insert(objChanDoanGiaiPhau);
        }

        /// <summary>
        /// Builds the row from sixteen arguments and ignores the held record. manvchidinh appears
        /// in this insert but not in the matching Update below.
        /// </summary>
        public void Add(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string duoclaytu, string dungdichcodinh, DateTime ngaycodinh, bool codinh, string tomtat, string quatrinhdieutri, string nhanxetdaithelaysinhthiet, string ketqualantruoc, string chandoanlamsang, string manvchidinh)
        {
            objChanDoanGiaiPhauAdapter.Insert(mabn, makb, maba, noitru, macls, ngaykcb, duoclaytu, dungdichcodinh, ngaycodinh, codinh, tomtat, quatrinhdieutri, nhanxetdaithelaysinhthiet, ketqualantruoc, chandoanlamsang, manvchidinh);
        }

        /// <summary>
        /// Takes the same fields as the insert in the same order, minus manvchidinh. noitru stays a
        /// decimal and codinh a bool.
        /// </summary>
        public void Update(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string duoclaytu, string dungdichcodinh, DateTime ngaycodinh, bool codinh, string tomtat, string quatrinhdieutri, string nhanxetdaithelaysinhthiet, string ketqualantruoc, string chandoanlamsang)
        {
            objChanDoanGiaiPhauAdapter.Update(mabn,makb,maba,noitru,macls,ngaykcb,duoclaytu,dungdichcodinh,ngaycodinh,codinh,tomtat,quatrinhdieutri,nhanxetdaithelaysinhthiet,ketqualantruoc,chandoanlamsang);
        }

        public void Remove()
        {
            objChanDoanGiaiPhauAdapter.Delete(objChanDoanGiaiPhau);
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sends the held record together with macdOld, which is passed separately from the
        /// record's own fields.
        /// </summary>
        public void Update(string macdOld)
        {
            objChanDoanGiaiPhauAdapter.Update(objChanDoanGiaiPhau,macdOld);
        }

        public DataTable GetData()
        {
            return objChanDoanGiaiPhauAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// GetSinhThiet, GetNhanVienThucHien and the two ExistsSinhThiet checks all share the key
        /// mabn, makb, macls and ngaykcb.
        /// </summary>
        public DataTable GetSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChanDoanGiaiPhauAdapter.GetSinhThiet(mabn, makb, macls, ngaykcb);
        }
        
        public string GetNhanVienThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChanDoanGiaiPhauAdapter.GetNhanVienThucHien(mabn, makb, macls, ngaykcb);
        }

        public bool ExistsSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChanDoanGiaiPhauAdapter.ExistsSinhThiet(mabn, makb, macls, ngaykcb);
        }
        public bool ExistsSinhThiet_KetQua(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChanDoanGiaiPhauAdapter.ExistsSinhThiet_KetQua(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Passes twenty-six arguments in a fixed order. A DateTime here cannot hold null, so
        /// separate bool flags, nullNgayPha and nullNgayTieuBan, travel beside ngaypha and
        /// ngaytieuban. dtEkip carries related rows as a table. The bool result comes straight from
        /// the adapter.
        /// </summary>
        public bool UpdateSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb, string manvphabenhpham, DateTime ngaypha, bool nullNgayPha, decimal somanh,  string phuongphapnhuom, DateTime ngaytieuban, bool nullNgayTieuBan, string manvtieuban, string nhanxetdaithe, string nhanxetvithe, string chandoangiaiphaubenh, string manvtraketqua, string soluutru, string thangkt, string namkt, string ketqua, string yeucau, string tenmay, string madv, string taikhoan, DataTable dtEkip, string mamay)
        {
            return objChanDoanGiaiPhauAdapter.UpdateSinhThiet(mabn, makb, macls, ngaykcb, manvphabenhpham, ngaypha, nullNgayPha, somanh, phuongphapnhuom, ngaytieuban, nullNgayTieuBan,
                manvtieuban, nhanxetdaithe, nhanxetvithe, chandoangiaiphaubenh, manvtraketqua, soluutru, thangkt, namkt, ketqua, yeucau, tenmay, madv, taikhoan, dtEkip, mamay);
        }

        /// <summary>
        /// Besides the sample keys, this also takes hoten, soluutru, tencls and ngaydoc, along with
        /// taikhoan and tenmay, and returns the adapter's bool.
        /// </summary>
        public bool HuyKetQua(string mabn, string makb, string hoten, string soluutru, string macls, string tencls, DateTime ngaykcb, DateTime ngaydoc, string taikhoan, string tenmay)
        {
            return objChanDoanGiaiPhauAdapter.HuyKetQua(mabn, makb, hoten, soluutru, macls, tencls, ngaykcb, ngaydoc, taikhoan, tenmay);
        }

        public void AlterColumn()
        {
            this.objChanDoanGiaiPhauAdapter.AlterColumn();
        }

        /// <summary>
        /// GetThongTin uses the same four-key set as the sample methods above and returns a table.
        /// </summary>
        public DataTable GetThongTin(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return this.objChanDoanGiaiPhauAdapter.GetThongTin(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Passes the thangkt and namkt strings, a tungay to denngay range and an int bcthang
        /// together. The adapter decides which of them it applies.
        /// </summary>
        public DataTable GetSoSinhThiet(string thangkt, string namkt, DateTime tungay, DateTime denngay, int bcthang)
        {
            return this.objChanDoanGiaiPhauAdapter.GetSoSinhThiet(thangkt, namkt, tungay, denngay, bcthang);
        }

        public DALCLS.Entity.ChanDoanGiaiPhau chandoan
        {
            get { return objChanDoanGiaiPhau; }
            set { this.objChanDoanGiaiPhau = value; }
        }
    }
}
