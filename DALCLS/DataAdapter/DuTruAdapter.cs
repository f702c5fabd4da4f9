/*
 * Reads and writes dutru rows and their dutruct lines. Insert and Update both go through Write,
 * which runs the header statement and, when a line table is given, replaces the lines. Both steps
 * run on the same transaction inside one ExecuteTransaction call. The single-argument overloads
 * pass null, which leaves the existing lines alone. GetMaxSoHD builds new sohd values, and
 * CheckSoHD tests whether one is already used.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class DuTruAdapter
    {
        public bool CheckNgayLap(string madv, DateTime ngaylv)
        {
            // Both sides are cast to date, so any time on the same day matches: an ngaylv of 14:30
            // matches an ngaylap of 08:00 that day.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dutru WHERE madv = $1 AND CAST(ngaylap AS date) = CAST($2 AS date))", madv, ngaylv);
        }

        public bool CheckSoHD(string sohd)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dutru WHERE sohd = $1)", sohd);
        }

        public decimal GetDaIn(string sohd)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT dain FROM dutru WHERE sohd = $1", sohd));
        }

        // The requisition filter (its sohd) of the kind and period.
        public DataTable GetDataBy(object filter, string loaidt, string thangkt, string namkt)
        {
            // The row comes back only when loaidt, thangkt and namkt also match, so a valid sohd
            // in another period gives an empty table.
            return DataProvider.GetTable("SELECT * FROM dutru WHERE sohd = $1 AND loaidt = $2 AND thangkt = $3 AND namkt = $4", filter.ToString(), loaidt, thangkt, namkt);
        }

        // The next number of the workstation's requisitions of the kind in the month: loaidt, thangkt and tenmay, then a sequence.
        public string GetMaxSoHD(string tenmay, string thangkt, string loaidt)
        {
            // The prefix is loaidt, then thangkt, then tenmay, with no separator; loaidt D,
            // thangkt 05 and tenmay M1 give the prefix D05M1.
            return DataProvider.NextCode("dutru", "sohd", loaidt + thangkt + tenmay);
        }

        public string GetTenDV(string madv)
        {
            return new DonViAdapter().GetTenDV(madv);
        }

        public DataTable GetTongHopXuat(string makho, DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            // Sums soluong per mahh over the dutru rows of makho in the period, taking dates from
            // tungay to denngay inclusive by calendar day. The LEFT JOIN keeps a mahh that has no
            // dmthuoc row, leaving its tenhh and dvt NULL.
            return DataProvider.GetTable("SELECT ct.mahh, t.tenhh, t.dvt, SUM(ct.soluong) AS soluong FROM dutru d JOIN dutruct ct ON ct.sohd = d.sohd"
                + " LEFT JOIN dmthuoc t ON t.mahh = ct.mahh WHERE d.makho = $1 AND CAST(d.ngaylap AS date) BETWEEN CAST($2 AS date) AND CAST($3 AS date)"
                + " AND d.thangkt = $4 AND d.namkt = $5 GROUP BY ct.mahh, t.tenhh, t.dvt ORDER BY ct.mahh", makho, tungay, denngay, thangkt, namkt);
        }

        public decimal GetTrangThai(string sohd)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT trangthai FROM dutru WHERE sohd = $1", sohd));
        }

        public void Insert(Entity.DuTru objDuTru)
        {
            // Passing null makes Write leave the dutruct lines untouched.
            Insert(objDuTru, null);
        }

        public void Insert(Entity.DuTru objDuTru, DataTable dtDuTruCT)
        {
            Write("INSERT INTO dutru (sohd, ngaylap, madv, makho, loaidt, tenmay, thangkt, namkt, trangthai) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)", objDuTru, dtDuTruCT);
        }

        public void Update(Entity.DuTru objDuTru)
        {
            Update(objDuTru, null);
        }

        public void Update(Entity.DuTru objDuTru, DataTable dtDuTruCT)
        {
            Write("UPDATE dutru SET ngaylap = $2, madv = $3, makho = $4, loaidt = $5, tenmay = $6, thangkt = $7, namkt = $8, trangthai = $9 WHERE sohd = $1", objDuTru, dtDuTruCT);
        }

        // Writes the requisition with sql and, where dtDuTruCT is given, puts its lines in place of those it had, in one transaction.
        private void Write(string sql, Entity.DuTru objDuTru, DataTable dtDuTruCT)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // The sql passed in must use $1 to $9 for sohd through trangthai, in this order.
                DataProvider.ExecuteNonQuery(tran, sql, objDuTru.sohd, objDuTru.ngaylap, objDuTru.madv, objDuTru.makho, objDuTru.loaidt, objDuTru.tenmay,
                    objDuTru.thangkt, objDuTru.namkt, objDuTru.trangthai);
                if (dtDuTruCT != null)
                {
                    // Old lines are deleted before the new ones are added. An empty dtDuTruCT
                    // therefore leaves the sohd with no dutruct lines, while null keeps the old
                    // ones.
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM dutruct WHERE sohd = $1", objDuTru.sohd);
                    foreach (DataRow row in dtDuTruCT.Rows)
                    {
                        // Each row must have mahh and soluong columns; any other columns are
                        // ignored.
                        DataProvider.ExecuteNonQuery(tran, "INSERT INTO dutruct (sohd, mahh, soluong) VALUES ($1, $2, $3)", objDuTru.sohd, row["mahh"], row["soluong"]);
                    }
                }
            });
        }

        public void UpdateDaIn(string sohd)
        {
            DataProvider.ExecuteNonQuery("UPDATE dutru SET dain = 1 WHERE sohd = $1", sohd);
        }
    }
}
