/*
 * Adds the test kind NLS; ON CONFLICT makes repeated calls do nothing.
 */
namespace DALCLS.DataAdapter
{
    public class LoaiXNAdapter
    {
        public void InsertNLS()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO loaixn (maloaixn, tenloaixn) VALUES ('NLS', 'NLS') ON CONFLICT (maloaixn) DO NOTHING");
        }
    }
}
