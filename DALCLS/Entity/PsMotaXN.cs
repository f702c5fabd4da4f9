/*
 * Holds the strings mabn, makb, maloai, manv and mota, the DateTimes ngaykcb and ngayxn, and an
 * int lanthu, with no logic or validation.
 */
using System;

namespace DALCLS.Entity
{
    public class PsMotaXN
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public DateTime ngaykcb { get; set; }
        public string maloai { get; set; }
        public int lanthu { get; set; }
        public DateTime ngayxn { get; set; }
        public string manv { get; set; }
        public string mota { get; set; }
    }
}
