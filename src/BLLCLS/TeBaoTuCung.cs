using System;
using System.Data;

namespace BLLCLS
{
    /// <summary>
    /// Every method forwards its arguments unchanged to this instance's own TeBaoTuCungAdapter. No
    /// checks happen here, so null strings and default dates reach the adapter as given, and any
    /// exception from the adapter reaches the caller.
    /// </summary>
    public class TeBaoTuCung : IController
    {
        /// <summary>
        /// The objTeBaoTuCungAdapter.
        /// </summary>
        protected DALCLS.DataAdapter.TeBaoTuCungAdapter objTeBaoTuCungAdapter = new DALCLS.DataAdapter.TeBaoTuCungAdapter();

        #region IController Members

        /// <summary>
        /// Adds this instance.
        /// </summary>
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Adds the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="maba">The maba.</param>
        /// <param name="noitru">The noitru.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <param name="sotebao">The sotebao.</param>
        /// <param name="para">The para.</param>
        /// <param name="vitri">The vitri.</param>
        /// <param name="bNgayKinhChot">if set to <c>true</c> [b ngay kinh chot].</param>
        /// <param name="ngaykinhchot">The ngaykinhchot.</param>
        /// <param name="thai">The thai.</param>
        /// <param name="dieutrinoitietto">The dieutrinoitietto.</param>
        /// <param name="maicd_tc">The maicd_tc.</param>
        /// <param name="maicd_gp">The maicd_gp.</param>
        /// <param name="maicd1">The maicd1.</param>
        /// <param name="maicd2">The maicd2.</param>
        /// <param name="maicd3">The maicd3.</param>
        /// <param name="bNgayGoi">if set to <c>true</c> [b ngay goi].</param>
        /// <param name="ngaygoi">The ngaygoi.</param>
        /// <param name="bNgayNhan">if set to <c>true</c> [b ngay nhan].</param>
        /// <param name="ngaynhan">The ngaynhan.</param>
        /// <param name="manv_dt">The manv_dt.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        public void Add(string mabn, string makb, string maba, decimal noitru, string macls,
            DateTime ngaykcb, string sotebao, string para, int vitri, bool bNgayKinhChot, DateTime ngaykinhchot, int thai,
            int dieutrinoitietto, string maicd_tc, string maicd_gp, string maicd1, string maicd2,
            string maicd3, bool bNgayGoi, DateTime ngaygoi, bool bNgayNhan, DateTime ngaynhan,
            string manv_dt, string thangkt, string namkt)
        {
            // The arguments must stay in the adapter's Insert order. Most neighbours share a type
            // (string, DateTime, int), so a swap still compiles and puts values in the wrong
            // place. Each bool comes right before the DateTime it pairs with. A DateTime cannot be
            // null, so the flag travels alongside the date rather than replacing it.
            objTeBaoTuCungAdapter.Insert(mabn, makb, maba, noitru, macls, ngaykcb, sotebao,
                para, vitri, bNgayKinhChot, ngaykinhchot, thai, dieutrinoitietto, maicd_tc,
                maicd_gp, maicd1, maicd2, maicd3, bNgayGoi, ngaygoi, bNgayNhan, ngaynhan,
                manv_dt, thangkt, namkt);
        }

