/*
 * Reads and writes table chitietmotabenhly, where each row is one line of text (noidung) tied to a
 * service code (macls). CreateTable can run first on a new database. Insert, Update and Delete
 * then address one line by its (mamt, stt) pair, and GetMaxBy reports the highest stt used so far.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // The lines of a pathology description template (mamt), in the order stt, each for a service.
    public class ChiTietMotaBenhLyAdapter
    {
        public void CreateTable()
        {
            // IF NOT EXISTS lets this run on every start, and the primary key refuses a second
            // line with the same mamt and stt.
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS chitietmotabenhly (mamt text NOT NULL, stt numeric NOT NULL, noidung text, macls text, PRIMARY KEY (mamt, stt))");
        }

        public void Delete(Entity.DmChiTietMotaBenhly objDmChiTietMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM chitietmotabenhly WHERE mamt = $1 AND stt = $2", objDmChiTietMotaBenhly.mamt, objDmChiTietMotaBenhly.stt);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM chitietmotabenhly ORDER BY mamt, stt");
        }

        // The last line of the template value.
        public decimal GetMaxBy(object value)
        {
            // MAX over a template with no lines is SQL NULL, not 0.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT MAX(stt) FROM chitietmotabenhly WHERE mamt = $1", value.ToString()));
        }

        public DataTable GetMoTaBenhLy(string madv, string maphong, string tenmay)
        {
            // The LEFT JOIN keeps lines whose mamt has no dmmotabenhly row; their tenmt comes back
            // NULL.
            return DataProvider.GetTable("SELECT c.*, m.tenmt FROM chitietmotabenhly c LEFT JOIN dmmotabenhly m ON m.mamt = c.mamt WHERE c.macls IN"
                + " (SELECT macls FROM cauhinhcls WHERE madv = $1 AND maphong = $2 AND tenmay = $3) ORDER BY c.mamt, c.stt", madv, maphong, tenmay);
        }

        public void Insert(Entity.DmChiTietMotaBenhly objDmChiTietMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chitietmotabenhly (mamt, stt, noidung, macls) VALUES ($1, $2, $3, $4)",
                objDmChiTietMotaBenhly.mamt, objDmChiTietMotaBenhly.stt, objDmChiTietMotaBenhly.noidung, objDmChiTietMotaBenhly.macls);
        }

        public void Update(Entity.DmChiTietMotaBenhly objDmChiTietMotaBenhly)
        {
            // Only noidung and macls change, so moving a line to another stt takes Delete and then
            // Insert.
            DataProvider.ExecuteNonQuery("UPDATE chitietmotabenhly SET noidung = $3, macls = $4 WHERE mamt = $1 AND stt = $2",
                objDmChiTietMotaBenhly.mamt, objDmChiTietMotaBenhly.stt, objDmChiTietMotaBenhly.noidung, objDmChiTietMotaBenhly.macls);
        }
    }
}
