/*
 * Holds the strings maloai, macls and macls37, an int thutu and a bool khac.
 */
namespace DALCLS.Entity
{
    public class CauHinhXN
    {
        public string maloai { get; set; }
        public int thutu { get; set; }
        public string macls { get; set; }
        public string macls37 { get; set; }
        public bool khac { get; set; }
    }
}
