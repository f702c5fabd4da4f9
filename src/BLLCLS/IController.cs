/*
 * Declares the add, remove, update and table-query contract that the controller classes implement.
 */
using System.Data;

namespace BLLCLS
{
    public interface IController
    {
        void Add();
        void Remove();
        void Update();
        DataTable GetData();
        DataTable GetDataBy(object filter);
    }
}
