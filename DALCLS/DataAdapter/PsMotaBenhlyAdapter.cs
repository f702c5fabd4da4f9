/*
 * Reads and writes the description lines of psmotabenhly, each found by the exam's four keys
 * (mabn, makb, ngaykcb, macls) plus its template mamt. Key and PKey hold the same filter, PKey
 * with the alias p for joined queries, and both bind $1 mabn, $2 makb, $3 the date and $4 macls,
 * so every caller passes its values in that order. Replace writes on a transaction the caller
 * owns, while Insert, Update and Delete each run on their own.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The description lines written with a result: one for each template (mamt) of the exam.
    public class PsMotaBenhlyAdapter
    {
        /// <summary>
        /// Update puts $5 mamt and $6 noidung after these four.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND macls = $4";
        private const string PKey = " WHERE p.mabn = $1 AND p.makb = $2 AND p.ngaykcb = $3 AND p.macls = $4";

        public void Delete(object paraColumn, object paraValue)
        {
            // The column name goes through QuoteName and the value is bound as text, so every line
            // of every exam whose column holds that value is deleted.
            DataProvider.ExecuteNonQuery("DELETE FROM psmotabenhly WHERE " + DataProvider.QuoteName(paraColumn.ToString()) + " = $1", paraValue.ToString());
        }

        public void DropConstraint(string constraintName)
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE psmotabenhly DROP CONSTRAINT IF EXISTS " + DataProvider.QuoteName(constraintName));
        }

        public bool Exists(string mamt)
        {
            // True where any exam, on any day, uses the template.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM psmotabenhly WHERE mamt = $1)", mamt);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM psmotabenhly ORDER BY ngaykcb, mabn, macls, mamt");
        }

        public DataTable GetData(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // The left join keeps lines whose template is missing from dmmotabenhly; their tenmt
            // and stt are null, and null stt sorts after the others.
            return DataProvider.GetTable("SELECT p.*, m.tenmt FROM psmotabenhly p LEFT JOIN dmmotabenhly m ON m.mamt = p.mamt" + PKey + " ORDER BY m.stt",
                mabn, makb, ngaychidinh, macls);
        }

        public DataTable GetMoTaHuyKetQua(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            // Only exams flagged huy, on the day of ngaylv, whose service is set up for that unit,
            // room and machine.
            return DataProvider.GetTable("SELECT p.* FROM psmotabenhly p JOIN pskhamha h USING (mabn, makb, macls, ngaykcb) WHERE h.huy AND CAST(h.ngaykcb AS date) = CAST($1 AS date)"
                + " AND h.macls IN (SELECT macls FROM cauhinhcls WHERE madv = $2 AND maphong = $3 AND tenmay = $4) ORDER BY p.mabn, p.mamt", ngaylv, madv, maphong, tenmay);
        }

        public DataTable GetMoTaHuyKetQua4(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return GetMoTaHuyKetQua(ngaylv, madv, maphong, tenmay);
        }

        // The measurements of a cardiac ultrasound, in the order of its settings.
        public DataTable GetSieuAmTim(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            // DISTINCT ON keeps one settings row per measurement, the lowest loai, so a
            // measurement with several rows is not listed twice; lines with no settings row are
            // dropped by the inner join.
            return DataProvider.GetTable("SELECT p.*, s.thutu, s.donvi FROM psmotabenhly p JOIN (SELECT DISTINCT ON (chiso) * FROM cauhinhsatim ORDER BY chiso, loai) s ON s.chiso = p.mamt" + PKey
                + " ORDER BY s.thutu", mabn, makb, ngaychidinh, macls);
        }

        // Puts the lines of dtMoTa (mamt, noidung) in place of the exam's, on the caller's transaction.
        internal static void Replace(NpgsqlTransaction tran, string mabn, string makb, string macls, DateTime ngaykcb, DataTable dtMoTa)
        {
            // Deleting first drops the templates that dtMoTa leaves out; an empty dtMoTa clears
            // the exam.
            DataProvider.ExecuteNonQuery(tran, "DELETE FROM psmotabenhly" + Key, mabn, makb, ngaykcb, macls);
            foreach (DataRow row in dtMoTa.Rows)
            {
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO psmotabenhly (mabn, makb, ngaykcb, macls, mamt, noidung) VALUES ($1, $2, $3, $4, $5, $6)",
                    mabn, makb, ngaykcb, macls, row["mamt"], row["noidung"]);
            }
        }

        public void Insert(Entity.PsMotaBenhly objPsMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO psmotabenhly (mabn, makb, ngaykcb, macls, mamt, noidung) VALUES ($1, $2, $3, $4, $5, $6)", objPsMotaBenhly.mabn,
                objPsMotaBenhly.makb, objPsMotaBenhly.ngaykcb, objPsMotaBenhly.macls, objPsMotaBenhly.mamt, objPsMotaBenhly.noidung);
        }

        public void Update(Entity.PsMotaBenhly objPsMotaBenhly)
        {
            // Only noidung changes; where the exam has no line for the template, nothing is
            // written.
            DataProvider.ExecuteNonQuery("UPDATE psmotabenhly SET noidung = $6" + Key + " AND mamt = $5", objPsMotaBenhly.mabn, objPsMotaBenhly.makb, objPsMotaBenhly.ngaykcb,
                objPsMotaBenhly.macls, objPsMotaBenhly.mamt, objPsMotaBenhly.noidung);
        }
    }
}
