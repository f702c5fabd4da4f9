/*
 * Creates the slot table and fills each kind with numbered slots, then reads slots, and services
 * that no slot holds yet. It writes services into slots by macls or macls37, chosen by tt37. Slots
 * are created only by CreateTable, Insert and AddKhac; the Update overloads only fill existing
 * ones. The public Update overloads wrap the private one in ExecuteTransaction, and one of them
 * also rewrites cauhinhvisinh.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The layout of the laboratory result sheets: each kind (HH haematology, SH biochemistry, NT urine, CM coagulation,
    // VS microbiology, ND other) has numbered slots (thutu), each holding a service by its code or its Circular 37 code.
    public class CauHinhXNAdapter
    {
        private const string ChuaCauHinh = "SELECT macls, macls37, tencls FROM dmcls WHERE maloai = $1 AND ";

        public void AddKhac(string maloai, int thutu)
        {
            // (maloai, thutu) is the primary key, so a slot number already in use fails with a key
            // violation.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhxn (maloai, thutu, khac) VALUES ($1, $2, true)", maloai, thutu);
        }

        public bool CheckMaCLS37()
        {
            return DataProvider.ColumnExists("dmcls", "macls37");
        }

        // Makes the table with the given number of slots for each kind, adding the slots that are missing.
        public void CreateTable(int nHH, int nSH, int nNT, int nCM, int nVS, int nND)
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS cauhinhxn (maloai text NOT NULL, thutu integer NOT NULL, macls text, macls37 text,"
                + " khac boolean NOT NULL DEFAULT false, PRIMARY KEY (maloai, thutu))");
            // Each kind gets slots 1..n, and ON CONFLICT DO NOTHING keeps existing slots and their
            // contents. With nHH 3 when HH has slots 1 and 2, only slot 3 is added. A count of 0
            // adds none, and a smaller count removes none.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhxn (maloai, thutu) SELECT k.maloai, g FROM (VALUES ('HH', $1), ('SH', $2), ('NT', $3), ('CM', $4),"
                + " ('VS', $5), ('ND', $6)) AS k (maloai, n), generate_series(1, k.n) AS g ON CONFLICT DO NOTHING", nHH, nSH, nNT, nCM, nVS, nND);
        }

        public void CreateTableViSinh()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS cauhinhvisinh (macls text PRIMARY KEY, thutu integer NOT NULL DEFAULT 0)");
        }

        // Drops the function cauhinhxn_ketqua that earlier versions laid the sheets out with.
        public void DeleteFunction()
        {
            DataProvider.ExecuteNonQuery("DROP FUNCTION IF EXISTS cauhinhxn_ketqua");
        }

        // The slot that holds macls in the kind; "" where none does.
        public string Exists(string macls, string maloai)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT thutu FROM cauhinhxn WHERE macls = $1 AND maloai = $2", macls, maloai));
        }

        public string Exists37(string macls37, string maloai)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT thutu FROM cauhinhxn WHERE macls37 = $1 AND maloai = $2", macls37, maloai));
        }

        public bool ExistsSTT(string maloai, int thutu)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhxn WHERE maloai = $1 AND thutu = $2)", maloai, thutu);
        }

        public DataTable GetCauHinhViSinh()
        {
            return DataProvider.GetTable("SELECT v.macls, c.tencls, v.thutu FROM cauhinhvisinh v LEFT JOIN dmcls c ON c.macls = v.macls ORDER BY v.thutu, v.macls");
        }

        public DataTable GetChuaCauHinhXN(string maloai)
        {
            // The IS NOT NULL filter matters: NOT IN against a list that holds a NULL is never
            // true, so one empty slot would hide every service. The subquery spans all kinds, so a
            // service placed under another kind counts as placed.
            return DataProvider.GetTable(ChuaCauHinh + "macls NOT IN (SELECT macls FROM cauhinhxn WHERE macls IS NOT NULL) ORDER BY macls", maloai);
        }

        public DataTable GetChuaCauHinhXN37(string maloai)
        {
            // The same NULL guard applies to the macls37 list.
            return DataProvider.GetTable(ChuaCauHinh + "macls37 NOT IN (SELECT macls37 FROM cauhinhxn WHERE macls37 IS NOT NULL) ORDER BY macls37", maloai);
        }

        public DataTable GetData()
        {
            // The LEFT JOIN keeps empty slots with a null tencls; the name is joined by macls, so
            // a slot filled only through macls37 shows no name either.
            return DataProvider.GetTable("SELECT x.*, c.tencls FROM cauhinhxn x LEFT JOIN dmcls c ON c.macls = x.macls ORDER BY x.maloai, x.thutu");
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT x.*, c.tencls FROM cauhinhxn x LEFT JOIN dmcls c ON c.macls = x.macls WHERE x.maloai = $1 ORDER BY x.thutu", filter.ToString());
        }

        public void Insert(string maloai, int soluong)
        {
            // Slots are appended after the kind's highest number: with a maximum of 5 and soluong
            // 3, this adds 6, 7 and 8. An empty kind starts at 1, because COALESCE gives 0.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhxn (maloai, thutu) SELECT $1, m.thutu + g FROM (SELECT COALESCE(MAX(thutu), 0) AS thutu FROM cauhinhxn"
                + " WHERE maloai = $1) AS m, generate_series(1, $2) AS g", maloai, soluong);
        }

        public void InsertCauHinhViSinh()
        {
            // ON CONFLICT keeps existing entries with their thutu, and new VS services take the
            // default thutu of 0.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhvisinh (macls) SELECT macls FROM dmcls WHERE maloai = 'VS' ON CONFLICT DO NOTHING");
        }

        public void Update(DataTable dt, DataTable dtViSinh, int tt37)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                Update(tran, dt, tt37);
                // cauhinhvisinh is replaced wholesale by dtViSinh, on the same tran as the slot
                // updates.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM cauhinhvisinh");
                foreach (DataRow row in dtViSinh.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO cauhinhvisinh (macls, thutu) VALUES ($1, $2)", row["macls"], row["thutu"]);
                }
            });
        }

        public void Update(DataTable dt, int tt37)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                Update(tran, dt, tt37);
            });
        }

        // Puts each row's service (macls, or macls37 where tt37 is 1) in its slot (maloai, thutu).
        private void Update(NpgsqlTransaction tran, DataTable dt, int tt37)
        {
            // Any tt37 other than 1 selects macls.
            string column = tt37 == 1 ? "macls37" : "macls";
            foreach (DataRow row in dt.Rows)
            {
                // The column name comes only from the fixed pair above. dt must have maloai, thutu
                // and that column. A row naming a missing slot updates nothing, and the other code
                // column keeps its value.
                DataProvider.ExecuteNonQuery(tran, "UPDATE cauhinhxn SET " + column + " = $3 WHERE maloai = $1 AND thutu = $2", row["maloai"], row["thutu"], row[column]);
            }
        }

        public void Update(string maloai)
        {
            // This empties every slot of the kind but keeps the slots and their khac flags.
            DataProvider.ExecuteNonQuery("UPDATE cauhinhxn SET macls = NULL, macls37 = NULL WHERE maloai = $1", maloai);
        }
    }
}
