using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NormeLor.Frame.Core.Modules;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Service.Plugin.Config;
using System;
using System.Linq;

namespace Example
{
    /// <summary>
    /// Does the host's part: loads the module's services in order of priority, then reads the
    /// upload settings through the configuration service.
    /// </summary>
    public class Program
    {
        static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton<IGeneralCacheServer, GeneralCacheServer>();
            IModuleInitializer module = new ModuleInitializer();
            foreach (var action in module.ConfigureServicesActionsByPriorities.OrderBy(p => p.Key))
            {
                action.Value(builder.Services);
            }

            var app = builder.Build();
            var uploadConfig = app.Services.GetRequiredService<IConfigServerice>().GetUploadConfig();
            Console.WriteLine($"WebRootPath: {uploadConfig.WebRootPath}");
            Console.WriteLine($"ContentRootPath: {uploadConfig.ContentRootPath}");
        }
    }
}
