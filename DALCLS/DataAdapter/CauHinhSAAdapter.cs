/*
 * Keeps one ultrasound setting per service (macls is the key), with a kind loai and a template
 * mau, in cauhinhsa. DichVu lists every SA service from dmcls beside its setting of kind $1.
 * GetAll, GetChuaCauHinh and GetData narrow that list. The logged overloads change the row and
 * then add a nhatky row.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CauHinhSAAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        // The ultrasound services with their setting of the kind $1, where they have one.
        private const string DichVu = "SELECT c.macls, c.tencls, s.loai, s.mau FROM dmcls c LEFT JOIN cauhinhsa s ON s.macls = c.macls AND s.loai = $1 WHERE c.maloai = 'SA'";

        // Writes noidung as the comment of the column; the server quotes both.
        public void Comment(string column, string noidung)
        {
            DataProvider.ExecuteNonQuery((string)DataProvider.GetScalar("SELECT format('COMMENT ON COLUMN cauhinhsa.%I IS %L', $1, $2)", column, noidung));
        }

        public void CreateTable()
        {
            // loai defaults to 0 when an insert omits it.
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS cauhinhsa (macls text PRIMARY KEY, loai integer NOT NULL DEFAULT 0, mau text)");
        }

        public void Delete(Entity.CauHinhSA objCauHinhSA)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM cauhinhsa WHERE macls = $1", objCauHinhSA.macls);
        }

        public void Delete(Entity.CauHinhSA objCauHinhSA, string taikhoan, string tenmay, string tacvu, string noidung)
        {
            Delete(objCauHinhSA);
            // The log text is the caller's tacvu and noidung, not built from the row.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "cauhinhsa", tacvu, noidung));
        }

        public DataTable GetAll(int loai)
        {
            // Because loai is matched in the ON clause, a service whose setting has another kind
            // still appears, with loai and mau null; the key on macls gives one row per service.
            return DataProvider.GetTable(DichVu + " ORDER BY c.macls", loai);
        }

        public DataTable GetChuaCauHinh(int loai)
        {
            // The subquery covers every kind, so a service set up under any loai is left out, not
            // only one set up under $1.
            return DataProvider.GetTable(DichVu + " AND c.macls NOT IN (SELECT macls FROM cauhinhsa) ORDER BY c.macls", loai);
        }

        public DataTable GetData(int loai)
        {
            // Only services whose setting is of kind $1 remain.
            return DataProvider.GetTable(DichVu + " AND s.macls IS NOT NULL ORDER BY c.macls", loai);
        }

        public int GetLoai(string macls)
        {
            return Convert.ToInt32(DataProvider.GetScalar("SELECT loai FROM cauhinhsa WHERE macls = $1", macls));
        }

        public void Insert(Entity.CauHinhSA objCauHinhSA)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhsa (macls, loai, mau) VALUES ($1, $2, $3)", objCauHinhSA.macls, objCauHinhSA.loai, objCauHinhSA.mau);
        }

        public void Update(Entity.CauHinhSA objCauHinhSA)
        {
            DataProvider.ExecuteNonQuery("UPDATE cauhinhsa SET loai = $2, mau = $3 WHERE macls = $1", objCauHinhSA.macls, objCauHinhSA.loai, objCauHinhSA.mau);
        }

        public void Update(Entity.CauHinhSA objCauHinhSA, string taikhoan, String tenmay)
        {
            Update(objCauHinhSA);
            // Only macls is logged, not the new loai or mau.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "cauhinhsa", "Update", objCauHinhSA.macls));
        }
    }
}
