/*
 * Holds three strings, maphim, tenphim and kichthuoc, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class DmPhim
    {
        public string maphim { get; set; }
        public string tenphim { get; set; }
        public string kichthuoc { get; set; }
    }
}
