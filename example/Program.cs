/*
 * Builds the web host as the loading framework would, then reads the upload settings through it.
 * Start registers the cache service first and then applies each module action to the same service
 * collection before Build, because nothing can be added once the provider exists. Main and the
 * tests resolve the config service from the built provider.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using NormeLor.Frame.Core.Modules;
using NormeLor.Service.Plugin.Caches;
using NormeLor.Service.Plugin.Config;
using System;
using System.Linq;

namespace Example
{
    public class Program
    {
        /// <summary>
        /// Does the host's part: the cache plug-in beside this module, then the module's actions in
        /// order of priority.
        /// </summary>
        public static WebApplication Start(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton<IGeneralCacheServer, GeneralCacheServer>();
            IModuleInitializer module = new ModuleInitializer();
            // OrderBy runs lower keys first, so key 0 comes before key 10, and because it is
            // stable, actions with equal keys keep the order the module gave them.
            foreach (var action in module.ConfigureServicesActionsByPriorities.OrderBy(p => p.Key))
            {
                action.Value(builder.Services);
            }
            return builder.Build();
        }

        static void Main(string[] args)
        {
            var uploadConfig = Start(args).Services.GetRequiredService<IConfigServerice>().GetUploadConfig();
            Console.WriteLine($"WebRootPath: {uploadConfig.WebRootPath}");
            Console.WriteLine($"ContentRootPath: {uploadConfig.ContentRootPath}");
        }
    }
}
