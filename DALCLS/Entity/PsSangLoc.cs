/*
 * Holds eight strings and a DateTime ngaykcb, with no logic. The strings include manv_th, as in
 * PsKhamHA, and the thangkt and namkt pair.
 */
using System;

namespace DALCLS.Entity
{
    public class PsSangLoc
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string maso { get; set; }
        public string ketqua { get; set; }
        public string manv_th { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
