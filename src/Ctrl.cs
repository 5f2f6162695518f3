/*
 * Ctrl collects source files and folders through its single instance and, in DoCpy, hands them to
 * a fresh ClsDoCpy that runs three stages in order. MakeAllSrcList expands folders into a flat
 * file list. MakeCpyList maps each file to a target path built from the destination, the file's
 * date and an optional camera folder. DoCopy then copies or moves each pair on a background
 * thread. Progress, status text and errors reach the caller only through the delegates passed to
 * DoCpy, and the copy thread and CopyCancel share srcList and dstList, which are read and cleared
 * under a lock on srcList.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class Ctrl
    {
        // デリゲート定義
        public delegate void Deleg(int dat);
        /// <summary>
        /// DelegStr receives status text from DoCpy and, from ClsDoCpy, the source path being
        /// planned or just copied.
        /// </summary>
        public delegate void DelegStr(string str);
        /// <summary>
        /// The run started by the latest DoCpy; it is null until then, which is why ClearAll and
        /// copyCancel test it.
        /// </summary>
        ClsDoCpy cpyInst;

        /// <summary>
        /// Files or folders queued by AddSrcPath; they are copied into each new ClsDoCpy and stay
        /// queued across runs until ClearAll.
        /// </summary>
        ArrayList srcPathList = new ArrayList();

        /// <summary>
        /// The only instance, built at type initialization; the constructor is private, so callers
        /// go through GetInstance.
        /// </summary>
        static Ctrl ctrlInst = new Ctrl();

        private Ctrl()
        {
            srcPathList.Clear();
        }

        public static Ctrl GetInstance()
        {
            return ctrlInst;
        }

        public void ClearAll()
        {
            if (cpyInst != null)
            {
                cpyInst.clearAll();
            }
            srcPathList.Clear();
        }


        public void AddSrcPath(string srcPath)
        {
            srcPathList.Add(srcPath);
        }

        /// <summary>
        /// Planning (MakeAllSrcList and MakeCpyList) runs on the calling thread and blocks it while
        /// reporting through the delegates; only the copy loop started by DoCopy runs in the
        /// background, so DoCpy returns while files may still be copying. The return value is the
        /// empty string set below.
        /// </summary>
        public string DoCpy(string dstPath, Deleg startFunc, Deleg progressFunc, Deleg finishFunc, DelegStr dirnameFunc, Deleg errFunc, DelegStr messageFunc)
        {
            string retStr = "";
            
            // A new instance per run starts with the cancel flag false and empty lists, so a
            // cancel from an earlier run does not carry over.
            cpyInst = new ClsDoCpy(startFunc, progressFunc, finishFunc, dirnameFunc, errFunc);

            int ii;
            for(ii=0; ii<srcPathList.Count; ii++){
                cpyInst.AddSrcPathForList((string)srcPathList[ii]);
            }

            messageFunc("撮影情報解析中");
            try
            {
                cpyInst.MakeAllSrcList();

                cpyInst.MakeCpyList(dstPath);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // 読めないフォルダやファイルがあれば中止する (コピーする物は残らない)
                errFunc(1);
                cpyInst.CopyCancel();
            }

            Setting sttInst = Setting.GetInstance();
            // True means copy and false means move, both for the message chosen here and for
            // copyOne.
            bool copyMode = sttInst.GetCopyMode();

            string messageStr = "コピー中";
            if (!copyMode)
            {
                messageStr = "移動中";
            }

            messageFunc(messageStr);
            // After a failed scan the lists are already empty, so this still runs but reports a
            // total of 0, and the worker finishes at once with finishFunc(0).
            cpyInst.DoCopy();

            return retStr;
        }

        /// <summary>
        /// May be called from another thread while the worker runs; it only sets the flag and
        /// empties the pair lists, and the worker stops at its next lock or flag check.
        /// </summary>
        public void copyCancel()
        {
            if (cpyInst != null)
            {
                cpyInst.CopyCancel();
            }
        }


        /// <summary>
        /// Holds one run's state: the queued inputs, the expanded file list and the parallel source
        /// and target lists, where index i of srcList pairs with index i of dstList.
        /// </summary>
        public class ClsDoCpy
        {
            /// <summary>
            /// Set by CopyCancel and never reset, so once cancelled this instance stops both
            /// planning and copying.
            /// </summary>
            bool copyCancelFlg;

            /// <summary>
            /// Called with a total at three points: the file count after scanning, the same count
            /// as planning begins, and the number of pairs when copying begins.
            /// </summary>
            Ctrl.Deleg totalNumFunc;
            Ctrl.Deleg progressFunc;
            Ctrl.Deleg finishFunc;
            Ctrl.DelegStr dirnameFunc;
            /// <summary>
            /// Receives 0 when the target drive has no more free space than the file needs, and 1
            /// on an IO or access failure.
            /// </summary>
            Ctrl.Deleg errFunc;

            ArrayList srcPathList = new ArrayList();
            /// <summary>
            /// Every file found by MakeAllSrcList, with folders expanded; MakeCpyList turns it into
            /// the pairs below.
            /// </summary>
            ArrayList srcAllList = new ArrayList();
            ArrayList srcList = new ArrayList();
            ArrayList dstList = new ArrayList();

            public ClsDoCpy(Ctrl.Deleg setTotalNumFunc, Ctrl.Deleg setProgressFunc, Ctrl.Deleg setFinishFunc, Ctrl.DelegStr setDirnameFunc, Ctrl.Deleg setErrFunc)
            {
                srcList.Clear();
                dstList.Clear();

                totalNumFunc = setTotalNumFunc;
                progressFunc = setProgressFunc;
                finishFunc = setFinishFunc;
                dirnameFunc = setDirnameFunc;
                errFunc = setErrFunc;
            }

            public void clearAll()
            {
                srcPathList.Clear();
                srcAllList.Clear();
                srcList.Clear();
                dstList.Clear();
            }

            /// <summary>
            /// Adds a pair directly, without MakeCpyList's rewrite checks.
            /// </summary>
            public void AddPath(string setSrcPath, string setDstPath)
            {
                srcList.Add(setSrcPath);
                dstList.Add(setDstPath);
            }


            /// <summary>
            /// Reports the pair count and returns right away; the copy itself runs on the thread
            /// started below.
            /// </summary>
            public void DoCopy()
            {
                int copyNum = srcList.Count;

                totalNumFunc(copyNum);
               
                Thread thr = new Thread(doCopyCore);
                // A background thread does not keep the process alive, so closing the application
                // ends an unfinished copy.
                thr.IsBackground = true;
                thr.Start();

            }

            private void doCopyCore()
            {
                // The loop bound is the smaller of the two list sizes, taken once; CopyCancel may
                // shrink the lists later, which the in-lock index check handles.
                int copyNum = srcList.Count;
                int copyCount = 0;

                // 設定情報取得
                Setting sttInst = Setting.GetInstance();
                bool copyMode = sttInst.GetCopyMode();

                if (dstList.Count < copyNum)
                {
                    copyNum = dstList.Count;
                }

                bool rewriteMode = false;
                Setting.ENUM_REWRITE_MODE rwMode = sttInst.GetRewriteMode();
                // MakeCpyList keeps an existing target under NEW only when the source is newer, so
                // any pair that reaches this point under NEW or FORCE is meant to replace it.
                if (rwMode == Setting.ENUM_REWRITE_MODE.MODE_REWRITE_FORCE || rwMode == Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW)
                {
                    rewriteMode = true;
                }
                int ii;
                for (ii = 0; ii < copyNum; ii++)
                {
                    string srcFile, dstFile;
                    // CopyCancel clears the lists under the same lock, so a pair is read whole or
                    // the loop ends.
                    lock (srcList)
                    {
                        if (ii >= srcList.Count)
                        {
                            break;
                        }
                        srcFile = (string)srcList[ii];
                        dstFile = (string)dstList[ii];
                    }

                    // The target folder is everything before the last backslash, e.g.
                    // D:\out\x\a.jpg gives D:\out\x.
                    int SEARCH_INDEX = dstFile.LastIndexOf("\\"); //索引を逆から探す
                    string topDir = dstFile.Remove(SEARCH_INDEX);

                    try
                    {
                        if (!Directory.Exists(topDir))
                        {
                            MakeDir(topDir);
                        }

                        // deleteSw becomes copyOne's overwrite switch: when it is set, copyOne
                        // skips its own existence check and replaces the target.
                        bool deleteSw = false;
                        if (rewriteMode == true)
                        {
                            if (File.Exists(dstFile))
                            {
                                deleteSw = true;
                            }
                        }

                        copyOne(srcFile, dstFile, deleteSw, copyMode);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        // 使用中や書き込み禁止のファイル・フォルダがあれば、容量不足と同じく中止する
                        errFunc(1);
                        CopyCancel();
                    }

                    // Progress counts the pair as done even when it was skipped, failed or stopped
                    // for lack of space.
                    copyCount = ii + 1;
                    progressFunc(copyCount);
                    if (copyCancelFlg)
                    {
                        break;
                    }
                    // Yields the rest of the time slice between files.
                    Thread.Sleep(0);
                }

                // Reports the planned pair count, not the number actually handled, and is reached
                // after a cancel as well.
                finishFunc(copyNum); 

                // Empties the lists, so the instance holds no pairs once the run ends.
                clearAll();
            }

            /// <summary>
            /// Also called from the worker itself when disk space runs out or a file cannot be
            /// copied. The lists are cleared under the lock that the copy loop reads them with.
            /// </summary>
            public void CopyCancel()
            {
                copyCancelFlg = true;
                lock (srcList)
                {
                    clearAll();
                }
            }

            /// <summary>
            /// Without rewriteMode an existing target is left as is, and nothing is reported
            /// through dirnameFunc.
            /// </summary>
            private void copyOne(string srcPath, string dstPath, bool rewriteMode, bool copyMode)
            {
                if (!rewriteMode)
                {
                    if (File.Exists(dstPath))
                    {
                        return;
                    }
                }

                FileInfo fi = new FileInfo(srcPath);
                long srcSize = fi.Length;

                // Keeps only the first character, the drive letter, e.g. D:\out\a.jpg gives D,
                // which DriveInfo accepts as a drive name.
                string drvStr = dstPath.Remove(1);
                long freesize = GetFreeSpace(drvStr);

                // The drive needs strictly more free space than the file size; equal space also
                // stops the run with error 0.
                if (freesize <= srcSize)
                {
                    errFunc(0);
                    CopyCancel();

                    return;
                }
                
                if (copyMode)
                {
                    File.Copy(srcPath, dstPath, rewriteMode);
                }
                else
                {
                    // File.Delete does not throw for a missing file, and File.Move fails on an
                    // existing target, so the delete clears the way whether or not the target
                    // exists.
                    File.Delete(dstPath);
                    File.Move(srcPath, dstPath);
                }

                // Reports the source path only after a successful copy or move.
                dirnameFunc(srcPath);
            }

            private long GetFreeSpace(string driveName)
            {
                long ret = 0;

                DriveInfo di = new DriveInfo(driveName);

                ret = di.TotalFreeSpace;

                return ret;
            }

            /// <summary>
            /// Creates every ancestor at each backslash and then the full path; for D:\a\b it
            /// checks D:, then D:\a, then D:\a\b.
            /// </summary>
            public void MakeDir(string makePath)
            {
                int posi;
                // ディレクトリを再帰的に作っていく
                for (posi = makePath.IndexOf('\\'); posi >= 0; posi = makePath.IndexOf('\\', posi + 1))
                {
                    string dirpath = makePath.Remove(posi);
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }
                }
               
                if (!Directory.Exists(makePath))
                {
                    Directory.CreateDirectory(makePath);
                }
            }


            /// <summary>
            /// Returns the text of image property getId, or an empty string when the stream is
            /// empty or unreadable or the image lacks that property; exceptions from
            /// Image.FromStream are left to the callers, which catch them.
            /// </summary>
            private string GetExStr(FileStream fs, ushort getId)
            {
                string retStr = "";
                if (fs.Length == 0 || !fs.CanRead)
                {
                    return retStr;
                }

                // Each call decodes the stream from its current position, so a second call on one
                // stream must rewind it first.
                Image img = Image.FromStream(fs, false, false);
                int[] itemId = img.PropertyIdList;
                int arrId = Array.IndexOf(itemId, getId);

                if (arrId != -1)
                {
                    PropertyItem pt = img.PropertyItems[arrId];

                    int valueSize = pt.Value.Length;
                    // プロパティの値を1バイトずつ対応する文字に変換する
                    char[] valueToChar = new char[valueSize];
                    int pitr;
                    for (pitr = 0; pitr < valueSize; pitr++)
                    {
                        // Each byte becomes the char with the same code, so bytes above 127 map to
                        // Latin-1 characters and multi-byte text is not decoded.
                        valueToChar[pitr] = Convert.ToChar(pt.Value[pitr]);
                    }
                    // 変換した文字列を合成して文字列にする

                    string resultStr = new string(valueToChar);

                    // 改行文字除去

                    string[] strArray ={ "\r", "\n", "\0" };
                    // Cuts at the first CR, then at the first LF, then at the first NUL, e.g. ABC
                    // followed by NUL bytes becomes ABC.
                    foreach (string itr in strArray)
                    {
                        int findpos = resultStr.IndexOf(itr);
                        if (findpos >= 0)
                        {
                            resultStr = resultStr.Remove(findpos);
                        }
                    }

                    resultStr = resultStr.TrimEnd();

                    retStr = resultStr;
                }
                img.Dispose();

                return retStr;
            }

            /// <summary>
            /// Like GetName(string), but also returns in outDate the raw, unparsed text of property
            /// 0x9003; a failure in either read is swallowed and leaves the values read before it.
            /// </summary>
            public string GetName(string srcPath, out string outDate)
            {
                string retStr = "";
                outDate = "";

                string extname = Path.GetExtension(srcPath);

                if (extname.ToLower() == ".jpg" || extname.ToLower() == ".jpeg")
                {
                    using (FileStream fs = File.OpenRead(srcPath))
                    {
                        if (fs.CanRead)
                        {
                            try
                            {
                                retStr = GetExStr(fs, 0x0110);
                                retStr = retStr.Replace(' ', '_');

                                fs.Position = 0;
                                outDate = GetExStr(fs, 0x9003);
                            }
                            catch
                            {
                            }
                        }
                        fs.Dispose();
                    }
                }

                return retStr;
            }

            /// <summary>
            /// Returns property 0x0110 of a .jpg or .jpeg file with spaces turned into underscores,
            /// which MakeCpyList passes to the camera name conversion; other extensions and any
            /// read failure give an empty string.
            /// </summary>
            public string GetName(string srcPath)
            {
                string retStr = "";

                string extname = Path.GetExtension(srcPath);

                if (extname.ToLower() == ".jpg" || extname.ToLower() == ".jpeg")
                {
                    using (FileStream fs = File.OpenRead(srcPath))
                    {
                        if (fs.CanRead)
                        {
                            try
                            {
                                retStr = GetExStr(fs, 0x0110);
                                retStr = retStr.Replace(' ', '_');
                            }
                            catch
                            {
                            }
                        }
                        fs.Dispose();
                    }
                }

                return retStr;
            }

            /// <summary>
            /// Starts from the file's last write time and replaces it with property 0x9003 parsed
            /// as yyyy:MM:dd HH:mm:ss for a JPEG; a missing property yields an empty string, which
            /// fails to parse and keeps the write time.
            /// </summary>
            public DateTime GetDate(string srcPath)
            {
                DateTime retDt = File.GetLastWriteTime(srcPath);

                string extname = Path.GetExtension(srcPath);

                if (extname.ToLower() == ".jpg" || extname.ToLower() == ".jpeg")
                {
                    using (FileStream fs = File.OpenRead(srcPath))
                    {
                        if (fs.CanRead)
                        {
                            try
                            {
                                string retStr = GetExStr(fs, 0x9003);
                                retDt = DateTime.ParseExact(retStr, "yyyy:MM:dd HH:mm:ss", null);
                            }
                            catch
                            {
                            }
                        }
                        fs.Dispose();
                    }
                }

                return retDt;
            }

            public void AddSrcPathForList(string srcPath)
            {
                srcPathList.Add(srcPath);
            }

            /// <summary>
            /// Adds up the file counts of each queued path and reports the sum; on cancel it stops
            /// early and reports the count found so far.
            /// </summary>
            public void MakeAllSrcList()
            {
                int srcPathListCount = 0;

                int ii;
                for (ii = 0; ii < srcPathList.Count; ii++)
                {
                    if (copyCancelFlg)
                    {
                        break;
                    }
                    string srcPathItem = (string)srcPathList[ii];
                    srcPathListCount += makeAllListCore(srcPathItem);
                }

                totalNumFunc(srcPathListCount);
            }

            /// <summary>
            /// Returns how many files it added: 1 for a file, the recursive total for a folder, 0
            /// for a path that no longer exists. Subfolders are walked before the folder's own
            /// files, and IO or access errors from listing propagate to DoCpy, which stops the run.
            /// </summary>
            private int makeAllListCore(string srcPath)
            {
                int retNo = 0;

                if (File.Exists(srcPath))
                {
                    srcAllList.Add(srcPath);
                    retNo++;
                }
                else if (Directory.Exists(srcPath))
                {
                    DirectoryInfo dir = new DirectoryInfo(srcPath);
                    foreach (DirectoryInfo d in dir.GetDirectories())
                    {
                        if (copyCancelFlg)
                        {
                            break;
                        }
                        string dOne = srcPath + "\\" + d.Name;
                        retNo += makeAllListCore(dOne);
                    }
                    foreach (FileInfo f in dir.GetFiles())
                    {
                        if (copyCancelFlg)
                        {
                            break;
                        }
                        string fOne = srcPath + "\\" + f.Name;

                        srcAllList.Add(fOne);
                        retNo++;
                    }
                }

                return retNo;
            }

            /// <summary>
            /// Builds a target path for each scanned file and keeps the pair only when the rewrite
            /// setting allows it; dirnameFunc and progressFunc report each file as it is
            /// considered.
            /// </summary>
            public void MakeCpyList(string dstDir)
            {
                int srcNum = srcAllList.Count;

                // 設定情報取得
                Setting sttInst = Setting.GetInstance();
                Setting.ENUM_REWRITE_MODE rewriteFlg = sttInst.GetRewriteMode();

                totalNumFunc(srcNum);
                int ii;
                for (ii = 0; ii < srcNum; ii++)
                {
                    if (copyCancelFlg)
                    {
                        break;
                    }
                    string srcFileDir = (string)srcAllList[ii];
                    dirnameFunc(srcFileDir);
                    progressFunc(ii + 1);

                    DateTime srcFileDt = GetDate(srcFileDir);

                    string judgeDir;
                    // MODE_NO_DIR gives one folder of year, month and day digits run together,
                    // MODE_ONE_DIR a year folder with a month-day folder inside, and any other
                    // value separate year, month and day folders; the year is padded to four
                    // digits and month and day to two.
                    Setting.ENUM_DIRNAME_KIND dirKind = sttInst.GetDirNameKind();
                    switch(dirKind)
                    {
                        case Setting.ENUM_DIRNAME_KIND.MODE_NO_DIR:
                            judgeDir = srcFileDt.Year.ToString("0000") + srcFileDt.Month.ToString("00") + srcFileDt.Day.ToString("00");
                            break;
                        case Setting.ENUM_DIRNAME_KIND.MODE_ONE_DIR:
                            judgeDir = srcFileDt.Year.ToString("0000") + "\\" + srcFileDt.Month.ToString("00") + srcFileDt.Day.ToString("00");
                            break;
                        default:
                            judgeDir = srcFileDt.Year.ToString("0000") + "\\" + srcFileDt.Month.ToString("00") + "\\" + srcFileDt.Day.ToString("00");
                            break;
                    }
                    
                    string cameraDir = "";
                    if (sttInst.GetCameraNameEnable())
                    {
                        string cameraMaker = GetName(srcFileDir);
                        // When the camera folder is off, cameraDir stays empty and the path gets a
                        // doubled backslash, which the Replace calls below collapse.
                        cameraDir = sttInst.GetCameraConvName(cameraMaker);
                    }
                    string fileName = Path.GetFileName(srcFileDir);

                    string dstFile;
                    // The camera folder goes after the date folders unless the front position is
                    // set.
                    if (!sttInst.GetCameraNamePositionFront())
                    {
                        dstFile = dstDir + "\\" + judgeDir + "\\" + cameraDir + "\\" + fileName;
                    }
                    else
                    {
                        dstFile = dstDir + "\\" + cameraDir + "\\" + judgeDir + "\\" + fileName;
                    }

                    bool copyFlg = false;

                    // A target not yet present is planned whatever the rewrite setting is.
                    if (!File.Exists(dstFile))
                    {
                        copyFlg = true;
                    }
                    else
                    {
                        switch (rewriteFlg)
                        {
                            case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NONE:
                                break;
                            case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_FORCE:
                                copyFlg = true;
                                break;
                            case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_NEW:
                                // Dates come from GetDate, so a JPEG's property date or else the
                                // last write time; the target is replaced only when strictly
                                // older.
                                DateTime dstFileDt = GetDate(dstFile);
                                if (dstFileDt < srcFileDt)
                                {
                                    copyFlg = true;
                                }
                                break;
                            case Setting.ENUM_REWRITE_MODE.MODE_REWRITE_RENAME:
                                string topDir = Path.GetDirectoryName(dstFile);
                                string prvStr = Path.GetFileNameWithoutExtension(dstFile);
                                string extStr = Path.GetExtension(dstFile);
                                // Tries name(00) through name(98) in the same folder and takes the
                                // first free one, e.g. with a.jpg present it tries a(00).jpg
                                // first; if all 99 exist, copyFlg stays false and the file is
                                // skipped.
                                for (int jj = 0; jj < 99; jj++)
                                {
                                    dstFile = topDir + "\\" + prvStr + "(" + jj.ToString("00") + ")" + extStr;
                                    if(!File.Exists(dstFile))
                                    {
                                        copyFlg = true;
                                        break;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    if(copyFlg)
                    {
                        // Collapses doubled separators left by an empty camera folder or a path
                        // ending in a backslash, e.g. out\x\\a.jpg becomes out\x\a.jpg.
                        srcFileDir = srcFileDir.Replace("\\\\", "\\");
                        dstFile = dstFile.Replace("\\\\", "\\");
                        // An ordinal, case-sensitive comparison; a file whose target equals its
                        // own path is not paired.
                        if (srcFileDir != dstFile)
                        {
                            srcList.Add(srcFileDir);
                            dstList.Add(dstFile);
                        }
                    }
                }
            }
        }
    }
}
