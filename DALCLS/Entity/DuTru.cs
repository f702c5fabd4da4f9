/*
 * Holds sohd, a DateTime ngaylap, the strings madv, makho, loaidt and tenmay, the thangkt and
 * namkt pair, and a decimal trangthai; sohd is also a field of DuTruCT.
 */
using System;

namespace DALCLS.Entity
{
    public class DuTru
    {
        public string sohd { get; set; }
        public DateTime ngaylap { get; set; }
        public string madv { get; set; }
        public string makho { get; set; }
        public string loaidt { get; set; }
        public string tenmay { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
        public decimal trangthai { get; set; }
    }
}
