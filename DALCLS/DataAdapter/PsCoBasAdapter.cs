/*
 * Insert writes an order and its services in one transaction, together with the ASTM message to
 * send. UpdateDaGui records the sent state, UpdateTam and Update store the held and result
 * messages, and CheckKetQua and GetDataKQ find orders that have results. CreateTable builds the
 * schema, and the CreateColumn methods extend an older pscobasct. tenmay_tam marks which
 * workstation holds an order: one UpdateTH_Tam sets it and the other releases every order of a
 * workstation.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The exchange with the Cobas analysers, kept as tables: an order (pscobas) with the ASTM message sent, the one read back
    // and the one held meanwhile, and its services (pscobasct) under their Cobas ids.
    public class PsCoBasAdapter
    {
        /// <summary>
        /// $1 is mabn and $2 is soid, so callers pass those two first and number any further
        /// parameters from $3.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND soid = $2";
        /// <summary>
        /// coketqua tells whether a result message is stored without loading its bytes.
        /// </summary>
        private const string Don = "SELECT mabn, makb, soid, ngaykcb, sttngay, dagui, tenmay_tam, astm_ketqua IS NOT NULL AS coketqua FROM pscobas";
        /// <summary>
        /// Each service row comes with its order's sttngay and dagui.
        /// </summary>
        private const string ChiDinh = "SELECT ct.*, c.sttngay, c.dagui FROM pscobasct ct JOIN pscobas c ON c.mabn = ct.mabn AND c.soid = ct.soid";

        public bool CheckCobas(string mabn, string idcobas)
        {
            // Matches the patient and Cobas id across all visits; the overload below narrows the
            // match to one visit.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pscobasct WHERE mabn = $1 AND idcobas = $2)", mabn, idcobas);
        }

        public bool CheckCobas(string mabn, string makb, string idcobas)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pscobasct WHERE mabn = $1 AND makb = $2 AND idcobas = $3)", mabn, makb, idcobas);
        }

        public bool CheckKetQua(string mabn, string soid)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pscobas" + Key + " AND astm_ketqua IS NOT NULL)", mabn, soid);
        }

        public void CreateColumnIdCobas()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pscobasct ADD COLUMN IF NOT EXISTS idcobas text");
        }

        public void CreateColumnSoLuong()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pscobasct ADD COLUMN IF NOT EXISTS soluong numeric NOT NULL DEFAULT 1");
        }

        public void CreateTable()
        {
            // Deleting an order cascades to its services through the foreign key; sttngay and
            // dagui default to 0.
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS pscobas (mabn text NOT NULL, soid text NOT NULL, makb text, ngaykcb timestamp, astm_gui bytea,"
                + " astm_ketqua bytea, astm_tam bytea, sttngay integer NOT NULL DEFAULT 0, dagui integer NOT NULL DEFAULT 0, tenmay_tam text, PRIMARY KEY (mabn, soid));"
                + " CREATE TABLE IF NOT EXISTS pscobasct (mabn text NOT NULL, soid text NOT NULL, makb text, macls text NOT NULL, idcobas text,"
                + " soluong numeric NOT NULL DEFAULT 1, PRIMARY KEY (mabn, soid, macls), FOREIGN KEY (mabn, soid) REFERENCES pscobas ON DELETE CASCADE)");
        }

        // Takes the services of dt (its macls) off the order, and the order itself once it has none left.
        public void Delete(string mabn, string makb, string soid, string namkt, DateTime ngaykcb, DataTable dt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each row of dt needs a macls column; a service that is not on the order
                    // matches nothing.
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM pscobasct" + Key + " AND macls = $3", mabn, soid, row["macls"]);
                }
                // This check runs after the deletions in the same transaction and so sees them.
                // For example, an order with three services and a dt holding two keeps the order
                // with one service left.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM pscobas" + Key + " AND NOT EXISTS (SELECT 1 FROM pscobasct ct WHERE ct.mabn = $1 AND ct.soid = $2)", mabn, soid);
            });
        }

        public bool Exist(string mabn, string soid)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pscobas" + Key + ")", mabn, soid);
        }

        private byte[] GetASTM(string column, string mabn, string soid)
        {
            // column comes only from the three wrappers below, each passing a fixed name, because
            // it is spliced into the SQL.
            return (byte[])DataProvider.GetScalar("SELECT " + column + " FROM pscobas" + Key, mabn, soid);
        }

        public Byte[] GetASTM_Gui(string mabn, string soid)
        {
            return GetASTM("astm_gui", mabn, soid);
        }

        public Byte[] GetASTM_KetQua(string mabn, string soid)
        {
            return GetASTM("astm_ketqua", mabn, soid);
        }

        public Byte[] GetASTM_Tam(string mabn, string soid)
        {
            return GetASTM("astm_tam", mabn, soid);
        }

        public DataTable GetChiDinh()
        {
            // Lists the services of orders not yet sent (dagui 0), oldest visit first.
            return DataProvider.GetTable(ChiDinh + " WHERE c.dagui = 0 ORDER BY c.ngaykcb, ct.soid, ct.macls");
        }

        public DataTable GetChiDinh(string mabn, string makb, string idcobas)
        {
            // Finds services by Cobas id within one visit.
            return DataProvider.GetTable(ChiDinh + " WHERE ct.mabn = $1 AND ct.makb = $2 AND ct.idcobas = $3 ORDER BY ct.macls", mabn, makb, idcobas);
        }

        public DataTable GetChiDinh(string mabn, string makb, string soid, DateTime ngaykcb)
        {
            // ngaykcb must equal the stored timestamp exactly, not just its date.
            return DataProvider.GetTable(ChiDinh + " WHERE ct.mabn = $1 AND ct.makb = $2 AND ct.soid = $3 AND c.ngaykcb = $4 ORDER BY ct.macls", mabn, makb, soid, ngaykcb);
        }

        public string GetDaGui(string mabn, string soid)
        {
            // dagui is returned as text, and an unknown order gives an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT dagui FROM pscobas" + Key, mabn, soid));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(Don + " ORDER BY ngaykcb, soid");
        }

        public DataTable GetData(DateTime ngaykcb)
        {
            // Matches by date only and sorts by the daily sequence sttngay.
            return DataProvider.GetTable(Don + " WHERE CAST(ngaykcb AS date) = CAST($1 AS date) ORDER BY sttngay", ngaykcb);
        }

        public DataTable GetDataKQ(DateTime ngaykcb)
        {
            return DataProvider.GetTable(Don + " WHERE CAST(ngaykcb AS date) = CAST($1 AS date) AND astm_ketqua IS NOT NULL ORDER BY sttngay", ngaykcb);
        }

        public string GetMaBN(string soid)
        {
            // Finds the patient from soid alone, without mabn.
            return Convert.ToString(DataProvider.GetScalar("SELECT mabn FROM pscobas WHERE soid = $1", soid));
        }

        public string GetSTTNgay(string mabn, string soid)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT sttngay FROM pscobas" + Key, mabn, soid));
        }

        // The workstation that holds the order of the service idcobas.
        public string GetTenMayTam(string mabn, string makb, string idcobas)
        {
            // The join maps the Cobas id to its order; when no workstation holds it, the null
            // holder becomes an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT c.tenmay_tam FROM pscobas c JOIN pscobasct ct ON ct.mabn = c.mabn AND ct.soid = c.soid"
                + " WHERE ct.mabn = $1 AND ct.makb = $2 AND ct.idcobas = $3", mabn, makb, idcobas));
        }

        public void Insert(string mabn, string makb, string soid, DateTime ngaykcb, Byte[] astm_gui, Int32 sttngay, Int32 dagui, DataTable dt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Sets astm_gui, sttngay and dagui; the result, the held message and the holder
                // start as null.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO pscobas (mabn, makb, soid, ngaykcb, astm_gui, sttngay, dagui) VALUES ($1, $2, $3, $4, $5, $6, $7)",
                    mabn, makb, soid, ngaykcb, astm_gui, sttngay, dagui);
                foreach (DataRow row in dt.Rows)
                {
                    // Each row of dt needs macls, idcobas and soluong columns; a repeated macls
                    // breaks the primary key and fails the insert inside the transaction.
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO pscobasct (mabn, soid, makb, macls, idcobas, soluong) VALUES ($1, $2, $3, $4, $5, $6)",
                        mabn, soid, makb, row["macls"], row["idcobas"], row["soluong"]);
                }
            });
        }

        public bool Update(string mabn, string soid, Byte[] astm_ketqua)
        {
            // Returns true only when the order exists; an unknown mabn and soid writes nothing and
            // returns false.
            return DataProvider.ExecuteNonQuery("UPDATE pscobas SET astm_ketqua = $3" + Key, mabn, soid, astm_ketqua) > 0;
        }

        public void UpdateDaGui(string mabn, string soid, Int32 dagui)
        {
            DataProvider.ExecuteNonQuery("UPDATE pscobas SET dagui = $3" + Key, mabn, soid, dagui);
        }

        public void UpdateTH_Tam(string mabn, string makb, string soid, string tenmay_tam)
        {
            // Parameters follow Key (mabn $1, soid $2), then makb is $3 and tenmay_tam is $4 in
            // argument order; makb must match as well.
            DataProvider.ExecuteNonQuery("UPDATE pscobas SET tenmay_tam = $4" + Key + " AND makb = $3", mabn, soid, makb, tenmay_tam);
        }

        public void UpdateTH_Tam(string tenmay_tam)
        {
            // Releases every order held by that workstation at once.
            DataProvider.ExecuteNonQuery("UPDATE pscobas SET tenmay_tam = NULL WHERE tenmay_tam = $1", tenmay_tam);
        }

        public bool UpdateTam(string mabn, string soid, Byte[] astm_tam)
        {
            // As with Update, false means that no order matched.
            return DataProvider.ExecuteNonQuery("UPDATE pscobas SET astm_tam = $3" + Key, mabn, soid, astm_tam) > 0;
        }
    }
}
