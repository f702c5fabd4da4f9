/*
 * Holds a byte array hinhanh with the strings mabn, makb and macls, the DateTimes ngaykcb and
 * ngaycd, a decimal stt, a bool chon and the thangkt and namkt pair. A new instance has chon false
 * and both dates set to DateTime.MinValue.
 */
using System;

namespace DALCLS.Entity
{
    public class PsHinhAnh
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public decimal stt { get; set; }
        public byte[] hinhanh { get; set; }
        public bool chon { get; set; }
        public DateTime ngaycd { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
