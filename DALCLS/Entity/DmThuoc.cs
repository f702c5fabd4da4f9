/*
 * Holds six string properties; cophim and loaiphim are stored as strings, not as bool values.
 */
namespace DALCLS.Entity
{
    public class DmThuoc
    {
        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public string khochan { get; set; }
        public string cophim { get; set; }
        public string loaiphim { get; set; }
    }
}
