/*
 * Stores, fetches, moves and deletes files grouped by category. A caller passes a category name,
 * GeteUpLoadType maps it to an EFilePathType, and GetRealRemotePath puts that member's name as the
 * top folder of a relative path. UploadFile copies into a dated folder tree under a configured
 * root on the file system. DownFile, MoveObj and DelObj each open their own FTP connection from
 * appSettings and dispose it in finally, so nothing is kept between calls. Each public method
 * reports its outcome only as a string: fixed success or failure text, or the message of a caught
 * exception.
 */
using System;
using System.IO;
using EnterpriseDT.Net.Ftp;
using System.Configuration;

namespace WelveRel
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum EFilePathType
    {
        /// <summary>
        /// Numbering starts at 1 so the default value 0 names no member. GeteUpLoadType returns 0
        /// for an unknown name, and callers compare against default(EFilePathType) to reject it.
        /// </summary>
        temps = 1,
        /// <summary>
        /// Member names double as folder names through ToString in GetRealRemotePath, so renaming a
        /// member changes where its files are read and written.
        /// </summary>
        未审文件,
        已审文件,
        缩略图片,
        出版文件,
        啤版文件,
        打样文件,
        蓝纸文件
    }

    /// <summary>
    /// 远程文件处理类
    /// </summary>
    public abstract class FileHelper
    {
        /// <summary>
        /// 上传二进制文件
        /// </summary>
        /// <param name="strPathType">保存的路径枚举类型</param>
        /// <param name="localPath">文件是本地全路径</param>
        /// <param name="serverPath"></param>
        /// <returns></returns>
        public static string UploadFile(string strPathType, string localPath, string serverPath)
        {
            // Stays the success text unless the catch replaces it with an exception message; early
            // returns carry their own fixed text instead.
            string strRet = "上传成功";

            try
            {
                // An unrecognised category gives 0, which the next test turns into 文件路径不存在 before
                // any directory is touched.
                EFilePathType eUpLoadType = GeteUpLoadType(strPathType);
                if (eUpLoadType == default(EFilePathType))
                    return "文件路径不存在";

                // Upload goes through the file system rather than FTP; the root comes from the
                // serverRootAddress appSetting.
                string strRootDir = ConfigurationSettings.AppSettings["serverRootAddress"];

                if (!System.IO.Directory.Exists(strRootDir))
                {
                    System.IO.Directory.CreateDirectory(strRootDir);
                }
                // Today rather than Now, so only the date parts are used. For 5 March 2024 the
                // folder of 出版文件 and serverPath "a" is root\2024\2024-3月份\3-5\出版文件\a\. Month and
                // day are not zero padded.
                DateTime UpDate = System.DateTime.Today;
                //文件路径及其文件名 
                string bookPath = string.Format(@"{0}\{1}\{1}-{2}月份\{2}-{3}\{4}\", strRootDir, UpDate.Year, UpDate.Month, UpDate.Day, GetRealRemotePath(eUpLoadType, serverPath));
                // Directory.CreateDirectory makes every missing level, so the year, month, day and
                // category folders appear in one call.
                if (!Directory.Exists(bookPath))
                {
                    Directory.CreateDirectory(bookPath);
                }

                //本地文件不存在
                if (!File.Exists(localPath))
                    return "文件不存在" + localPath;

                //服务器的实现- 文件名 
                string fileName = Path.GetFileName(localPath);

                // Only the file name of localPath is kept, so C:\x\a.pdf lands as bookPath\a.pdf.
                string targetPath = Path.Combine(bookPath, fileName);

                // With no overwrite flag, File.Copy throws when the target exists, so a second
                // upload of the same name on the same day returns that exception's message.
                File.Copy(localPath, targetPath);



            }
            catch (Exception exp)
            {
                strRet = exp.Message;
            }
            return strRet;
        }
        /// <summary>
        /// 下载二进制文件
        /// </summary> 
        /// <param name="downLoadPathType">如果是目录则带末尾带\</param>
        /// <param name="serverPath"></param>
        /// <param name="localPath">如果是目录则带末尾带\</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string DownFile(string downLoadPathType, string serverPath, string localPath)
        {
            string strRet = "下载成功";
            // Created before try so finally can dispose it on every path, including the early
            // returns inside try.
            FTPConnection ftpConn = new FTPConnection();
            try
            {
                EFilePathType eDownLoadType = GeteUpLoadType(downLoadPathType);
                if (eDownLoadType == default(EFilePathType))
                    return "文件路径不存在";

                // Connection settings are read on every call. Convert.ToInt32 turns a missing
                // ftpPort into 0, and a non-numeric one into an exception whose message is
                // returned.
                ftpConn.StrictReturnCodes = true;
                ftpConn.Timeout = 1000;
                ftpConn.TransferBufferSize = 4096;
                ftpConn.TransferNotifyInterval = 4096;
                // Commands are encoded as GBK, which is how the Chinese category folder names
                // reach the server.
                ftpConn.CommandEncoding = System.Text.Encoding.GetEncoding("GBK");
                ftpConn.ServerAddress = ConfigurationSettings.AppSettings["ftpseverip"];
                ftpConn.ServerPort = Convert.ToInt32(ConfigurationSettings.AppSettings["ftpPort"]);
                ftpConn.UserName = ConfigurationSettings.AppSettings["ftpUser"];
                ftpConn.Password = ConfigurationSettings.AppSettings["ftpPassword"];

                if (!ftpConn.IsConnected)
                    ftpConn.Connect();

                // For 打样文件 and serverPath p\a.pdf this gives 打样文件\p\a.pdf.
                string realRemotePath = GetRealRemotePath(eDownLoadType, serverPath);

                //服务器文件不存在
                if (!ftpConn.Exists(realRemotePath))
                    return "服务器不存在此文件";

                //如果文件存在
                if (File.Exists(localPath))
                    File.Delete(localPath);

                // localPath acts as a folder: for D:\dl\ and remote 打样文件\p\a.pdf the file is saved
                // as D:\dl\a.pdf. A file named exactly localPath was deleted just above.
                string localFilePath = Path.Combine(localPath, Path.GetFileName(realRemotePath));

                //如果本地文件夹不存在则重新创建以下
                if (!Directory.Exists(Path.GetFullPath(localPath)))
                    Directory.CreateDirectory(Path.GetFullPath(localPath));

                ftpConn.DownloadFile(localFilePath, realRemotePath);
            }
            catch (Exception exp)
            {
                strRet = exp.Message;
            }
            finally
            {
                ftpConn.Dispose();
            }
            return strRet;
        }
        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="oldFile"></param>
        /// <param name="newFile"></param>
        /// <returns></returns>
        public static string MoveObj(string oldFile, string newFile)
        {
            string strRet = "移动成功";
            // No category mapping is applied here; oldFile and newFile are passed to the server as
            // full paths.
            FTPConnection ftpConn = new FTPConnection();
            try
            {
                ftpConn.StrictReturnCodes = true;
                ftpConn.Timeout = 1000;
                ftpConn.TransferBufferSize = 4096;
                ftpConn.TransferNotifyInterval = 4096;
                ftpConn.CommandEncoding = System.Text.Encoding.GetEncoding("GBK");
                ftpConn.ServerAddress = ConfigurationSettings.AppSettings["ftpseverip"];
                ftpConn.ServerPort = Convert.ToInt32(ConfigurationSettings.AppSettings["ftpPort"]);
                ftpConn.UserName = ConfigurationSettings.AppSettings["ftpUser"];
                ftpConn.Password = ConfigurationSettings.AppSettings["ftpPassword"];

                if (!ftpConn.IsConnected)
                    ftpConn.Connect();

                //源文件不存在
                if (!ftpConn.Exists(oldFile))
                    return "服务器不存在此文件";

                //创建新的目录
                if (!ftpConn.DirectoryExists(Path.GetDirectoryName(newFile)))
                    ftpConn.CreateDirectory(Path.GetDirectoryName(newFile));

                // The move is a server-side rename, so no file data is transferred; the parent
                // folder of newFile was created just above when missing.
                ftpConn.RenameFile(oldFile, newFile);
            }
            catch (Exception exp)
            {
                strRet = exp.Message;
            }
            finally
            {
                ftpConn.Dispose();
            }
            return strRet;
        }

        /// <summary>
        /// 根据远程文件类型枚举类型获取远程文件实体路径
        /// </summary>
        /// <param name="eDownLoadType"></param>
        /// <param name="serverPath"></param>
        /// <returns></returns>
        private static string GetRealRemotePath(EFilePathType eDownLoadType, string serverPath)
        {
            // Path.Combine joins with the directory separator, so 出版文件 with a\b.pdf becomes
            // 出版文件\a\b.pdf. A rooted serverPath such as \a\b.pdf is returned alone, dropping the
            // category folder.
            return Path.Combine(eDownLoadType.ToString(), serverPath);
        }

        /// <summary>
        /// 根据文件类型进行枚举
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static EFilePathType GeteUpLoadType(string type)
        {
            // Matching is exact and case-sensitive. Both 图片 and 审稿缩略图 map to 缩略图片, while the name
            // 缩略图片 itself falls to the default case.
            switch (type)
            {
                case "temps":
                    {
                        return EFilePathType.temps;
                    }

                case "未审文件":
                    {
                        return EFilePathType.未审文件;
                    }

                case "已审文件":
                    {
                        return EFilePathType.已审文件;
                    }

                case "图片":
                    {
                        return EFilePathType.缩略图片;
                    }

                case "出版文件":
                    {
                        return EFilePathType.出版文件;
                    }

                case "啤版文件":
                    {
                        return EFilePathType.啤版文件;
                    }

                case "打样文件":
                    {
                        return EFilePathType.打样文件;
                    }

                case "审稿缩略图":
                    {
                        return EFilePathType.缩略图片;
                    }

                case "蓝纸文件":
                    {
                        return EFilePathType.蓝纸文件;
                    }

                default:
                    {
                        return default(EFilePathType);
                    }
            }
        }

        /// <summary>
        /// 删除文件或目录
        /// </summary>
        /// <param name="strPathType"></param>
        /// <param name="serverFilePath"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string DelObj(string strPathType, string serverFilePath)
        {
            string strRet = "成功";
            FTPConnection ftpConn = new FTPConnection();
            try
            {
                EFilePathType eDelType = GeteUpLoadType(strPathType);
                if (eDelType == default(EFilePathType))
                    return "文件路径不存在";

                ftpConn.StrictReturnCodes = true;
                ftpConn.Timeout = 1000;
                ftpConn.TransferBufferSize = 4096;
                ftpConn.TransferNotifyInterval = 4096;
                ftpConn.CommandEncoding = System.Text.Encoding.GetEncoding("GBK");
                ftpConn.ServerAddress = ConfigurationSettings.AppSettings["ftpseverip"];
                ftpConn.ServerPort = Convert.ToInt32(ConfigurationSettings.AppSettings["ftpPort"]);
                ftpConn.UserName = ConfigurationSettings.AppSettings["ftpUser"];
                ftpConn.Password = ConfigurationSettings.AppSettings["ftpPassword"];

                if (!ftpConn.IsConnected)
                    ftpConn.Connect();

                // The directory test comes first, so a path naming a folder goes to
                // DeleteDirectory. If neither a folder nor a file exists, the not-found text is
                // returned and finally still disposes the connection.
                string realRemotePath = GetRealRemotePath(eDelType, serverFilePath);

                //是目录则删除目录，否则删除文件
                if (ftpConn.DirectoryExists(realRemotePath))
                    ftpConn.DeleteDirectory(realRemotePath);
                else if (ftpConn.Exists(realRemotePath))
                    ftpConn.DeleteFile(realRemotePath);
                else
                    return "服务器不存在此文件";
            }
            catch (Exception exp)
            {
                strRet = exp.Message;
            }
            finally
            {
                ftpConn.Dispose();
            }
            return strRet;
        }

    }
}
