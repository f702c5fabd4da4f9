namespace DALCLS.DataAdapter
{
    public class LoaiXNAdapter
    {
        // Adds the test kind NLS where it is missing.
        public void InsertNLS()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO loaixn (maloaixn, tenloaixn) VALUES ('NLS', 'NLS') ON CONFLICT (maloaixn) DO NOTHING");
        }
    }
}
