/*
 * Lists ethnic group codes and names from dmdantoc, sorted by code.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DanTocAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT madantoc, tendantoc FROM dmdantoc ORDER BY madantoc");
        }
    }
}
