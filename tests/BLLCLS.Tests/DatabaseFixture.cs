using System;
using System.IO;
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    // Makes a fresh database for the run on the server that CLS_CONNECTION names, loads schema.sql,
    // calls the adapters' CreateTable() members, and points CLS_CONNECTION at it.
    public class DatabaseFixture : IDisposable
    {
        private readonly string server = Environment.GetEnvironmentVariable("CLS_CONNECTION");
        private readonly string database = "bllcls_test_" + Guid.NewGuid().ToString("N");

        public DatabaseFixture()
        {
            DataProvider.ExecuteNonQuery("CREATE DATABASE " + database);
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(server);
            builder.Database = database;
            Environment.SetEnvironmentVariable("CLS_CONNECTION", builder.ConnectionString);
            DataProvider.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            new DALCLS.DataAdapter.BatThuongAdapter().CreateTable();
            new DALCLS.DataAdapter.SoCobasAdapter().CreateTable();
            new DALCLS.DataAdapter.PsTonKhoXQAdapter().CreateTable();
            new DALCLS.DataAdapter.PsHDXNCLSAdapter().CreateTable();
            new DALCLS.DataAdapter.BiRadsAdapter().CreateTable();
            new DALCLS.DataAdapter.CauHinhLoaiXNAdapter().CreateTable();
            new DALCLS.DataAdapter.CauHinhSAAdapter().CreateTable();
            new DALCLS.DataAdapter.CauHinhXNAdapter().CreateTable(0, 0, 0, 0, 0, 0);
            new DALCLS.DataAdapter.CauHinhXNAdapter().CreateTableViSinh();
            new DALCLS.DataAdapter.ChanDoanGiaiPhauAdapter().CreateTable();
            new DALCLS.DataAdapter.CauHinhSATimAdapter().CreateTable();
            new DALCLS.DataAdapter.ChiTietMotaBenhLyAdapter().CreateTable();
            using (NpgsqlConnection conn = DataProvider.OpenConnection())
            {
                new DALCLS.DataAdapter.LichTrucAdapter(0, conn).CreateTable();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CLS_CONNECTION", server);
            DataProvider.ExecuteNonQuery("DROP DATABASE " + database + " WITH (FORCE)");
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