        /// <summary>
        /// Removes this instance.
        /// </summary>
        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the nhan vien thuc hien.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public string GetNhanVienThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // The lookup uses mabn, makb, macls and ngaykcb, in that order. Remove, Update,
            // Update2, UpdatePhuSanCT, GetThongTin, Exists, GetTeBao and CheckDaTH take the same
            // four values the same way, so keep them aligned.
            return objTeBaoTuCungAdapter.GetNhanVienThucHien(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Removes the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        public void Remove(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Deletes by the four values alone. Nothing here calls Exists or CheckDaTH first, so
            // any such guard is up to the caller.
            objTeBaoTuCungAdapter.Delete(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Updates the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <param name="sotebao">The sotebao.</param>
        /// <param name="para">The para.</param>
        /// <param name="vitri">The vitri.</param>
        /// <param name="bNgayKinhChot">if set to <c>true</c> [b ngay kinh chot].</param>
        /// <param name="ngaykinhchot">The ngaykinhchot.</param>
        /// <param name="thai">The thai.</param>
        /// <param name="dieutrinoitietto">The dieutrinoitietto.</param>
        /// <param name="maicd_tc">The maicd_tc.</param>
        /// <param name="maicd_gp">The maicd_gp.</param>
        /// <param name="maicd1">The maicd1.</param>
        /// <param name="maicd2">The maicd2.</param>
        /// <param name="maicd3">The maicd3.</param>
        /// <param name="bNgayGoi">if set to <c>true</c> [b ngay goi].</param>
        /// <param name="ngaygoi">The ngaygoi.</param>
        /// <param name="bNgayNhan">if set to <c>true</c> [b ngay nhan].</param>
        /// <param name="ngaynhan">The ngaynhan.</param>
        public void Update(string mabn, string makb, string macls, DateTime ngaykcb, string sotebao, string para,
            int vitri, bool bNgayKinhChot, DateTime ngaykinhchot, int thai, int dieutrinoitietto, string maicd_tc,
            string maicd_gp, string maicd1, string maicd2, string maicd3, bool bNgayGoi, DateTime ngaygoi,
            bool bNgayNhan, DateTime ngaynhan)
        {
            // Takes 20 of Add's 25 values. maba, noitru, manv_dt, thangkt and namkt are not
            // passed, so this path cannot change them and only Add supplies them. The order must
            // still match the adapter's Update, with each bool again ahead of its DateTime.
            objTeBaoTuCungAdapter.Update(mabn, makb, macls, ngaykcb, sotebao, para,
                vitri, bNgayKinhChot, ngaykinhchot, thai, dieutrinoitietto, maicd_tc,
                maicd_gp, maicd1, maicd2, maicd3, bNgayGoi, ngaygoi, bNgayNhan, ngaynhan);
        }

        /// <summary>
        /// Updates the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <param name="danhgiaphet">The danhgiaphet.</param>
        /// <param name="danhgiaphetdo">The danhgiaphetdo.</param>
        /// <param name="motachandoan1">The motachandoan1.</param>
        /// <param name="motachandoan2">The motachandoan2.</param>
        /// <param name="biendoitebao_nhiemtrung1">The biendoitebao_nhiemtrung1.</param>
        /// <param name="biendoitebao_nhiemtrung2">The biendoitebao_nhiemtrung2.</param>
        /// <param name="biendoitebao_nhiemtrung3">The biendoitebao_nhiemtrung3.</param>
        /// <param name="biendoitebao_nhiemtrung4">The biendoitebao_nhiemtrung4.</param>
        /// <param name="biendoitebao_nhiemtrung5">The biendoitebao_nhiemtrung5.</param>
        /// <param name="biendoitebao_nhiemtrung6">The biendoitebao_nhiemtrung6.</param>
        /// <param name="biendoitebao_phanungtudo1">The biendoitebao_phanungtudo1.</param>
        /// <param name="biendoitebao_phanungtudo2">The biendoitebao_phanungtudo2.</param>
        /// <param name="biendoitebao_phanungtudo3">The biendoitebao_phanungtudo3.</param>
        /// <param name="biendoitebao_phanungtudo4">The biendoitebao_phanungtudo4.</param>
        /// <param name="biendoitebao_phanungtudo5">The biendoitebao_phanungtudo5.</param>
        /// <param name="batthuong1">The batthuong1.</param>
        /// <param name="batthuong2">The batthuong2.</param>
        /// <param name="batthuong3">The batthuong3.</param>
        /// <param name="batthuong4">The batthuong4.</param>
        /// <param name="batthuong5">The batthuong5.</param>
        /// <param name="batthuong6">The batthuong6.</param>
        /// <param name="batthuong7">The batthuong7.</param>
        /// <param name="batthuong8">The batthuong8.</param>
        /// <param name="batthuong9">The batthuong9.</param>
        /// <param name="batthuong10">The batthuong10.</param>
        /// <param name="batthuong11">The batthuong11.</param>
        /// <param name="batthuong12">The batthuong12.</param>
        /// <param name="manv_th">The manv_th.</param>
        /// <param name="mamay">The mamay.</param>
        public void Update2(string mabn, string makb, string macls, DateTime ngaykcb, decimal danhgiaphet, string danhgiaphetdo, decimal motachandoan1, decimal motachandoan2,
            decimal biendoitebao_nhiemtrung1, decimal biendoitebao_nhiemtrung2, decimal biendoitebao_nhiemtrung3, decimal biendoitebao_nhiemtrung4,
            decimal biendoitebao_nhiemtrung5, decimal biendoitebao_nhiemtrung6, decimal biendoitebao_phanungtudo1, decimal biendoitebao_phanungtudo2,
            decimal biendoitebao_phanungtudo3, decimal biendoitebao_phanungtudo4, decimal biendoitebao_phanungtudo5, decimal batthuong1,
            decimal batthuong2, decimal batthuong3, decimal batthuong4, decimal batthuong5, decimal batthuong6, decimal batthuong7, decimal batthuong8,
            decimal batthuong9, decimal batthuong10, decimal batthuong11, decimal batthuong12, string manv_th, string mamay)
        {
            // This method returns void, so a caller gets no success flag and learns of failure
            // only through an exception. After the key, every value except danhgiaphetdo, manv_th
            // and mamay is decimal. A misordered argument therefore compiles silently.
            objTeBaoTuCungAdapter.Update2(mabn, makb, macls, ngaykcb, danhgiaphet, danhgiaphetdo,
                motachandoan1, motachandoan2,
                biendoitebao_nhiemtrung1, biendoitebao_nhiemtrung2, biendoitebao_nhiemtrung3, biendoitebao_nhiemtrung4,
                biendoitebao_nhiemtrung5, biendoitebao_nhiemtrung6, biendoitebao_phanungtudo1, biendoitebao_phanungtudo2,
                biendoitebao_phanungtudo3, biendoitebao_phanungtudo4, biendoitebao_phanungtudo5, batthuong1,
                batthuong2, batthuong3, batthuong4, batthuong5, batthuong6, batthuong7, batthuong8,
                batthuong9, batthuong10, batthuong11, batthuong12, manv_th, mamay);
        }

        /// <summary>
        /// Updates the phu san CT.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <param name="danhgiaphet">The danhgiaphet.</param>
        /// <param name="danhgiaphetdo">The danhgiaphetdo.</param>
        /// <param name="phetnhungdich">The phetnhungdich.</param>
        /// <param name="khongtonthuong">The khongtonthuong.</param>
        /// <param name="biendoitebao_visinh1">The biendoitebao_visinh1.</param>
        /// <param name="biendoitebao_visinh2">The biendoitebao_visinh2.</param>
        /// <param name="biendoitebao_visinh3">The biendoitebao_visinh3.</param>
        /// <param name="biendoitebao_visinh4">The biendoitebao_visinh4.</param>
        /// <param name="biendoitebao_visinh5">The biendoitebao_visinh5.</param>
        /// <param name="biendoitebao_visinh6">The biendoitebao_visinh6.</param>
        /// <param name="biendoitebao_khac1">The biendoitebao_khac1.</param>
        /// <param name="biendoitebao_khac2">The biendoitebao_khac2.</param>
        /// <param name="biendoitebao_khac3">The biendoitebao_khac3.</param>
        /// <param name="biendoitebao_khac4">The biendoitebao_khac4.</param>
        /// <param name="biendoitebao_khac5">The biendoitebao_khac5.</param>
        /// <param name="batthuongtebaobieumo">The batthuongtebaobieumo.</param>
        /// <param name="batthuong0">The batthuong0.</param>
        /// <param name="batthuong1">The batthuong1.</param>
        /// <param name="batthuong2">The batthuong2.</param>
        /// <param name="batthuong3">The batthuong3.</param>
        /// <param name="batthuong5">The batthuong5.</param>
        /// <param name="batthuong6">The batthuong6.</param>
        /// <param name="batthuong7">The batthuong7.</param>
        /// <param name="batthuong8">The batthuong8.</param>
        /// <param name="batthuong9">The batthuong9.</param>
        /// <param name="batthuong12">The batthuong12.</param>
        /// <param name="batthuong13">The batthuong13.</param>
        /// <param name="batthuong14">The batthuong14.</param>
        /// <param name="batthuong15">The batthuong15.</param>
        /// <param name="manv_th">The manv_th.</param>
        /// <param name="mamay">The mamay.</param>
        /// <param name="ngaylaymau">The ngaylaymau.</param>
        /// <param name="ngaynhanmau">The ngaynhanmau.</param>
        /// <param name="manv_laymau">The manv_laymau.</param>
        /// <param name="ketluan">The ketluan.</param>
        /// <param name="denghi">The denghi.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        public bool UpdatePhuSanCT(string mabn, string makb, string macls, DateTime ngaykcb, decimal danhgiaphet, string danhgiaphetdo, decimal phetnhungdich, decimal khongtonthuong,
            decimal biendoitebao_visinh1, decimal biendoitebao_visinh2, decimal biendoitebao_visinh3, decimal biendoitebao_visinh4,
            decimal biendoitebao_visinh5, decimal biendoitebao_visinh6, decimal biendoitebao_khac1, decimal biendoitebao_khac2,
            decimal biendoitebao_khac3, decimal biendoitebao_khac4, decimal biendoitebao_khac5, decimal batthuongtebaobieumo,
            decimal batthuong0, decimal batthuong1, decimal batthuong2, decimal batthuong3, decimal batthuong5, decimal batthuong6, decimal batthuong7, decimal batthuong8,
            decimal batthuong9, decimal batthuong12, decimal batthuong13, decimal batthuong14, decimal batthuong15, string manv_th, string mamay,
            DateTime ngaylaymau, DateTime ngaynhanmau, string manv_laymau, string ketluan, string denghi, string thangkt, string namkt, string tenmay, string masolame)
        {
            // The adapter's bool result is returned untouched. The batthuong values here are 0–3,
            // 5–9 and 12–15, a different set from Update2's 1–12, so argument lists cannot be
            // copied between the two methods. tenmay and masolame come last, after namkt.
            return objTeBaoTuCungAdapter.UpdatePhuSanCT(mabn, makb, macls, ngaykcb, danhgiaphet, danhgiaphetdo, phetnhungdich, khongtonthuong,
                biendoitebao_visinh1, biendoitebao_visinh2, biendoitebao_visinh3, biendoitebao_visinh4,
                biendoitebao_visinh5, biendoitebao_visinh6, biendoitebao_khac1, biendoitebao_khac2,
                biendoitebao_khac3, biendoitebao_khac4, biendoitebao_khac5, batthuongtebaobieumo,
                batthuong0, batthuong1, batthuong2, batthuong3, batthuong5, batthuong6, batthuong7, batthuong8,
                batthuong9, batthuong12, batthuong13, batthuong14, batthuong15, manv_th, mamay,
                ngaylaymau, ngaynhanmau, manv_laymau, ketluan, denghi, thangkt, namkt, tenmay, masolame);
        }

        /// <summary>
        /// Huies the ket qua.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="hoten">The hoten.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="tencls">The tencls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <param name="ngayth">The ngayth.</param>
        /// <param name="taikhoan">The taikhoan.</param>
        /// <param name="tenmay">The tenmay.</param>
        /// <returns></returns>
        public bool HuyKetQua(string mabn, string makb, string hoten, string macls, string tencls, DateTime ngaykcb, DateTime ngayth, string taikhoan, string tenmay)
        {
            // Besides the usual mabn, makb, macls and ngaykcb, this call also passes hoten,
            // tencls, ngayth, taikhoan and tenmay. The key values are not in their usual leading
            // order: hoten sits between makb and macls. The bool result is returned unchanged.
            return objTeBaoTuCungAdapter.HuyKetQua(mabn, makb, hoten, macls, tencls, ngaykcb, ngayth, taikhoan, tenmay);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the data by.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the thong tin.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public DataTable GetThongTin(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // GetThongTin and GetTeBao take identical arguments but call different adapter
            // queries, so one cannot stand in for the other.
            return objTeBaoTuCungAdapter.GetThongTin(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Exists the specified mabn.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public bool Exists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Exists and CheckDaTH share this exact signature but reach different adapter methods,
            // so their results are not interchangeable.
            return objTeBaoTuCungAdapter.Exists(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Gets the te bao.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public DataTable GetTeBao(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objTeBaoTuCungAdapter.GetTeBao(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Checks the dath.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="macls">The macls.</param>
        /// <param name="ngaykcb">The ngaykcb.</param>
        /// <returns></returns>
        public bool CheckDaTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objTeBaoTuCungAdapter.CheckDaTH(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Gets the danh sach.
        /// </summary>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            // The period is given as the thangkt and namkt strings next to ngaylv. ThangKT
            // identifies periods by the same string pair.
            return objTeBaoTuCungAdapter.GetDanhSach(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Gets the danh sach ngay truoc.
        /// </summary>
        /// <param name="homtruoc">The homtruoc.</param>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetDanhSachNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // homtruoc comes before ngaylv. Both are DateTime, so swapping them compiles without
            // error.
            return objTeBaoTuCungAdapter.GetDanhSachNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Gets the chi tiet.
        /// </summary>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetChiTiet(DateTime ngaylv, string thangkt, string namkt)
        {
            return objTeBaoTuCungAdapter.GetChiTiet(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Gets the chi tiet.
        /// </summary>
        /// <param name="mabn">The mabn.</param>
        /// <param name="makb">The makb.</param>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetChiTiet(string mabn, string makb, DateTime ngaylv, string thangkt, string namkt)
        {
            // The leading mabn and makb strings select this overload over the date-first
            // GetChiTiet.
            return objTeBaoTuCungAdapter.GetChiTiet(mabn, makb, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Gets the chi tiet ngay truoc.
        /// </summary>
        /// <param name="homtruoc">The homtruoc.</param>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetChiTietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // Same argument order as GetDanhSachNgayTruoc: homtruoc first, then ngaylv.
            return objTeBaoTuCungAdapter.GetChiTietNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Checks the table.
        /// </summary>
        /// <returns></returns>
        public bool CheckTable()
        {
            // No arguments; the adapter's answer is passed straight through.
            return objTeBaoTuCungAdapter.CheckTable();
        }

        #endregion
    }
}
