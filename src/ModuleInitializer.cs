/*
 * Registers the config service in the module's service collection through the action keyed by
 * priority 20200.
 */
using Microsoft.Extensions.DependencyInjection;
using NormeLor.Frame.Core.Modules;
using NormeLor.Service.Plugin.Config.Implementation;
using System;
using System.Collections.Generic;

namespace NormeLor.Service.Plugin.Config
{
    public class ModuleInitializer : ModuleInitializerBase, IModuleInitializer
    {
        /// <summary>
        /// 服务配置
        /// </summary>
        public override IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities =>
           new Dictionary<int, Action<IServiceCollection>>
           {
               { 20200,AddCoreServices}
           };
        private void AddCoreServices(IServiceCollection services)
        {
            // Each resolve creates a new ConfigServerice, but all instances share the upload
            // settings cached in its static field.
            services.AddTransient<IConfigServerice, ConfigServerice>();
        }
    }
}
