/*
 * Keeps tebaotucung, one row per patient, visit, service and visit time (mabn, makb, macls,
 * ngaykcb). Insert writes the request part and leaves manv_th empty. Update2 or UpdatePhuSanCT
 * then write the reading and set manv_th, which CheckDaTH and GetNhanVienThucHien read. HuyKetQua
 * clears manv_th again and logs it. The list readers pick a period's rows for one working day or
 * for the days before it, as a short column set (DanhSach) or as every column (ChiTiet).
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class TeBaoTuCungAdapter
    {
        /// <summary>
        /// Used only by HuyKetQua for its log row.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// ngaykcb must match the exact stored time, not only the day.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// The columns the day lists show; ChiTiet takes every column.
        /// </summary>
        private const string DanhSach = "SELECT mabn, makb, maba, macls, ngaykcb, sotebao, manv_dt, manv_th FROM tebaotucung";
        private const string ChiTiet = "SELECT * FROM tebaotucung";
        // The records of period $2/$3 whose visit falls on the working day $1.
        internal const string NgayLV = " WHERE thangkt = $2 AND namkt = $3 AND CAST(ngaykcb AS date) = CAST($1 AS date) ORDER BY ngaykcb";
        // The records of period $3/$4 whose visit falls from day $1 up to the day before $2.
        internal const string NgayTruoc = " WHERE thangkt = $3 AND namkt = $4 AND CAST(ngaykcb AS date) >= CAST($1 AS date)"
            + " AND CAST(ngaykcb AS date) < CAST($2 AS date) ORDER BY ngaykcb";

        // Performed once the result has been written (manv_th set).
        public bool CheckDaTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // A record that is not there also gives false.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM tebaotucung" + Key + " AND manv_th IS NOT NULL)", mabn, makb, macls, ngaykcb);
        }

        public bool CheckTable()
        {
            return DataProvider.TableExists("tebaotucung");
        }

        public void Delete(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM tebaotucung" + Key, mabn, makb, macls, ngaykcb);
        }

        public bool Exists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM tebaotucung" + Key + ")", mabn, makb, macls, ngaykcb);
        }

        public DataTable GetChiTiet(DateTime ngaylv, string thangkt, string namkt)
        {
            // ngaylv goes first to fill NgayLV's $1, then comes the period.
            return DataProvider.GetTable(ChiTiet + NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTiet(string mabn, string makb, DateTime ngaylv, string thangkt, string namkt)
        {
            // Same filter as NgayLV with the patient and visit added. Its own numbering puts the
            // day at $3 and the period at $4 and $5.
            return DataProvider.GetTable(ChiTiet + " WHERE mabn = $1 AND makb = $2 AND thangkt = $4 AND namkt = $5 AND CAST(ngaykcb AS date) = CAST($3 AS date) ORDER BY ngaykcb",
                mabn, makb, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // homtruoc counts and ngaylv does not: homtruoc on the 3rd and ngaylv on the 5th give
            // the 3rd and the 4th, only within period thangkt/namkt.
            return DataProvider.GetTable(ChiTiet + NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DanhSach + NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDanhSachNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DanhSach + NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        public string GetNhanVienThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Returns the staff member written by Update2 or UpdatePhuSanCT.
            return Convert.ToString(DataProvider.GetScalar("SELECT manv_th FROM tebaotucung" + Key, mabn, makb, macls, ngaykcb));
        }

        public DataTable GetTeBao(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable(ChiTiet + Key, mabn, makb, macls, ngaykcb);
        }

        // The request part of the record, as Insert wrote it.
        public DataTable GetThongTin(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Leaves out the reading columns and manv_th.
            return DataProvider.GetTable("SELECT mabn, makb, maba, noitru, macls, ngaykcb, sotebao, para, vitri, ngaykinhchot, thai, dieutrinoitietto, maicd_tc, maicd_gp,"
                + " maicd1, maicd2, maicd3, ngaygoi, ngaynhan, manv_dt, thangkt, namkt FROM tebaotucung" + Key, mabn, makb, macls, ngaykcb);
        }

        // Takes a written result back to not performed; hoten, tencls and ngayth only describe it in the nhatky row.
        public bool HuyKetQua(string mabn, string makb, string hoten, string macls, string tencls, DateTime ngaykcb, DateTime ngayth, string taikhoan, string tenmay)
        {
            // The manv_th IS NOT NULL test means a second call changes no row, and so does a call
            // on a record that is not performed or not there. Such a call returns false and logs
            // nothing.
            if (DataProvider.ExecuteNonQuery("UPDATE tebaotucung SET manv_th = NULL" + Key + " AND manv_th IS NOT NULL", mabn, makb, macls, ngaykcb) == 0)
            {
                return false;
            }
            // Logged only when a row changed.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "tebaotucung", "HuyKetQua",
                string.Format("{0} {1}, {2}, {3} {4}, {5:dd/MM/yyyy HH:mm}, {6:dd/MM/yyyy HH:mm}", mabn, hoten, makb, macls, tencls, ngaykcb, ngayth)));
            return true;
        }

        public void Insert(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string sotebao, string para, int vitri,
            bool bNgayKinhChot, DateTime ngaykinhchot, int thai, int dieutrinoitietto, string maicd_tc, string maicd_gp, string maicd1, string maicd2,
            string maicd3, bool bNgayGoi, DateTime ngaygoi, bool bNgayNhan, DateTime ngaynhan, string manv_dt, string thangkt, string namkt)
        {
            // Each bNgay flag chooses between its date and NULL: with bNgayGoi false, ngaygoi is
            // stored as NULL whatever it holds. The SQL column order differs from the parameter
            // order, with maba and noitru at $18 and $19, so the two lists must stay in step.
            // manv_th is not written, so CheckDaTH stays false until a result is written.
            DataProvider.ExecuteNonQuery("INSERT INTO tebaotucung (mabn, makb, macls, ngaykcb, sotebao, para, vitri, ngaykinhchot, thai, dieutrinoitietto,"
                + " maicd_tc, maicd_gp, maicd1, maicd2, maicd3, ngaygoi, ngaynhan, maba, noitru, manv_dt, thangkt, namkt)"
                + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22)",
                mabn, makb, macls, ngaykcb, sotebao, para, vitri, bNgayKinhChot ? (object)ngaykinhchot : null, thai, dieutrinoitietto,
                maicd_tc, maicd_gp, maicd1, maicd2, maicd3, bNgayGoi ? (object)ngaygoi : null, bNgayNhan ? (object)ngaynhan : null,
                maba, noitru, manv_dt, thangkt, namkt);
        }

        public void Update(string mabn, string makb, string macls, DateTime ngaykcb, string sotebao, string para, int vitri, bool bNgayKinhChot,
            DateTime ngaykinhchot, int thai, int dieutrinoitietto, string maicd_tc, string maicd_gp, string maicd1, string maicd2, string maicd3,
            bool bNgayGoi, DateTime ngaygoi, bool bNgayNhan, DateTime ngaynhan)
        {
            // Rewrites only the request fields, with the same date-flag rule. maba, noitru,
            // manv_dt, the period and the result columns keep their values, and a key that matches
            // nothing changes nothing.
            DataProvider.ExecuteNonQuery("UPDATE tebaotucung SET sotebao = $5, para = $6, vitri = $7, ngaykinhchot = $8, thai = $9, dieutrinoitietto = $10,"
                + " maicd_tc = $11, maicd_gp = $12, maicd1 = $13, maicd2 = $14, maicd3 = $15, ngaygoi = $16, ngaynhan = $17" + Key,
                mabn, makb, macls, ngaykcb, sotebao, para, vitri, bNgayKinhChot ? (object)ngaykinhchot : null, thai, dieutrinoitietto,
                maicd_tc, maicd_gp, maicd1, maicd2, maicd3, bNgayGoi ? (object)ngaygoi : null, bNgayNhan ? (object)ngaynhan : null);
        }

        public void Update2(string mabn, string makb, string macls, DateTime ngaykcb, decimal danhgiaphet, string danhgiaphetdo, decimal motachandoan1,
            decimal motachandoan2, decimal biendoitebao_nhiemtrung1, decimal biendoitebao_nhiemtrung2, decimal biendoitebao_nhiemtrung3,
            decimal biendoitebao_nhiemtrung4, decimal biendoitebao_nhiemtrung5, decimal biendoitebao_nhiemtrung6, decimal biendoitebao_phanungtudo1,
            decimal biendoitebao_phanungtudo2, decimal biendoitebao_phanungtudo3, decimal biendoitebao_phanungtudo4, decimal biendoitebao_phanungtudo5,
            decimal batthuong1, decimal batthuong2, decimal batthuong3, decimal batthuong4, decimal batthuong5, decimal batthuong6, decimal batthuong7,
            decimal batthuong8, decimal batthuong9, decimal batthuong10, decimal batthuong11, decimal batthuong12, string manv_th, string mamay)
        {
            // Writing manv_th here makes CheckDaTH true for the record. The columns take their
            // parameters in order from $5 to $33, and the period is not changed.
            DataProvider.ExecuteNonQuery("UPDATE tebaotucung SET danhgiaphet = $5, danhgiaphetdo = $6, motachandoan1 = $7, motachandoan2 = $8,"
                + " biendoitebao_nhiemtrung1 = $9, biendoitebao_nhiemtrung2 = $10, biendoitebao_nhiemtrung3 = $11, biendoitebao_nhiemtrung4 = $12,"
                + " biendoitebao_nhiemtrung5 = $13, biendoitebao_nhiemtrung6 = $14, biendoitebao_phanungtudo1 = $15, biendoitebao_phanungtudo2 = $16,"
                + " biendoitebao_phanungtudo3 = $17, biendoitebao_phanungtudo4 = $18, biendoitebao_phanungtudo5 = $19, batthuong1 = $20, batthuong2 = $21,"
                + " batthuong3 = $22, batthuong4 = $23, batthuong5 = $24, batthuong6 = $25, batthuong7 = $26, batthuong8 = $27, batthuong9 = $28,"
                + " batthuong10 = $29, batthuong11 = $30, batthuong12 = $31, manv_th = $32, mamay = $33" + Key,
                mabn, makb, macls, ngaykcb, danhgiaphet, danhgiaphetdo, motachandoan1, motachandoan2,
                biendoitebao_nhiemtrung1, biendoitebao_nhiemtrung2, biendoitebao_nhiemtrung3, biendoitebao_nhiemtrung4,
                biendoitebao_nhiemtrung5, biendoitebao_nhiemtrung6, biendoitebao_phanungtudo1, biendoitebao_phanungtudo2,
                biendoitebao_phanungtudo3, biendoitebao_phanungtudo4, biendoitebao_phanungtudo5, batthuong1, batthuong2,
                batthuong3, batthuong4, batthuong5, batthuong6, batthuong7, batthuong8, batthuong9,
                batthuong10, batthuong11, batthuong12, manv_th, mamay);
        }

        // Returns whether the record was there to update.
        public bool UpdatePhuSanCT(string mabn, string makb, string macls, DateTime ngaykcb, decimal danhgiaphet, string danhgiaphetdo, decimal phetnhungdich,
            decimal khongtonthuong, decimal biendoitebao_visinh1, decimal biendoitebao_visinh2, decimal biendoitebao_visinh3, decimal biendoitebao_visinh4,
            decimal biendoitebao_visinh5, decimal biendoitebao_visinh6, decimal biendoitebao_khac1, decimal biendoitebao_khac2, decimal biendoitebao_khac3,
            decimal biendoitebao_khac4, decimal biendoitebao_khac5, decimal batthuongtebaobieumo, decimal batthuong0, decimal batthuong1, decimal batthuong2,
            decimal batthuong3, decimal batthuong5, decimal batthuong6, decimal batthuong7, decimal batthuong8, decimal batthuong9, decimal batthuong12,
            decimal batthuong13, decimal batthuong14, decimal batthuong15, string manv_th, string mamay, DateTime ngaylaymau, DateTime ngaynhanmau,
            string manv_laymau, string ketluan, string denghi, string thangkt, string namkt, string tenmay, string masolame)
        {
            // Besides the reading and manv_th, writes the sampling dates and staff and moves the
            // record to period thangkt/namkt, so it then shows in that period's lists.
            return DataProvider.ExecuteNonQuery("UPDATE tebaotucung SET danhgiaphet = $5, danhgiaphetdo = $6, phetnhungdich = $7, khongtonthuong = $8,"
                + " biendoitebao_visinh1 = $9, biendoitebao_visinh2 = $10, biendoitebao_visinh3 = $11, biendoitebao_visinh4 = $12, biendoitebao_visinh5 = $13,"
                + " biendoitebao_visinh6 = $14, biendoitebao_khac1 = $15, biendoitebao_khac2 = $16, biendoitebao_khac3 = $17, biendoitebao_khac4 = $18,"
                + " biendoitebao_khac5 = $19, batthuongtebaobieumo = $20, batthuong0 = $21, batthuong1 = $22, batthuong2 = $23, batthuong3 = $24,"
                + " batthuong5 = $25, batthuong6 = $26, batthuong7 = $27, batthuong8 = $28, batthuong9 = $29, batthuong12 = $30, batthuong13 = $31,"
                + " batthuong14 = $32, batthuong15 = $33, manv_th = $34, mamay = $35, ngaylaymau = $36, ngaynhanmau = $37, manv_laymau = $38,"
                + " ketluan = $39, denghi = $40, thangkt = $41, namkt = $42, tenmay = $43, masolame = $44" + Key,
                mabn, makb, macls, ngaykcb, danhgiaphet, danhgiaphetdo, phetnhungdich, khongtonthuong,
                biendoitebao_visinh1, biendoitebao_visinh2, biendoitebao_visinh3, biendoitebao_visinh4, biendoitebao_visinh5,
                biendoitebao_visinh6, biendoitebao_khac1, biendoitebao_khac2, biendoitebao_khac3, biendoitebao_khac4,
                biendoitebao_khac5, batthuongtebaobieumo, batthuong0, batthuong1, batthuong2, batthuong3,
                batthuong5, batthuong6, batthuong7, batthuong8, batthuong9, batthuong12, batthuong13,
                batthuong14, batthuong15, manv_th, mamay, ngaylaymau, ngaynhanmau, manv_laymau,
                ketluan, denghi, thangkt, namkt, tenmay, masolame) > 0;
        }
    }
}
