/*
 * Holds the strings madt and tendt and a decimal bhyt, with no logic.
 */
namespace DALCLS.Entity
{
    public class DmDoiTuong
    {
        public string madt { get; set; }
        public string tendt { get; set; }
        public decimal bhyt { get; set; }
    }
}
