using System;

namespace WelveRel
{
    /// <summary>
    /// 时间工具类
    /// </summary>
    public abstract class ServerTimeHelper
    {
        /// <summary>
        /// 常直接返回统一格式的服务器时间
        /// </summary>
        /// <returns></returns>
        public static string GetDate()
        {
            // Fixed 24-hour format with zero padding, e.g. 2024-03-05 14:07:09, using local server
            // time.
            return   DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// 路径配置类，动态拼接文件存储路径
    /// </summary>
    public abstract class PathConfig
    {
        /// <summary>
        /// 返回拼接的字符串
        /// </summary>
        /// <param name="eUploadType"></param>
        /// <param name="remotePath"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string GetUploadPath(EFilePathType eUploadType, string remotePath, string FileName)
        {
            // Produces category\remotePath\FileName. If remotePath or FileName is rooted,
            // Path.Combine drops the earlier segments, including the category folder.
            return System.IO.Path.Combine(eUploadType.ToString(), remotePath, FileName);
        }

    }
}
