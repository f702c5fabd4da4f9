/*
 * Reads dmkhoql: the whole list, the rows of one maloai or khoaduoc value, or single columns of
 * one makho returned as a string or an int.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class KhoCPAdapter
    {
        private const string Kho = "SELECT * FROM dmkhoql";

        // The parent stores of the stores whose pharmacy flag is khoaduoc, as a comma-separated list.
        public string GetArrayKhoCPCha(int khoaduoc)
        {
            // DISTINCT drops repeated makhocha values, and string_agg joins them with commas in no
            // fixed order. With no matching row the aggregate is NULL, and the method returns an
            // empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(DISTINCT makhocha, ',') FROM dmkhoql WHERE khoaduoc = $1", khoaduoc));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(Kho + " ORDER BY makho");
        }

        public DataTable GetData(decimal loai)
        {
            // loai is bound as its ToString text in the current culture, so the comparison is on
            // text: 2m gives "2", but 2.0m gives "2.0".
            return DataProvider.GetTable(Kho + " WHERE maloai = $1 ORDER BY makho", loai.ToString());
        }

        public DataTable GetDataKho(int khoaduoc)
        {
            return DataProvider.GetTable(Kho + " WHERE khoaduoc = $1 ORDER BY makho", khoaduoc);
        }

        public string GetDienGiai(string khocp)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT diengiai FROM dmkhoql WHERE makho = $1", khocp));
        }

        public string GetKhoCPCha(string khocp)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT makhocha FROM dmkhoql WHERE makho = $1", khocp));
        }

        public int GetKhoaDuoc(string khocp)
        {
            return Convert.ToInt32(DataProvider.GetScalar("SELECT khoaduoc FROM dmkhoql WHERE makho = $1", khocp));
        }
    }
}
