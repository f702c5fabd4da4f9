/*
 * Holds a timestamp ngay and five strings, which can be set through the five-argument constructor
 * or one property at a time.
 */
using System;

namespace DALCLS.Entity
{
    public class NhatKy
    {
        /// <summary>
        /// The initializer runs before either constructor body, so ngay holds the local time at
        /// which the object was built unless a caller sets it afterwards.
        /// </summary>
        public DateTime ngay { get; set; } = DateTime.Now;
        public string taikhoan { get; set; }
        public string tenmay { get; set; }
        public string tenbang { get; set; }
        public string tacvu { get; set; }
        public string noidung { get; set; }

        public NhatKy()
        {
        }

        public NhatKy(string taikhoan, string tenmay, string tenbang, string tacvu, string noidung)
        {
            this.taikhoan = taikhoan;
            this.tenmay = tenmay;
            this.tenbang = tenbang;
            this.tacvu = tacvu;
            this.noidung = noidung;
        }
    }
}
