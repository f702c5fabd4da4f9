/*
 * Holds three strings, mabr, tenbr and noidung, with no logic.
 */
namespace DALCLS.Entity
{
    public class BiRads
    {
        public string mabr { get; set; }
        public string tenbr { get; set; }
        public string noidung { get; set; }
    }
}
