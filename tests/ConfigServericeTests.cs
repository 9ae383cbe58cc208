/*
 * Checks the config service through the host that Program.Start builds, so each test sees the
 * module's real registrations. One test fixes the lifetime. One covers ReadConfig on good, broken
 * and missing JSON. One shows that GetUploadConfig takes its paths from the web host environment
 * and hands back a single shared object.
 */
using Example;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using NormeLor.Plugin.Models.Config;
using NormeLor.Service.Plugin.Config;
using NormeLor.Service.Plugin.Config.Implementation;
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class ConfigServericeTests
    {
        [Fact]
        public void RegistersTransientConfigServerice()
        {
            var services = Program.Start(Array.Empty<string>()).Services;
            var first = services.GetRequiredService<IConfigServerice>();
            Assert.IsType<ConfigServerice>(first);
            // A second resolution from the root provider gives a different instance, which is what
            // a transient registration means.
            Assert.NotSame(first, services.GetRequiredService<IConfigServerice>());
        }

        [Fact]
        public void ReadConfigReadsJsonAndGivesNullWhenUnreadable()
        {
            var service = Program.Start(Array.Empty<string>()).Services.GetRequiredService<IConfigServerice>();
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "{\"WebRootPath\":\"web\",\"ContentRootPath\":\"content\"}");
            var config = service.ReadConfig<UploadConfig>(file);
            Assert.Equal("web", config.WebRootPath);
            Assert.Equal("content", config.ContentRootPath);
            // A lone brace is truncated JSON, and it yields null rather than an exception.
            File.WriteAllText(file, "{");
            Assert.Null(service.ReadConfig<UploadConfig>(file));
            // Once the file is deleted, a missing file also yields null.
            File.Delete(file);
            Assert.Null(service.ReadConfig<UploadConfig>(file));
        }

        [Fact]
        public void GetUploadConfigTakesHostPathsOnce()
        {
            // The --webroot argument gives the host a web root, so the environment has a
            // WebRootPath to compare against.
            var services = Program.Start(new[] { "--webroot", "wwwroot" }).Services;
            var environment = services.GetRequiredService<IWebHostEnvironment>();
            var upload = Path.Combine(AppContext.BaseDirectory, "config/Upload.json");
            // Moving Upload.json aside, overwriting any leftover .off copy, shows the paths come
            // from the environment and not the file.
            File.Move(upload, upload + ".off", true);
            var config = services.GetRequiredService<IConfigServerice>().GetUploadConfig();
            File.Move(upload + ".off", upload);
            Assert.Equal(environment.WebRootPath, config.WebRootPath);
            Assert.Equal(environment.ContentRootPath, config.ContentRootPath);
            // The second resolution is a new transient instance yet returns the same object, so
            // the config outlives any one service instance.
            Assert.Same(config, services.GetRequiredService<IConfigServerice>().GetUploadConfig());
        }
    }
}
