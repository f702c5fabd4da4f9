/*
 * Holds the strings mabn, makb and macls, a DateTime ngaykcb, the strings madv, maphong and
 * tenmay, and a byte array hinhanh. The array is kept by reference, not copied.
 */
using System;

namespace DALCLS.Entity
{
    public class HinhAnhTemp
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string madv { get; set; }
        public string maphong { get; set; }
        public string tenmay { get; set; }
        public byte[] hinhanh { get; set; }
    }
}
