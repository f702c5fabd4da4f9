/*
 * Holds the strings maphong, mabn and hoten and an int stt.
 */
namespace DALCLS.Entity
{
    public class GoiBenh
    {
        public string maphong { get; set; }
        public string mabn { get; set; }
        public string hoten { get; set; }
        public int stt { get; set; }
    }
}
