using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class SangLocAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";

        // Gives the record the next screening code of its year (SL, the year, then a sequence) and returns it.
        public string AddMaSo(Entity.PsSangLoc objSangLoc)
        {
            objSangLoc.maso = DataProvider.NextCode("pssangloc", "maso", "SL" + objSangLoc.namkt);
            DataProvider.ExecuteNonQuery("UPDATE pssangloc SET maso = $5" + Key, objSangLoc.mabn, objSangLoc.makb, objSangLoc.macls, objSangLoc.ngaykcb, objSangLoc.maso);
            return objSangLoc.maso;
        }

        // The record, where its result has been given and not cancelled.
        public DataTable GetDaKham(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return DataProvider.GetTable("SELECT * FROM pssangloc" + Key + " AND manv_th IS NOT NULL AND NOT huy", mabn, makb, macls, ngaykcb);
        }

        // Cancels the result: the record stays, marked cancelled. tencls, benhnhan and ngayth describe it in the nhatky row.
        public void HuyKetQua(string mabn, string makb, string macls, string tencls, string taikhoan, string tenmay, string benhnhan, DateTime ngaykcb, DateTime ngayth)
        {
            DataProvider.ExecuteNonQuery("UPDATE pssangloc SET huy = true, manv_th = NULL" + Key, mabn, makb, macls, ngaykcb);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pssangloc", "HuyKetQua",
                string.Format("{0} {1}, {2}, {3} {4}, {5:dd/MM/yyyy HH:mm}, {6:dd/MM/yyyy HH:mm}", mabn, benhnhan, makb, macls, tencls, ngaykcb, ngayth)));
        }

        public void Insert(Entity.PsSangLoc objSangLoc)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO pssangloc (mabn, makb, macls, ngaykcb, maso, ketqua, manv_th, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)",
                objSangLoc.mabn, objSangLoc.makb, objSangLoc.macls, objSangLoc.ngaykcb, objSangLoc.maso, objSangLoc.ketqua, objSangLoc.manv_th, objSangLoc.thangkt, objSangLoc.namkt);
        }

        // Writes the result; a cancelled record is given again.
        public void Update(Entity.PsSangLoc objSangLoc)
        {
            DataProvider.ExecuteNonQuery("UPDATE pssangloc SET ketqua = $5, manv_th = $6, thangkt = $7, namkt = $8, huy = false" + Key, objSangLoc.mabn, objSangLoc.makb,
                objSangLoc.macls, objSangLoc.ngaykcb, objSangLoc.ketqua, objSangLoc.manv_th, objSangLoc.thangkt, objSangLoc.namkt);
        }
    }
}
