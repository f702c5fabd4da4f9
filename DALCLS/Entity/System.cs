/*
 * Holds five string properties, tents, giatri, diengiai, loai and module, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class System
    {
        public string tents { get; set; }
        public string giatri { get; set; }
        public string diengiai { get; set; }
        public string loai { get; set; }
        public string module { get; set; }
    }
}
