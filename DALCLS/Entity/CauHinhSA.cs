/*
 * Carries the strings macls and mau plus an int loai, with no logic.
 */
namespace DALCLS.Entity
{
    public class CauHinhSA
    {
        public string macls { get; set; }
        public int loai { get; set; }
        public string mau { get; set; }
    }
}
