/*
 * Defines how to load a typed configuration file and get the upload settings.
 */
using NormeLor.Plugin.Models.Config;


namespace NormeLor.Service.Plugin.Config
{
    /// <summary>
    /// 配置服务接口
    /// </summary>
    public interface IConfigServerice
    {
        T ReadConfig<T>(string file) where T : class, new();

        UploadConfig GetUploadConfig();
    }
}
