/*
 * xUnit tests that drive FileHelper against a local FTP server whose root is the project's run/ftp
 * folder. Each test seeds remote files by writing straight into that folder. It then calls
 * FileHelper and checks both the Chinese status string returned and the files left on disk. Names
 * are fresh GUIDs, so repeated runs never meet leftovers from earlier ones.
 */
using System;
using System.IO;
using Xunit;

namespace WelveRel.Tests
{
    /// <summary>
    /// Needs stubs/ftpserver.py serving the project's run/ftp; the runner works in tests/bin/Debug/net48.
    /// </summary>
    public class FileHelperTests
    {
        /// <summary>
        /// BaseDirectory is tests/bin/Debug/net48, and four levels up is the project root, which
        /// gives root/run/ftp.
        /// </summary>
        private static readonly string FtpRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../run/ftp");

        private static string NewName()
        {
            return Guid.NewGuid().ToString("N") + ".txt";
        }

        /// <summary>
        /// Each file holds its own name as content, so a downloaded copy can be checked against the
        /// name alone; the returned path lets tests check the file is gone.
        /// </summary>
        private static string PutRemote(string folder, string name)
        {
            string path = Path.Combine(FtpRoot, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            return path;
        }

        [Fact]
        public void UploadFileCopiesIntoTodaysCategoryFolderOnce()
        {
            string localPath = Path.Combine(Path.GetTempPath(), NewName());
            File.WriteAllText(localPath, "book");
            DateTime today = DateTime.Today;
            // The upload goes to dated folders with month and day unpadded, for example
            // run/uploads/2024/2024-3月份/3-5/缩略图片/封面/x.txt on 5 March 2024; the category 图片 lands
            // in 缩略图片.
            string target = string.Format("run/uploads/{0}/{0}-{1}月份/{1}-{2}/缩略图片/封面/{3}", today.Year, today.Month, today.Day, Path.GetFileName(localPath));

            Assert.Equal("上传成功", FileHelper.UploadFile("图片", localPath, "封面"));
            Assert.Equal("book", File.ReadAllText(target));
            // The same file uploaded again must not report success, since it already exists at the
            // target.
            Assert.NotEqual("上传成功", FileHelper.UploadFile("图片", localPath, "封面"));
        }

        [Fact]
        public void UploadFileChecksCategoryAndLocalFile()
        {
            string localPath = Path.Combine(Path.GetTempPath(), NewName());
            // An unknown category is rejected before the local file is looked at; a known one with
            // a missing file names that path.
            Assert.Equal("文件路径不存在", FileHelper.UploadFile("其他文件", localPath, "x"));
            Assert.Equal("文件不存在" + localPath, FileHelper.UploadFile("出版文件", localPath, "x"));
        }

        [Fact]
        public void DownFileFetchesTheFileOfTheCategory()
        {
            string name = NewName();
            PutRemote("已审文件", name);
            // The folder does not exist yet and ends in "/", because the check below joins it to
            // the name by plain concatenation.
            string localDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";

            Assert.Equal("下载成功", FileHelper.DownFile("已审文件", name, localDir));
            Assert.Equal(name, File.ReadAllText(localDir + name));
        }

        [Fact]
        public void DownFileChecksCategoryAndRemoteFile()
        {
            string name = NewName();
            PutRemote("缩略图片", name);
            string localDir = Path.GetTempPath();

            Assert.Equal("文件路径不存在", FileHelper.DownFile("其他文件", name, localDir));
            // The file sits under 缩略图片, so 已审文件 does not find it, while 图片 maps to 缩略图片 and does.
            Assert.Equal("服务器不存在此文件", FileHelper.DownFile("已审文件", name, localDir));
            Assert.Equal("下载成功", FileHelper.DownFile("图片", name, localDir));
        }

        [Fact]
        public void MoveObjMovesIntoANewFolder()
        {
            string name = NewName();
            string oldPath = PutRemote("未审文件", name);
            string folder = Guid.NewGuid().ToString("N");

            // Both paths are relative to the FTP root and start with the category, and the target
            // folder is new, so MoveObj has to create it.
            Assert.Equal("移动成功", FileHelper.MoveObj("未审文件/" + name, "已审文件/" + folder + "/" + name));
            Assert.False(File.Exists(oldPath));
            Assert.True(File.Exists(Path.Combine(FtpRoot, "已审文件", folder, name)));
            // After the move the source is gone, so a second move reports it missing.
            Assert.Equal("服务器不存在此文件", FileHelper.MoveObj("未审文件/" + name, "已审文件/" + name));
        }

        [Fact]
        public void DelObjDeletesAFile()
        {
            string name = NewName();
            string path = PutRemote("打样文件", name);

            Assert.Equal("成功", FileHelper.DelObj("打样文件", name));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void DelObjDeletesADirectoryAndChecksItsInput()
        {
            string folder = Guid.NewGuid().ToString("N");
            // The folder holds a subfolder with a file, so DelObj must delete a non-empty
            // directory tree.
            PutRemote("蓝纸文件/" + folder + "/内层", "图.txt");

            Assert.Equal("成功", FileHelper.DelObj("蓝纸文件", folder));
            Assert.False(Directory.Exists(Path.Combine(FtpRoot, "蓝纸文件", folder)));
            Assert.Equal("服务器不存在此文件", FileHelper.DelObj("蓝纸文件", folder));
            // 蓝纸 is not a category name, so the path check fails.
            Assert.Equal("文件路径不存在", FileHelper.DelObj("蓝纸", folder));
        }
    }
}
