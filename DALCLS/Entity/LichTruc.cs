/*
 * Holds five strings and an int thutu; madv, maphong and tenmay also appear in CauHinhCLS and
 * HinhAnhTemp.
 */
namespace DALCLS.Entity
{
    public class LichTruc
    {
        public string madv { get; set; }
        public string maphong { get; set; }
        public string tenmay { get; set; }
        public string module { get; set; }
        public string manv { get; set; }
        public int thutu { get; set; }
    }
}
