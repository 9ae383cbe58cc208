// Stand-in for the sibling cache plug-in that the host loads beside this one; nothing on it is
// called here.
namespace NormeLor.Service.Plugin.Caches
{
    public interface IGeneralCacheServer
    {
    }

    public class GeneralCacheServer : IGeneralCacheServer
    {
    }
}
