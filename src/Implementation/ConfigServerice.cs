/*
 * Loads configuration files through ConfigHelper, turning any read failure into a logged error and
 * a null result. GetUploadConfig uses ReadConfig to load the upload settings, adds the host's web
 * and content root paths, and stores the result in a static field so later calls on any instance
 * reuse it.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Frame.Core.Common.Helper;
using NormeLor.Frame.Core.Services;
using NormeLor.Plugin.Models.Config;
using System;

namespace NormeLor.Service.Plugin.Config.Implementation
{
    public class ConfigServerice : ServiceBase, IConfigServerice
    {
        private static UploadConfig uploadConfig;
        private readonly IWebHostEnvironment hostingEnvironment;
        private readonly IGeneralCacheServer generalCacheServer;
        private readonly ILogger _logger;

        public ConfigServerice(ILoggerFactory loggerFactory,
            IWebHostEnvironment _hostingEnvironment,
            IGeneralCacheServer _generalCacheServer)
        {
            generalCacheServer = _generalCacheServer;
            hostingEnvironment = _hostingEnvironment;

            _logger = loggerFactory.CreateLogger<ConfigServerice>();
        }

        public T ReadConfig<T>(string file) where T : class, new()
        {
            var helper = new ConfigHelper();
            // Stays null when the reader throws, so callers get null instead of an exception.
            T data = default(T);
            try
            {
                data = helper.Reader<T>(file);

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"读取配置文件:{file}");
            }

            return data;
        }


        public UploadConfig GetUploadConfig()
        {
            // The static field outlives each instance, so once it is set the cached object is
            // returned without rereading the file.
            if (uploadConfig == null)
            {
                // A missing or unreadable file yields null here, and a default UploadConfig
                // replaces it.
                var config = ReadConfig<UploadConfig>("config/Upload.json") ?? new UploadConfig();
                config.WebRootPath = hostingEnvironment.WebRootPath;
                config.ContentRootPath = hostingEnvironment.ContentRootPath;
                uploadConfig = config;
            }
            return uploadConfig;
        }


    }
}
