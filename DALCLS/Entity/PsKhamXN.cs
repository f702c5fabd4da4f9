/*
 * Holds the strings mabn, makb, bschidinh, manv and tenmay, the DateTimes ngaykcb and ngayxn, and
 * the thangkt and namkt pair. Dates left unset stay at DateTime.MinValue.
 */
using System;

namespace DALCLS.Entity
{
    public class PsKhamXN
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public DateTime ngaykcb { get; set; }
        public string bschidinh { get; set; }
        public string manv { get; set; }
        public DateTime ngayxn { get; set; }
        public string tenmay { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
