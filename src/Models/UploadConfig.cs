namespace NormeLor.Plugin.Models.Config
{
    /// <summary>
    /// 上传配置, read from config/Upload.json; both paths are set from the host environment
    /// </summary>
    public class UploadConfig
    {
        public string WebRootPath { get; set; }

        public string ContentRootPath { get; set; }
    }
}
