using System;

namespace DALCLS.DataAdapter
{
    public class NgayLVAdapter
    {
        public bool CheckNgay2Thang(DateTime ngay)
        {
            return (bool)DataProvider.GetScalar("SELECT COUNT(*) > 1 FROM thangkt WHERE CAST($1 AS date) BETWEEN tungay AND denngay", ngay);
        }

        // Whether the working day lies in the period thang, written as GetThangNam writes it.
        public Boolean GetData(DateTime ngaylv, string thang)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM thangkt WHERE thangkt || namkt = $2 AND CAST($1 AS date) BETWEEN tungay AND denngay)",
                ngaylv, thang);
        }

        // The month and year of the period that the working day lies in, as MMyyyy; "" where none holds it.
        public string GetThangNam(DateTime ngaylv)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT thangkt || namkt FROM thangkt WHERE CAST($1 AS date) BETWEEN tungay AND denngay ORDER BY tungay DESC",
                ngaylv));
        }
    }
}
