// Stand-in for the host framework NormeLor.Frame.Core, which loads each module and is not to be
// had: only the members that the plug-in uses.
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace NormeLor.Frame.Core.Modules
{
    public interface IModuleInitializer
    {
        IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities { get; }
    }

    public abstract class ModuleInitializerBase : IModuleInitializer
    {
        public abstract IEnumerable<KeyValuePair<int, Action<IServiceCollection>>> ConfigureServicesActionsByPriorities { get; }
    }
}

namespace NormeLor.Frame.Core.Services
{
    public abstract class ServiceBase
    {
    }
}

namespace NormeLor.Frame.Core.Common.Helper
{
    public class ConfigHelper
    {
        /// <summary>
        /// Reads the JSON file at file, relative to the application's folder, into T; throws when
        /// the file is missing or broken.
        /// </summary>
        public T Reader<T>(string file)
        {
            var json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file));
            return JsonSerializer.Deserialize<T>(json);
        }
    }
}
