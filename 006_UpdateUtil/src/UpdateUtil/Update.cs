/*
 * Replaces installed files with downloaded copies and can roll them back. UpdateFiles walks an
 * UpdateFileList in order. For each entry, UpdteOneFile resolves the install path, clears
 * read-only, writes a ".bak" copy, copies the downloaded file from the "temp" folder over the
 * original and optionally registers it. On success the ".bak" copies are deleted. On any exception
 * the files are restored from ".bak" in reverse order, the backups are removed and an
 * UpdateException is thrown. In both cases the downloaded files left in "temp" are deleted. Every
 * path is checked with IsInFolder, and entries resolving outside the allowed folder are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UpdateUtil
{
    public class Update
    {
        /// <summary>
        /// Created lazily in UpdteOneFile and filled with each UpdateFile whose install path
        /// resolved. It stays null until the first such file and keeps growing across calls on the
        /// same instance.
        /// </summary>
        private IList updatedFiles;
        /// <summary>
        /// 已经升级的文件列表
        /// </summary>
        public IList UpdatedFiles
        {
            get { return updatedFiles; }
        }

        /// <summary>
        /// 升级文件
        /// </summary>
        /// <param name="updateFileList"></param>
        public void UpdateFiles(UpdateFileList updateFileList)
        {
            IList lstUpdateFile = updateFileList.UpdateFiles;

            // Everything that touches installed files runs inside this try, so a failure on any
            // entry triggers the restore path in the catch.
            try
            {
                if (lstUpdateFile != null && lstUpdateFile.Count > 0)
                {
                    UpdateFile updateFile = null;
                    // Files are applied in list order; RestoreFiles later walks the same list
                    // backwards.
                    for (int i = 0; i < lstUpdateFile.Count; i++)
                    {
                        updateFile = (UpdateFile)updateFileList.UpdateFiles[i];
                        UpdteOneFile(updateFile);
                    }

                    //升级成功后，删除备份的文件
                    try
                    {
                        // Reached only after every entry was applied without throwing; a failure
                        // while deleting backups is only logged and does not count as a failed
                        // update.
                        DelBackupFiles(updateFileList.UpdateFiles);
                    }
                    catch (Exception ex)
                    {
                        CommonUtil.Log.WriteLog("删除升级时备份的文件失败", ex);
                    } 
                }
            }
            catch (Exception ex)
            {
                UpdateLog.ErrorHandler("升级失败", ex);//记录日志文件

                // Restore runs first because it moves each ".bak" back into place; DelBackupFiles
                // then removes any ".bak" still left, for example one whose move failed.
                RestoreFiles(lstUpdateFile);//升级失败，恢复原来的文件
                DelBackupFiles(lstUpdateFile);//删除升级时备份的文件

                // The new exception's message is the original exception's stack trace, and the
                // original exception is not attached as its inner exception.
                throw new UpdateException(ex.StackTrace);//保持前台友好显示的错误信息
            }
            finally
            {
                // Runs after both success and failure, so the downloaded copies never stay in
                // "temp" across runs.
                DeleteDownloadFiles();//删除Temp下载的文件
            }
        }

        /// <summary>
        /// 删除Temp下载的文件
        /// </summary>
        private void DeleteDownloadFiles()
        {
            try
            {
                string dirToBasePath = GetStoredFolderName();
                if (Directory.Exists(dirToBasePath))
                {
                    // Only files directly inside the temp folder are deleted; subfolders are left
                    // alone, and each file that cannot be deleted is logged while the loop
                    // continues.
                    string[] fileFullNames = Directory.GetFiles(dirToBasePath);
                    if (fileFullNames == null)
                    {
                        return;
                    }
                    for (var i = 0; i < fileFullNames.Length; i ++)
                    {
                        try
                        {
                            File.Delete(fileFullNames[i]);
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog("删除升级时下载的临时文件" + fileFullNames[i] + "失败", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("删除升级时下载的临时文件失败", ex);
            }
        }

        /// <summary>
        /// 升级一个文件
        /// </summary>
        /// <param name="updateFile"></param>
        private void UpdteOneFile(UpdateFile updateFile)
        {
            //1.获得原文件的路径和名称
            string oriFileFullName = GetInstallFullName(updateFile);
            // A null result means the entry resolved outside its allowed folder, so it is not
            // backed up, copied, registered or added to updatedFiles.
            if (oriFileFullName != null && oriFileFullName.Length > 0)
            {
                //2.升级前准备工作
                //  2.1去除原文件的只读属性
                //  2.2备份（添加扩展名".bak"）原文件
                Util.SetFileAttribute(oriFileFullName);
                // Read-only is cleared before the backup and the copy because File.Copy with
                // overwrite fails on a read-only destination; the backup must exist before the
                // copy so RestoreFiles has something to move back. A brand-new file with no
                // original gets no backup.
                BackUpFile(oriFileFullName);

                //3.获得下载文件路径及名称
                string tmpDownloadFile = GetStoredFileFullName(updateFile);

                //4.新文件复制到原文件的目录下
                CopyFile(tmpDownloadFile, oriFileFullName);

                //5.注册文件
                if (updateFile.NeedReg == 1) //需要注册
                {
                    // Registration happens only when NeedReg is exactly 1; any other value,
                    // including 0 from a missing attribute, skips it.
                    RegFile(oriFileFullName, updateFile.Version);
                }

                //6.加入已升级的List
                if (updatedFiles == null)
                {
                    updatedFiles = new ArrayList();
                }
                // An entry is recorded even when its stored file name resolved to null and
                // CopyFile therefore copied nothing.
                updatedFiles.Add(updateFile);
            }
        }

        /// <summary>
        /// 获得指定需要升级的文件的安装目录（即该文件最初产生的目录）
        /// </summary>
        /// <param name="updateFile"></param>
        /// <returns></returns>
        private string GetInstallFullName(UpdateFile updateFile)
        {
            string installPath = null;
            try
            {
                // The comparison is case-insensitive, so "@SYSTEM" also selects the Windows system
                // directory.
                if (updateFile.Path.ToLower() == "@system")
                {
                    if (!IsInFolder(Environment.SystemDirectory, Environment.SystemDirectory + "\\" + updateFile.Name))
                    {
                        return null;
                    }
                    installPath = Environment.SystemDirectory + "\\" + updateFile.Name;
                }
                else if (updateFile.Path != "")
                {
                    // If updateFile.Path is rooted, for example "C:\Other", Path.Combine returns
                    // it unchanged and IsInFolder rejects the result; relative escapes such as
                    // "..\.." are rejected the same way after GetFullPath resolves them.
                    string installDir = Path.Combine(AppStartupInfo.AppBasePath, updateFile.Path);
                    installPath = Path.Combine(installDir, updateFile.Name);
                    if (!IsInFolder(AppStartupInfo.AppBasePath, installPath))
                    {
                        return null;
                    }
                    // The target directory is created only after the path has passed the
                    // containment check.
                    if (!Directory.Exists(installDir))
                    {
                        Directory.CreateDirectory(installDir);
                    }
                }
                else
                {
                    installPath = Path.Combine(AppStartupInfo.AppBasePath, updateFile.Name);
                    if (!IsInFolder(AppStartupInfo.AppBasePath, installPath))
                    {
                        return null;
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                UpdateLog.ErrorHandler("下载更新文件出错", ex);
                throw new DownloadException(ex.StackTrace);
            }
            return installPath;
        }

        /// <summary>
        /// 获得更新文件临时保存的位置
        /// </summary>
        /// <param name="updateFile"></param>
        /// <returns></returns>
        private string GetStoredFileFullName(UpdateFile updateFile)
        {
            string fileFullNamePath = null;
            if (updateFile != null)
            {
                fileFullNamePath = UpdateConfig.StartPath; //启动程序的目录
                if (fileFullNamePath.EndsWith("\\"))
                {
                    fileFullNamePath = Path.Combine(fileFullNamePath, "temp", updateFile.UuidName);
                }
                else
                {
                    fileFullNamePath = Path.Combine(fileFullNamePath, "temp", updateFile.UuidName);
                }
                // A UuidName such as "..\x" resolves outside the temp folder, so null is returned
                // and CopyFile then does nothing for this entry.
                if (!IsInFolder(GetStoredFolderName(), fileFullNamePath))
                {
                    return null;
                }
            }
            return fileFullNamePath;
        }

        /// <summary>
        /// 判断文件是否位于指定目录之内
        /// </summary>
        /// <param name="baseFolder"></param>
        /// <param name="fileFullName"></param>
        /// <returns></returns>
        private static bool IsInFolder(string baseFolder, string fileFullName)
        {
            // Both paths are normalised. Example: base "C:\App" becomes "C:\App\", and file
            // "C:\App\..\x.dll" becomes "C:\x.dll", which does not start with the base, so the
            // result is false.
            string basePath = Path.GetFullPath(baseFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(fileFullName);
            // The length test rejects the base folder itself, and the comparison ignores case,
            // matching Windows file names.
            return fullPath.Length > basePath.Length
                && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获得更新文件临时保存的位置
        /// </summary>
        /// <returns></returns>
        private string GetStoredFolderName()
        {
            string dirToBasePath = UpdateConfig.StartPath; //启动程序的目录
            if (dirToBasePath.EndsWith("\\"))
            {
                // The result always ends with a directory separator, for example "C:\App\temp\".
                dirToBasePath = Path.Combine(dirToBasePath, "temp") + Path.DirectorySeparatorChar;
            }
            else
            {
                dirToBasePath = Path.Combine(dirToBasePath, "temp") + Path.DirectorySeparatorChar;
            }
            return dirToBasePath;
        }

        /// <summary>
        /// 注册文件
        /// </summary>
        /// <param name="fileFullName"></param>
        private void RegFile(string fileFullName, string version)
        {
            if (File.Exists(fileFullName))
            {
                //注册文件
                string manufact = "Daltetec";
                if (!CommonUtil.RegisterCom.Register(fileFullName, manufact, "软件", "http://www.quarovo.com"))
                {
                    //记录注册表信息（在HKEY_LOCAL_MACHINE/软件项目ID/特定应用程序ID下创建"版本号"属性）
                    FileInfo fileInfo = new FileInfo(fileFullName);
                    // The last four characters are dropped to form the key name, for example
                    // "abc.dll" becomes "abc".
                    string regKeyName = fileInfo.Name.Remove(fileInfo.Name.Length - 4, 4);
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                    string subKey = @"SOFTWARE\" + manufact + "\\" + regKeyName;
                    Microsoft.Win32.RegistryKey rk2 = null;
                    if (isHaveSubKey(rk.GetSubKeyNames(), regKeyName))
                        rk2 = rk.OpenSubKey(subKey);
                    else
                        rk2 = rk.CreateSubKey(subKey);
                    if (rk2 != null)
                    {
                        // The version and the full path are stored as values under the key.
                        rk2.SetValue("FileVersion", version);
                        rk2.SetValue("FilePath", fileFullName);//同时指定路径，为了文件替换方便
                    }
                    rk2.Close();
                }
            }
        }

        /// <summary>
        /// 是否包含某一子节点名称
        /// </summary>
        /// <param name="strAllKeyName"></param>
        /// <param name="strFindKey"></param>
        /// <returns></returns>
        private bool isHaveSubKey(string[] strAllKeyName, string strFindKey)
        {
            bool isHave = false;
            // Returns false when the list is null or empty or when the name searched for is empty.
            if (strAllKeyName != null && strAllKeyName.Length > 0 && strFindKey.Length > 0)
            {
                for (int i = 0; i < strAllKeyName.Length; i++)
                {
                    if (strAllKeyName[i].ToLower() == strFindKey)
                    {
                        isHave = true;
                        break;
                    }
                }
            }
            return isHave;
        }

        /// <summary>
        /// 备份文件（复制为扩展名".bak"的文件）
        /// </summary>
        /// <param name="fileFullName">原文件的名称（包括路径和类型）</param>
        private void BackUpFile(string fileFullName)
        {
            if (File.Exists(fileFullName))
            {
                // Overwrite is true, so a ".bak" left from an earlier run is replaced with the
                // current original.
                File.Copy(fileFullName, fileFullName + ".bak", true);
            }
        }

        /// <summary>
        /// 升级出错时恢复原文件，在升级文件列表中的文件都是升级过的，列表后面的几个文件可能出错的
        /// </summary>
        /// <param name="lstUpdateFiles"></param>
        private void RestoreFiles(IList lstUpdateFiles)
        {
            if (lstUpdateFiles != null && lstUpdateFiles.Count > 0)
            {
                string currFileFullName = null;
                UpdateFile updateFile = null;
                // Walks the list backwards, undoing later files first.
                for (int i = lstUpdateFiles.Count - 1; i > -1; i--)
                {
                    updateFile = (UpdateFile)lstUpdateFiles[i];
                    currFileFullName = GetInstallFullName(updateFile);

                    // Entries that resolve to null or whose installed file is missing are skipped.
                    if (currFileFullName !=null && File.Exists(currFileFullName))
                    {
                        string oriFileName = currFileFullName + ".bak";//原文件的备份名称
                        // Only files with a ".bak" are restored; files that were new, or not
                        // reached before the failure, keep their current state.
                        if (File.Exists(oriFileName))
                        {
                            Util.SetFileAttribute(currFileFullName);//去掉只读属性
                            try
                            {
                                // The updated file is deleted before the move because
                                // FileInfo.MoveTo fails when the destination already exists.
                                File.Delete(currFileFullName);//删除升级了的文件
                                FileInfo f = new FileInfo(oriFileName);
                                f.MoveTo(currFileFullName);//恢复原文件
                            }
                            catch (Exception ex)
                            {
                                // A failure here is logged and the loop continues with the
                                // remaining files.
                                CommonUtil.Log.WriteLog("还原时，删除新文件" + currFileFullName + "失败", ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 升级成功后，删除备份的文件
        /// </summary>
        /// <param name="lstUpdateFiles"></param>
        private void DelBackupFiles(IList lstUpdateFiles)
        {
            if (lstUpdateFiles != null && lstUpdateFiles.Count > 0)
            {
                string currFileFullName = null;
                UpdateFile updateFile = null;
                for (int i = lstUpdateFiles.Count - 1; i > -1; i--)
                {
                    updateFile = (UpdateFile)lstUpdateFiles[i];
                    currFileFullName = GetInstallFullName(updateFile);

                    // A ".bak" is deleted only while its installed file exists, so a backup whose
                    // original is missing is kept.
                    if (currFileFullName != null && File.Exists(currFileFullName))
                    {
                        string backupFileName = currFileFullName + ".bak";//原文件的备份名称
                        if (File.Exists(backupFileName))
                        {
                            // Read-only is cleared first so File.Delete does not fail on a
                            // protected backup.
                            Util.SetFileAttribute(backupFileName);//去掉只读属性

                            try
                            {
                                File.Delete(backupFileName);//删除备份文件
                            }
                            catch(Exception ex)
                            {
                                CommonUtil.Log.WriteLog("删除备份文件" + backupFileName + "失败", ex);
                            }
                        }
                    }
                }
            }
        }
 
        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="ordiFileName">原来的名称（包括路径和类型）</param>
        /// <param name="desFileName">新的名称（包括路径和类型）</param>
        private void CopyFile(string ordiFileName, string desFileName)
        {
            if (ordiFileName != null && desFileName != null)
            {
                if (File.Exists(ordiFileName))
                {
                    // Read-only is cleared on the downloaded copy so it can be deleted after
                    // copying.
                    Util.SetFileAttribute(ordiFileName);

                    // Overwrite is true, so the installed file is replaced in place.
                    File.Copy(ordiFileName, desFileName ,true);

                    //删除源子文件
                    try
                    {
                        // Failing to delete the downloaded copy is only logged;
                        // DeleteDownloadFiles clears the temp folder again at the end of
                        // UpdateFiles.
                        File.Delete(ordiFileName);
                    }
                    catch(Exception ex)
                    {
                        CommonUtil.Log.WriteLog("删除原文件"+ordiFileName+"失败",ex);
                    }
                }
            }
        }
    }
}
