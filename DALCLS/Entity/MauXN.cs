/*
 * Pairs two string properties, mamau and tenmau, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class MauXN
    {
        public string mamau { get; set; }
        public string tenmau { get; set; }
    }
}
