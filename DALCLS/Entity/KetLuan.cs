/*
 * Holds four strings, maketluan, manv, macls and noidung, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class KetLuan
    {
        public string maketluan { get; set; }
        public string manv { get; set; }
        public string macls { get; set; }
        public string noidung { get; set; }
    }
}
