/*
 * Reads every dmloaikhoql row's maloai and tenloai, ordered by maloai.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmLoaiKhoQLAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT maloai, tenloai FROM dmloaikhoql ORDER BY maloai");
        }
    }
}
