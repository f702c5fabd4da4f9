/*
 * Holds matat, manv and noidung, the three columns that VietTatAdapter reads and writes.
 */
namespace DALCLS.Entity
{
    public class VietTat
    {
        public string matat { get; set; }
        public string manv { get; set; }
        public string noidung { get; set; }
    }
}
