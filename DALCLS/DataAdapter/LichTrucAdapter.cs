/*
 * Keeps the lichtruc roster of staff per unit, room, workstation and module, each with a sort
 * order thutu. Every query filters on the loai fixed at construction through the shared Noi
 * clause, with manv as $6 and thutu as $7 extending it. The second Update reads the roster through
 * the constructor's connection and rewrites it on another connection inside one transaction.
 */
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The duty roster of one kind (loai); every member runs on the connection given to the constructor.
    public class LichTrucAdapter
    {
        private int loai;
        private NpgsqlConnection conn;

        /// <summary>
        /// The parameter numbers are fixed, so callers must pass loai, madv, maphong, tenmay and
        /// module first and in that order to bind $1 to $5; appending "AND manv = $6" narrows the
        /// clause to one staff member.
        /// </summary>
        private const string Noi = " WHERE loai = $1 AND madv = $2 AND maphong = $3 AND tenmay = $4 AND module = $5";
        /// <summary>
        /// Shared by Insert and the copying Update; the primary key that CreateTable declares makes
        /// a second insert with the same six key columns fail.
        /// </summary>
        private const string Them = "INSERT INTO lichtruc (loai, madv, maphong, tenmay, module, manv, thutu) VALUES ($1, $2, $3, $4, $5, $6, $7)";

        public LichTrucAdapter(int loai, NpgsqlConnection conn)
        {
            this.loai = loai;
            this.conn = conn;
        }

        public bool CheckExists(string madv, string maphong, string tenmay, string module, string manv)
        {
            // EXISTS always yields one boolean row, so the cast has a value even when nothing
            // matches.
            return (bool)DataProvider.GetScalar(conn, "SELECT EXISTS (SELECT 1 FROM lichtruc" + Noi + " AND manv = $6)", loai, madv, maphong, tenmay, module, manv);
        }

        public void CreateTable()
        {
            // IF NOT EXISTS leaves an existing table untouched, so repeated calls change nothing.
            DataProvider.ExecuteNonQuery(conn, "CREATE TABLE IF NOT EXISTS lichtruc (loai integer NOT NULL, madv text NOT NULL, maphong text NOT NULL, tenmay text NOT NULL,"
                + " module text NOT NULL, manv text NOT NULL, thutu integer NOT NULL DEFAULT 0, PRIMARY KEY (loai, madv, maphong, tenmay, module, manv))");
        }

        public void Delete(Entity.LichTruc objLichTruc)
        {
            DataProvider.ExecuteNonQuery(conn, "DELETE FROM lichtruc" + Noi + " AND manv = $6", loai, objLichTruc.madv, objLichTruc.maphong, objLichTruc.tenmay,
                objLichTruc.module, objLichTruc.manv);
        }

        public DataTable GetDataBy(string madv, string maphong, string tenmay, string module)
        {
            return DataProvider.GetTable(conn, "SELECT * FROM lichtruc" + Noi + " ORDER BY thutu, manv", loai, madv, maphong, tenmay, module);
        }

        public void Insert(Entity.LichTruc objLichTruc)
        {
            DataProvider.ExecuteNonQuery(conn, Them, loai, objLichTruc.madv, objLichTruc.maphong, objLichTruc.tenmay, objLichTruc.module, objLichTruc.manv, objLichTruc.thutu);
        }

        public void Update(Entity.LichTruc objLichTruc)
        {
            // Only thutu changes; the row is found by its full key, so a changed manv or other key
            // column matches no row and nothing is updated.
            DataProvider.ExecuteNonQuery(conn, "UPDATE lichtruc SET thutu = $7" + Noi + " AND manv = $6", loai, objLichTruc.madv, objLichTruc.maphong, objLichTruc.tenmay,
                objLichTruc.module, objLichTruc.manv, objLichTruc.thutu);
        }

        // Copies this roster of the unit, room, workstation and module onto the database of connNew, in place of the one there.
        public void Update(string madv, string maphong, string tenmay, string module, NpgsqlConnection connNew)
        {
            // Read through conn before the transaction opens on connNew, so the source and the
            // target can be different databases.
            DataTable dt = GetDataBy(madv, maphong, tenmay, module);
            DataProvider.ExecuteTransaction(connNew, delegate(NpgsqlTransaction tran)
            {
                // Without the manv filter this clears the whole roster for these five keys on the
                // target, so staff missing from the source are removed there; an empty dt leaves
                // it empty.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM lichtruc" + Noi, loai, madv, maphong, tenmay, module);
                foreach (DataRow row in dt.Rows)
                {
                    // The key columns come from the parameters and not from the row; only manv and
                    // thutu are taken from each source row.
                    DataProvider.ExecuteNonQuery(tran, Them, loai, madv, maphong, tenmay, module, row["manv"], row["thutu"]);
                }
            });
        }
    }
}
