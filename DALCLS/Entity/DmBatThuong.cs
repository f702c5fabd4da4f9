/*
 * Holds five string properties; madv, maphong and tenmay also appear together in CauHinhCLS.
 */
namespace DALCLS.Entity
{
    public class DmBatThuong
    {
        public string mabt { get; set; }
        public string tenbt { get; set; }
        public string madv { get; set; }
        public string maphong { get; set; }
        public string tenmay { get; set; }
    }
}
