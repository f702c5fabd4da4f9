/*
 * Holds the strings mamt, tenmt, macha and diengiai1 plus a decimal stt, with no logic.
 */
namespace DALCLS.Entity
{
    public class DmMotaBenhly
    {
        public string mamt { get; set; }
        public string tenmt { get; set; }
        public string macha { get; set; }
        public decimal stt { get; set; }
        public string diengiai1 { get; set; }
    }
}
