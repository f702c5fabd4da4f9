/*
 * Reads and writes two tables through DataProvider with positional $n parameters: the
 * chandoangiaiphau catalog (code macd, name tencd) and sinhthiet, whose rows are each picked out
 * by the four values in Key. A biopsy row is first written by the sinhthiet Insert with its
 * request details (the YeuCau columns), and UpdateSinhThiet later fills in its result.
 * UpdateSinhThiet only changes a row that already exists, so that Insert must come first. Setting
 * manvtraketqua marks the result as given: ExistsSinhThiet_KetQua reads that mark, and HuyKetQua
 * clears it and logs the change through objNhatKyAdapter.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The catalog of surgical pathology diagnoses (chandoangiaiphau), and the biopsies of a visit (sinhthiet) that they are given to.
    public class ChanDoanGiaiPhauAdapter
    {
        /// <summary>
        /// Used only by HuyKetQua, to write the nhatky row after a result is taken back.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Picks out one sinhthiet row; every query built with it must pass mabn, makb, macls and
        /// ngaykcb first, in that order, so that they become $1 to $4.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// The eleven request columns, shared by GetThongTin, Insert and Update; Insert and Update
        /// bind them to $5 to $15 in this order, so adding or moving a column means renumbering
        /// both.
        /// </summary>
        private const string YeuCau = "maba, noitru, duoclaytu, dungdichcodinh, ngaycodinh, codinh, tomtat, quatrinhdieutri, nhanxetdaithelaysinhthiet, ketqualantruoc,"
            + " chandoanlamsang";

        public void AddColumnKetQua()
        {
            // IF NOT EXISTS lets this run on a database that already has the column.
            DataProvider.ExecuteNonQuery("ALTER TABLE sinhthiet ADD COLUMN IF NOT EXISTS ketqua text");
        }

        public void AddColumnYeuCau()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE sinhthiet ADD COLUMN IF NOT EXISTS yeucau text");
        }

        public void AlterColumn()
        {
            // Has no IF guard; it casts whatever the column holds to text.
            DataProvider.ExecuteNonQuery("ALTER TABLE sinhthiet ALTER COLUMN chandoangiaiphaubenh TYPE text");
        }

        public bool CheckTable()
        {
            // Lets callers decide whether CreateTable is needed.
            return DataProvider.TableExists("chandoangiaiphau");
        }

        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS chandoangiaiphau (macd text PRIMARY KEY, tencd text)");
        }

        public void Delete(Entity.ChanDoanGiaiPhau objChanDoanGiaiPhau)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM chandoangiaiphau WHERE macd = $1", objChanDoanGiaiPhau.macd);
        }

        public bool Exists(string macd)
        {
            // SELECT EXISTS always yields one true or false value, so the cast has something to
            // unbox even when no row matches.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM chandoangiaiphau WHERE macd = $1)", macd);
        }

        public bool ExistsSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM sinhthiet" + Key + ")", mabn, makb, macls, ngaykcb);
        }

        public bool ExistsSinhThiet_KetQua(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // A result counts as given only once manvtraketqua is set; UpdateSinhThiet sets it and
            // HuyKetQua clears it.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM sinhthiet" + Key + " AND manvtraketqua IS NOT NULL)", mabn, makb, macls, ngaykcb);
        }

        public bool ExistsSoLuuTru(string soluutru)
        {
            // Looks across every biopsy, not only the current visit's, so it can tell whether
            // soluutru is already in use anywhere.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM sinhthiet WHERE soluutru = $1)", soluutru);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT macd, tencd FROM chandoangiaiphau ORDER BY macd");
        }

        public string GetNhanVienThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return new SinhThietAdapter().GetMaNV(mabn, makb, macls, ngaykcb);
        }

        public DataTable GetSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM sinhthiet" + Key, mabn, makb, macls, ngaykcb);
        }

        // The book of biopsies: of the period where bcthang is 1, else of the days tungay to denngay.
        public DataTable GetSoSinhThiet(string thangkt, string namkt, DateTime tungay, DateTime denngay, int bcthang)
        {
            // Where $5 is 1, tungay and denngay are ignored; otherwise thangkt and namkt are. Both
            // sides are cast to date, so the ends are inclusive and a biopsy at 23:30 on denngay
            // still counts.
            return DataProvider.GetTable("SELECT * FROM sinhthiet WHERE CASE WHEN $5 = 1 THEN thangkt = $1 AND namkt = $2"
                + " ELSE CAST(ngaykcb AS date) BETWEEN CAST($3 AS date) AND CAST($4 AS date) END ORDER BY ngaykcb", thangkt, namkt, tungay, denngay, bcthang);
        }

        public DataTable GetThongTin(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, " + YeuCau + ", manvchidinh FROM sinhthiet" + Key, mabn, makb, macls, ngaykcb);
        }

        // Takes a given result back to not given; hoten, soluutru, tencls and ngaydoc only describe it in the nhatky row.
        public bool HuyKetQua(string mabn, string makb, string hoten, string soluutru, string macls, string tencls, DateTime ngaykcb, DateTime ngaydoc, string taikhoan, string tenmay)
        {
            // The IS NOT NULL condition makes this match nothing when there is no such biopsy or
            // its result was never given; either way no row changes.
            if (DataProvider.ExecuteNonQuery("UPDATE sinhthiet SET manvtraketqua = NULL" + Key + " AND manvtraketqua IS NOT NULL", mabn, makb, macls, ngaykcb) == 0)
            {
                // Nothing is logged in that case.
                return false;
            }
            // The log text joins the identifying values, with both times formatted as
            // day/month/year hour:minute.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "sinhthiet", "HuyKetQua",
                string.Format("{0} {1}, {2}, {3}, {4} {5}, {6:dd/MM/yyyy HH:mm}, {7:dd/MM/yyyy HH:mm}", mabn, hoten, makb, soluutru, macls, tencls, ngaykcb, ngaydoc)));
            return true;
        }

        public void Insert(Entity.ChanDoanGiaiPhau objChanDoanGiaiPhau)
        {
            // With the primary key that CreateTable gives macd, a code that is already in the
            // catalog is rejected by the database.
            DataProvider.ExecuteNonQuery("INSERT INTO chandoangiaiphau (macd, tencd) VALUES ($1, $2)", objChanDoanGiaiPhau.macd, objChanDoanGiaiPhau.tencd);
        }

        public void Insert(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string duoclaytu, string dungdichcodinh,
            DateTime ngaycodinh, bool codinh, string tomtat, string quatrinhdieutri, string nhanxetdaithelaysinhthiet, string ketqualantruoc, string chandoanlamsang,
            string manvchidinh)
        {
            // The first four values fill the key columns, the next eleven fill YeuCau in its
            // order, and manvchidinh is $16.
            DataProvider.ExecuteNonQuery("INSERT INTO sinhthiet (mabn, makb, macls, ngaykcb, " + YeuCau + ", manvchidinh) VALUES ($1, $2, $3, $4, $5, $6, $7, $8,"
                + " $9, $10, $11, $12, $13, $14, $15, $16)", mabn, makb, macls, ngaykcb, maba, noitru, duoclaytu, dungdichcodinh, ngaycodinh, codinh, tomtat,
                quatrinhdieutri, nhanxetdaithelaysinhthiet, ketqualantruoc, chandoanlamsang, manvchidinh);
        }

        public void ReSetDaTH(string tenmay)
        {
            // Returns to state 0 every request that workstation tenmay still holds in state 1, and
            // clears the workstation; the index chidinhcls_tenmay_dath in ChiDinhCLSAdapter serves
            // this filter.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dath = 0, tenmay = NULL WHERE tenmay = $1 AND dath = 1", tenmay);
        }

        // Rewrites the diagnosis that had the code macdOld, under its code macd.
        public void Update(Entity.ChanDoanGiaiPhau objChanDoanGiaiPhau, string macdOld)
        {
            // Matches on macdOld, so changing the code also works; if macdOld does not exist
            // nothing changes, and a new code already in use is rejected by the primary key.
            DataProvider.ExecuteNonQuery("UPDATE chandoangiaiphau SET macd = $1, tencd = $2 WHERE macd = $3", objChanDoanGiaiPhau.macd, objChanDoanGiaiPhau.tencd, macdOld);
        }

        public void Update(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string duoclaytu, string dungdichcodinh,
            DateTime ngaycodinh, bool codinh, string tomtat, string quatrinhdieutri, string nhanxetdaithelaysinhthiet, string ketqualantruoc, string chandoanlamsang)
        {
            // Leaves manvchidinh and the key columns as they are; only the eleven YeuCau columns
            // change.
            DataProvider.ExecuteNonQuery("UPDATE sinhthiet SET (" + YeuCau + ") = ($5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15)" + Key, mabn, makb, macls, ngaykcb,
                maba, noitru, duoclaytu, dungdichcodinh, ngaycodinh, codinh, tomtat, quatrinhdieutri, nhanxetdaithelaysinhthiet, ketqualantruoc, chandoanlamsang);
        }

        // Writes the result and its team (dtEkip: manv, loai, kept in ekip under soluutru) in one transaction; false where there is no such biopsy.
        // A nullNgay flag leaves its date empty.
        public bool UpdateSinhThiet(string mabn, string makb, string macls, DateTime ngaykcb, string manvphabenhpham, DateTime ngaypha, bool nullNgayPha, decimal somanh,
            string phuongphapnhuom, DateTime ngaytieuban, bool nullNgayTieuBan, string manvtieuban, string nhanxetdaithe, string nhanxetvithe, string chandoangiaiphaubenh,
            string manvtraketqua, string soluutru, string thangkt, string namkt, string ketqua, string yeucau, string tenmay, string madv, string taikhoan,
            DataTable dtEkip, string mamay)
        {
            // Declared outside the delegate so that the delegate can set it and the method can
            // read it once the transaction is done.
            int count = 0;
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // The nineteen listed columns take $5 to $23 in order; the two dates are passed as
                // null when their flags are set.
                count = DataProvider.ExecuteNonQuery(tran, "UPDATE sinhthiet SET (manvphabenhpham, ngaypha, somanh, phuongphapnhuom, ngaytieuban, manvtieuban,"
                    + " nhanxetdaithe, nhanxetvithe, chandoangiaiphaubenh, manvtraketqua, soluutru, thangkt, namkt, ketqua, yeucau, tenmay, madv, taikhoan, mamay)"
                    + " = ($5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23)" + Key, mabn, makb, macls, ngaykcb,
                    manvphabenhpham, nullNgayPha ? null : (object)ngaypha, somanh, phuongphapnhuom, nullNgayTieuBan ? null : (object)ngaytieuban, manvtieuban,
                    nhanxetdaithe, nhanxetvithe, chandoangiaiphaubenh, manvtraketqua, soluutru, thangkt, namkt, ketqua, yeucau, tenmay, madv, taikhoan, mamay);
                // A count of 0 means no biopsy matched the key; the ekip rows are then left
                // untouched.
                if (count == 0)
                {
                    return;
                }
                // The ekip rows are keyed by soluutru and written inside the same transaction as
                // the update above.
                EkipAdapter.Replace(tran, soluutru, mabn, makb, null, null, 0, thangkt, namkt, dtEkip);
            });
            return count > 0;
        }
    }
}
