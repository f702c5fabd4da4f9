/*
 * Holds three strings, makho, tenkho and maloai, with no logic.
 */
namespace DALCLS.Entity
{
    public class DmKhoQL
    {
        public string makho { get; set; }
        public string tenkho { get; set; }
        public string maloai { get; set; }
    }
}
