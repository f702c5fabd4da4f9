/*
 * Reads and writes per-machine settings in cauhinhmay. A row is found by tenmay with tenmayw (the
 * May clause), by tenmayw with module, or by madv, maphong and tenmay. Boolean checks go through
 * EXISTS, so a missing row reads as false. The text columns are read through GetCot.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CauHinhMayAdapter
    {
        private const string May = " WHERE tenmay = $1 AND tenmayw = $2";

        private string GetCot(string column, string tenmay, string tenmayw)
        {
            // column is spliced in as SQL text rather than bound, and the three callers below pass
            // fixed names. A missing row or a null value comes back as "".
            return Convert.ToString(DataProvider.GetScalar("SELECT " + column + " FROM cauhinhmay" + May, tenmay, tenmayw));
        }

        public void AlterSizeColumnFolder()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE cauhinhmay ALTER COLUMN folder TYPE text");
        }

        public bool CheckCobas(string tenmay, string tenmayw)
        {
            // A bare boolean in WHERE treats a null cobas like false, the same as a missing row.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhmay" + May + " AND cobas)", tenmay, tenmayw);
        }

        public bool CheckColumnFolder()
        {
            return DataProvider.ColumnExists("cauhinhmay", "folder");
        }

        public void CreateColumn(string columnName)
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE cauhinhmay ADD COLUMN IF NOT EXISTS " + DataProvider.QuoteName(columnName) + " text");
        }

        public bool Exist(string tenmay, string tenmayw, string madv, string module)
        {
            // All four values must match; the two-argument overload below ignores tenmay and madv.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhmay" + May + " AND madv = $3 AND module = $4)", tenmay, tenmayw, madv, module);
        }

        public bool Exist(string tenmayw, string module)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhmay WHERE tenmayw = $1 AND module = $2)", tenmayw, module);
        }

        public DataRow GetCauHinhMay(string tenmayw, string module)
        {
            return DataProvider.GetRow("SELECT * FROM cauhinhmay WHERE tenmayw = $1 AND module = $2", tenmayw, module);
        }

        public string GetFolderImage(string tenmay, string tenmayW)
        {
            return GetCot("folder", tenmay, tenmayW);
        }

        public string GetFolderXQ_KTS(string tenmay, string tenmayW)
        {
            return GetCot("folderxq_kts", tenmay, tenmayW);
        }

        public string GetLoaiCapture(string tenmay, string tenmayW)
        {
            return GetCot("loaicapture", tenmay, tenmayW);
        }

        public bool GetSinhThiet(string madv, string maphong, string tenmay)
        {
            // Unlike the other checks, this finds the row by madv, maphong and tenmay, whatever
            // its tenmayw.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhmay WHERE madv = $1 AND maphong = $2 AND tenmay = $3 AND sinhthiet)", madv, maphong, tenmay);
        }

        public bool GetTestCLS(string tenmay, string tenmayW)
        {
            // A null or zero test_cls both give false.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhmay" + May + " AND test_cls <> 0)", tenmay, tenmayW);
        }

        public void Insert(string madv, string tendv, bool tutruc, string khott, string tenkhott, string tenmay, string tenmayw, string module)
        {
            // maphong, the folder columns and loaicapture are not written here.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhmay (madv, tendv, tutruc, khott, tenkhott, tenmay, tenmayw, module) VALUES ($1, $2, $3, $4, $5, $6, $7, $8)",
                madv, tendv, tutruc, khott, tenkhott, tenmay, tenmayw, module);
        }

        public void SetNotUseCobas(string tenmay, string tenmayw)
        {
            // No matching row means nothing changes and no error is raised; SetUseCobas behaves
            // the same.
            DataProvider.ExecuteNonQuery("UPDATE cauhinhmay SET cobas = false" + May, tenmay, tenmayw);
        }

        public void SetUseCobas(string tenmay, string tenmayw)
        {
            DataProvider.ExecuteNonQuery("UPDATE cauhinhmay SET cobas = true" + May, tenmay, tenmayw);
        }

        public void Update(string madv, string maphong, string tenmay, bool sinhthiet)
        {
            // This sets sinhthiet on every row matching the three values, across all tenmayw.
            DataProvider.ExecuteNonQuery("UPDATE cauhinhmay SET sinhthiet = $4 WHERE madv = $1 AND maphong = $2 AND tenmay = $3", madv, maphong, tenmay, sinhthiet);
        }

        // Rewrites the settings of the workstation that was named tenmayOld, under its name tenmay.
        public void Update(string madv, string tendv, bool tutruc, string khott, string tenkhott, string tenmay, string tenmayOld, string tenmayw, string module)
        {
            // The placeholders are not in column order: $6 is the new name, $7 the old name used
            // to find the row, $8 tenmayw and $9 the module, so the argument list must keep this
            // order. tenmayw is matched but never changed.
            DataProvider.ExecuteNonQuery("UPDATE cauhinhmay SET madv = $1, tendv = $2, tutruc = $3, khott = $4, tenkhott = $5, tenmay = $6, module = $9"
                + " WHERE tenmay = $7 AND tenmayw = $8", madv, tendv, tutruc, khott, tenkhott, tenmay, tenmayOld, tenmayw, module);
        }
    }
}
