/*
 * Holds the strings mamt, noidung and macls and a decimal stt.
 */
namespace DALCLS.Entity
{
    public class DmChiTietMotaBenhly
    {
        public string mamt { get; set; }
        public decimal stt { get; set; }
        public string noidung { get; set; }
        public string macls { get; set; }
    }
}
