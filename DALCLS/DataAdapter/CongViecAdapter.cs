/*
 * Lists job codes and names from dmcongviec, sorted by name.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CongViecAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT macv, tencv FROM dmcongviec ORDER BY tencv");
        }
    }
}
