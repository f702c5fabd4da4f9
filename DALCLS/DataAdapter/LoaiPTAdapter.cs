/*
 * Looks up one surgery kind by its code; a null filter throws when ToString is called on it.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class LoaiPTAdapter
    {
        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT maloai, tenloai FROM dmloaipt WHERE maloai = $1", filter.ToString());
        }
    }
}
