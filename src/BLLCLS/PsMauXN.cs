/*
 * Wraps PsMauXNAdapter so callers can insert, query and stock-check records through a controller,
 * with each argument forwarded unchanged. Add and DuyetXuatKho take an NpgsqlTransaction from the
 * caller, so both can run inside one caller-managed transaction. This class neither commits, rolls
 * back nor disposes it. The parameterless IController members all throw.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using Npgsql;
using DALCLS.Entity;

namespace BLLCLS
{
    public  class PsMauXN:IController
    {
        public void AddColumn()
        {
            objPsMauXNAdapter.AddColumn();
        }
        /// <summary>
        /// Passes the caller's transaction to the adapter. The caller must keep it open until this
        /// returns and then commit or roll back.
        /// </summary>
        public void Add(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt, DataTable dtDichVu, NpgsqlTransaction transaction)
        {
            objPsMauXNAdapter.Insert( mabn,  makb,  ngaykcb,  ngaylv,  thangkt,  namkt,  dtDichVu, transaction);
        }
        /// <summary>
        /// Takes the same transaction argument as Add, so stock release and insert can share one
        /// transaction before the caller commits.
        /// </summary>
        public void DuyetXuatKho(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt, DataTable dtHoaChat, NpgsqlTransaction transaction)
        {
            objPsMauXNAdapter.DuyetXuatKho(mabn, makb,  ngaykcb,  ngaylv,  thangkt, namkt,  dtHoaChat,  transaction);
        }
        public void FixSizeColumnSDMau()
        {
            objPsMauXNAdapter.FixSizeColumnSDMau();
        }

        #region IController Members

        /// <summary>
        /// Throws on every call; use the Add overload that takes the record values and a
        /// transaction.
        /// </summary>
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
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

        #region Members
        /// <summary>
        /// Private, unlike the protected adapter fields in PsKhamHA and PsKhamXN, so derived
        /// classes cannot reach it.
        /// </summary>
        private PsMauXNAdapter objPsMauXNAdapter = new PsMauXNAdapter();
        /// <summary>
        /// Exposed through psmauxn. Add and DuyetXuatKho take their record values as explicit
        /// arguments instead.
        /// </summary>
        private DALCLS.Entity.PsMauXN objPsMauXN = new DALCLS.Entity.PsMauXN();
        /// <summary>
        /// The GetHoaChat overloads differ in key: this one takes a ngayxn date, the other takes
        /// mabn, makb and the thangkt/namkt pair.
        /// </summary>
        public DataTable GetHoaChat(DateTime ngayxn)
        {
            return objPsMauXNAdapter.GetHoaChat(ngayxn);
        }
        public DataTable GetTheKho(string thangkt, string namkt)
        {
            return objPsMauXNAdapter.GetTheKho(thangkt, namkt);
        }
        /// <summary>
        /// Adds mahh ahead of the thangkt/namkt pair used by the overload above.
        /// </summary>
        public DataTable GetTheKho(string mahh, string thangkt, string namkt)
        {
            return objPsMauXNAdapter.GetTheKho(mahh, thangkt, namkt);
        }
        /// <summary>
        /// Returns the adapter's bool for the given key and dtDichVu, and the table is passed on
        /// without being inspected here.
        /// </summary>
        public bool CheckHoaChat(string mabn, string makb, string thangkt, string namkt, DateTime ngaykcb, DataTable dtDichVu)
        {
            return objPsMauXNAdapter.CheckHoaChat(mabn, makb, thangkt, namkt, ngaykcb, dtDichVu);
        }
        public DataTable GetHoaChat(string mabn, string makb, string thangkt, string namkt)
        {
            return objPsMauXNAdapter.GetHoaChat(mabn,makb,thangkt,namkt);
        }
        public DALCLS.Entity.PsMauXN psmauxn
        {
            get
            {
                return objPsMauXN;
            }
            set
            {
                objPsMauXN = value;
            }
        }
        #endregion
    }
}
