/*
 * Holds four strings (mabl, tenbl, maloai, macls) and a decimal stt.
 */
namespace DALCLS.Entity
{
    public class DmBenhLy
    {
        public string mabl { get; set; }
        public string tenbl { get; set; }
        public string maloai { get; set; }
        public string macls { get; set; }
        public decimal stt { get; set; }
    }
}
