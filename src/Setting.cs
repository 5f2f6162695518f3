/*
 * Holds one shared set of settings for the program and saves them to two text files in the current
 * working directory. Folder-name kind, destination folder, camera-model options, rewrite mode and
 * copy mode go to PictMov.inf as key=value lines through SaveInf and LoadInf. A table pairing
 * camera names with converted names goes to CameraName.inf as comma-separated pairs through
 * SaveCameraName and LoadCameraName. The two name lists are index-aligned, so entry i of one pairs
 * with entry i of the other. Callers reach everything through GetInstance, and the load methods
 * change the same instance that the getters and setters read.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Text;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Singleton: the private constructor plus the static instance mean every caller of GetInstance
    /// shares one settingParam.
    /// </summary>
    class Setting
    {
        /// <summary>
        /// Saved and loaded as its integer value, so MODE_NO_DIR is 0, MODE_ONE_DIR is 1 and
        /// MODE_TWO_DIR is 2.
        /// </summary>
        public enum ENUM_DIRNAME_KIND
        {
            MODE_NO_DIR,
            MODE_ONE_DIR,
            MODE_TWO_DIR,
            /// <summary>
            /// This is a count, not a real kind. LoadInf uses it as the upper limit, so a stored
            /// value of 3 or more falls back to MODE_NO_DIR.
            /// </summary>
            MODE_DIRNAME_KIND_NUM
        };

        /// <summary>
        /// Stored as 0 to 3 in declaration order. A new, unset struct holds 0, which is
        /// MODE_REWRITE_NEW.
        /// </summary>
        public enum ENUM_REWRITE_MODE
        {
            MODE_REWRITE_NEW,
            MODE_REWRITE_FORCE,
            MODE_REWRITE_RENAME,
            MODE_REWRITE_NONE
        };

        private struct SettingParamStruct
        {
            public string dstPath;
            public bool copyMode;
            public ENUM_DIRNAME_KIND dirNameKind;
            public string dstDirName;
            public bool cameraNameEnable;
            public bool cameraNameFront;
            public ENUM_REWRITE_MODE rewriteMode;
            /// <summary>
            /// Index-aligned with cameraConvNameList. SetCameraName and DeleteCameraName change
            /// both lists at the same position.
            /// </summary>
            public ArrayList cameraNameList;
            public ArrayList cameraConvNameList;
            public ArrayList cameraNoDirList;
        };

        /// <summary>
        /// Line prefixes in PictMov.inf. LoadInf matches each line with StartsWith and reads the
        /// value after the first '='.
        /// </summary>
        private const string INF_PARA_DST_DIRNAME = "DstFolder=";
        private const string INF_PARA_CAMERA_MODEL = "CameraModelChecked=";
        private const string INF_PARA_CAMERA_MODEL_PLACE = "CameraModelPlace=";
        private const string INF_PARA_REWRITE_MODE = "RewriteMode=";
        private const string INF_PARA_COPY_MODE = "CopyMode=";
        private const string INF_PARA_DIRNAME_KIND = "FolderNamekind=";
        /// <summary>
        /// Relative file names, so both files resolve against the process's current directory.
        /// </summary>
        private const string INF_FILENAME = "PictMov.inf";
        private const string CAMER_MODEL_FILENAME = "CameraName.inf";

        /// <summary>
        /// Created when the class is first used, before any load, so every value starts at its
        /// default until LoadInf runs.
        /// </summary>
        private static Setting settingInst = new Setting();
        private SettingParamStruct settingParam = new SettingParamStruct();

        /// <summary>
        /// The lists are created here so that list methods work before LoadCameraName. dstDirName
        /// stays null until LoadInf or SetDstDirName sets it.
        /// </summary>
        private Setting()
        {
            settingParam.dstPath = "";
            settingParam.cameraNameList = new ArrayList();
            settingParam.cameraConvNameList = new ArrayList();
            settingParam.cameraNoDirList = new ArrayList();
        }
        public static Setting GetInstance()
        {
            return settingInst;
        }

        /// <summary>
        /// Overwrites PictMov.inf (append is false) in the system default encoding. Booleans are
        /// written as 0 or 1 and enums as their integer values.
        /// </summary>
        public void SaveInf()
        {
            string filename = INF_FILENAME;
            string buf;
            StreamWriter swFile = new StreamWriter(filename, false,
                System.Text.Encoding.Default);

            // For example, MODE_TWO_DIR is written as FolderNamekind=2.
            buf = INF_PARA_DIRNAME_KIND + ((int)GetDirNameKind()).ToString();
            swFile.WriteLine(buf);
            buf = INF_PARA_DST_DIRNAME + settingParam.dstDirName;
            swFile.WriteLine(buf);
            if (GetCameraNameEnable() == false)
            {
                buf = INF_PARA_CAMERA_MODEL + "0";
            }
            else
            {
                buf = INF_PARA_CAMERA_MODEL + "1";
            }
            swFile.WriteLine(buf);
            // 1 means the camera name goes in front. LoadInf treats any nonzero value as true.
            int placeValue = 0;
            if (GetCameraNamePositionFront() == true)
            {
                placeValue = 1;
            }
            buf = INF_PARA_CAMERA_MODEL_PLACE + placeValue.ToString();
            swFile.WriteLine(buf);
            buf = INF_PARA_REWRITE_MODE + ((int)settingParam.rewriteMode).ToString();
            swFile.WriteLine(buf);
            int copyValue = 0;
            if (GetCopyMode() == true)
            {
                copyValue = 1;
            }
            buf = INF_PARA_COPY_MODE + copyValue.ToString();
            swFile.WriteLine(buf);
            swFile.Close();
        }
        /// <summary>
        /// Reads PictMov.inf line by line in any order. A key that appears more than once takes its
        /// last value, and lines with unknown prefixes are skipped.
        /// </summary>
        public void LoadInf()
        {
            string filename = INF_FILENAME;
            string buf;
            bool isExists = System.IO.File.Exists(filename);
            if (isExists)
            {

                using (StreamReader srFile = new StreamReader(filename, Encoding.Default))
                while (srFile.Peek() >= 0)
                {
                    buf = srFile.ReadLine();
                    // For DstFolder=C:\Pics the first '=' is at index 9, so Substring(10) gives
                    // C:\Pics. Any later '=' in the value is kept.
                    if (buf.StartsWith(INF_PARA_DST_DIRNAME))
                    {
                        int firstEqual = buf.IndexOf('=');
                        settingParam.dstDirName = buf.Substring(firstEqual + 1);
                    }
                    else if (buf.StartsWith(INF_PARA_DIRNAME_KIND))
                    {
                        int getVal = 0;
                        int firstEqual = buf.IndexOf('=');
                        // int.Parse throws if the text after '=' is not an integer, and the
                        // remaining lines are not read; the using still closes the file.
                        getVal = int.Parse(buf.Substring(firstEqual + 1));
                        // For example, 1 loads as MODE_ONE_DIR, while 5 loads as MODE_NO_DIR.
                        if (getVal < (int)ENUM_DIRNAME_KIND.MODE_DIRNAME_KIND_NUM)
                        {
                            settingParam.dirNameKind = (ENUM_DIRNAME_KIND)getVal;
                        }
                        else
                        {
                            settingParam.dirNameKind = ENUM_DIRNAME_KIND.MODE_NO_DIR;
                        }
                    }
                    else if (buf.StartsWith(INF_PARA_CAMERA_MODEL))
                    {
                        int getVal = 0;
                        int firstEqual = buf.IndexOf('=');
                        getVal = int.Parse(buf.Substring(firstEqual + 1));
                        // Any nonzero number turns camera naming on, not only 1.
                        if (getVal == 0)
                        {
                            SetCameraNameEnable(false);
                        }
                        else
                        {
                            SetCameraNameEnable(true);
                        }
                    }
                    else if (buf.StartsWith(INF_PARA_CAMERA_MODEL_PLACE))
                    {
                        int getVal = 0;
                        int firstEqual = buf.IndexOf('=');
                        getVal = int.Parse(buf.Substring(firstEqual + 1));
                        bool wrVal = false;
                        if (getVal != 0)
                        {
                            wrVal = true;
                        }
                        SetCameraNamePositionFront(wrVal);
                    }
                    else if (buf.StartsWith(INF_PARA_REWRITE_MODE))
                    {
                        int getVal = 0;
                        int firstEqual = buf.IndexOf('=');
                        getVal = int.Parse(buf.Substring(firstEqual + 1));
                        int wrVal = 0;
                        // Only 0 to MODE_REWRITE_NONE map to a defined mode. Anything else loads as
                        // 0, MODE_REWRITE_NEW.
                        if ((getVal >= 0) && (getVal <= (int)ENUM_REWRITE_MODE.MODE_REWRITE_NONE))
                        {
                            wrVal = getVal;
                        }
                        settingParam.rewriteMode = (ENUM_REWRITE_MODE)wrVal;
                    }
                    else if (buf.StartsWith(INF_PARA_COPY_MODE))
                    {
                        int getVal = 0;
                        int firstEqual = buf.IndexOf('=');
                        getVal = int.Parse(buf.Substring(firstEqual + 1));
                        // 0 gives false and any other integer gives true, the same as the two
                        // camera flags.
                        if (getVal == 0)
                        {
                            settingParam.copyMode = false;
                        }
                        else
                        {
                            settingParam.copyMode = true;
                        }
                    }
                }
            }
            else
            {
                // No file yet: the destination becomes the user's desktop and the kind becomes
                // MODE_NO_DIR. The other fields keep whatever values they already hold.
                settingParam.dstDirName = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                settingParam.dirNameKind = ENUM_DIRNAME_KIND.MODE_NO_DIR;
            }

        }
        /// <summary>
        /// Overwrites CameraName.inf with one name,convName line per pair. The count is capped at
        /// the shorter list, so with 3 names and 2 converted names only 2 lines are written.
        /// </summary>
        public void SaveCameraName()
        {
            string filename = CAMER_MODEL_FILENAME;
            string buf;
            int lp;
            StreamWriter swFile = new StreamWriter(filename, false,
                System.Text.Encoding.Default);
            int cameraNameNum = settingParam.cameraNameList.Count;
            if (settingParam.cameraNameList.Count > settingParam.cameraConvNameList.Count)
            {
                cameraNameNum = settingParam.cameraConvNameList.Count;
            }
            for (lp = 0; lp < cameraNameNum; lp++)
            {
                buf = settingParam.cameraNameList[lp].ToString()
                    + ","
                    + settingParam.cameraConvNameList[lp].ToString();
                swFile.WriteLine(buf);
            }
            swFile.Close();
        }
        /// <summary>
        /// Adds the file's pairs to the lists already in memory without clearing them or checking
        /// for duplicates.
        /// </summary>
        public void LoadCameraName()
        {
            string filename = CAMER_MODEL_FILENAME;
            string buf;
            bool isExists = System.IO.File.Exists(filename);
            if (isExists)
            {
                string[] strspase;
                StreamReader srFile = new StreamReader(filename, Encoding.Default);
                while (srFile.Peek() >= 0)
                {
                    buf = srFile.ReadLine();
                    // A line such as A,B,C pairs A with B and ignores C. A line with no comma
                    // splits into a single part and is skipped.
                    strspase = buf.Split(',');
                    int slength = strspase.Count();
                    if (slength >= 2)
                    {
                        settingParam.cameraNameList.Add(strspase[0]);
                        settingParam.cameraConvNameList.Add(strspase[1]);
                    }
                }
                srFile.Close();
            }
        }
        public bool GetCopyMode()
        {
            return settingParam.copyMode;
        }

        public ENUM_DIRNAME_KIND GetDirNameKind()
        {
            return settingParam.dirNameKind;
        }
        public void SetDirNameKind(ENUM_DIRNAME_KIND setKind)
        {
            settingParam.dirNameKind = setKind;
        }

        public string GetDstDirName()
        {
            return settingParam.dstDirName;
        }
        public void SetCopyMode(bool setCopyMode)
        {
            settingParam.copyMode = setCopyMode;
        }
        public void SetDstDirName(string setDirName)
        {
            settingParam.dstDirName = setDirName;
        }

        public bool GetCameraNameEnable()
        {
            return settingParam.cameraNameEnable;
        }
        public void SetCameraNameEnable(bool cameraNameEnable)
        {
            settingParam.cameraNameEnable = cameraNameEnable;
        }

        public int GetCameraNameNum()
        {
            return settingParam.cameraNameList.Count;
        }
        /// <summary>
        /// An index at or past the end returns an empty string instead of throwing.
        /// </summary>
        public string GetCameraName(int index)
        {
            string cameraName = "";
            if (index < GetCameraNameNum())
            {
                cameraName = (string)settingParam.cameraNameList[index];
            }
            return cameraName;
        }
        /// <summary>
        /// ArrayList.IndexOf compares strings with Equals, so the match is exact and
        /// case-sensitive. It returns -1 when the name is not found.
        /// </summary>
        public int GetCameraNameIndex(string cameraName)
        {
            int retIndex = settingParam.cameraNameList.IndexOf(cameraName);
            return retIndex;
        }

        /// <summary>
        /// Inserts or updates: a new name is added to the end of both lists, while a known name
        /// keeps its index and only gets a new converted name.
        /// </summary>
        public void SetCameraName(string cameraName, string cameraConvName)
        {
            int cameraNameIndex = GetCameraNameIndex(cameraName);
            if (cameraNameIndex < 0)
            {
                settingParam.cameraNameList.Add(cameraName);
                settingParam.cameraConvNameList.Add(cameraConvName);
            }
            else
            {
                settingParam.cameraNameList[cameraNameIndex] = cameraName;
                settingParam.cameraConvNameList[cameraNameIndex] = cameraConvName;
            }
        }
        /// <summary>
        /// Each list is checked on its own, so an index past the end of either list leaves that
        /// list unchanged.
        /// </summary>
        public void DeleteCameraName(int index)
        {
            if (settingParam.cameraNameList.Count > index)
            {
                settingParam.cameraNameList.RemoveAt(index);
            }
            if (settingParam.cameraConvNameList.Count > index)
            {
                settingParam.cameraConvNameList.RemoveAt(index);
            }
        }
        /// <summary>
        /// Has a side effect: an unknown name is added mapped to itself, so it shows up in
        /// GetCameraNameNum and is written by the next SaveCameraName.
        /// </summary>
        public string GetCameraConvName(string cameraName)
        {
            string cameraNameOut = "";
            int cameraNameIndex = GetCameraNameIndex(cameraName);
            if (cameraNameIndex < 0)
            {
                SetCameraName(cameraName, cameraName);
                cameraNameOut = cameraName;
            }
            else
            {
                cameraNameOut = GetCameraConvName(cameraNameIndex);

            }
            return cameraNameOut;
        }

        /// <summary>
        /// Unlike the single-argument overload, this one never adds entries. It returns false with
        /// an empty string when the name is unknown.
        /// </summary>
        public bool GetCameraConvName(string cameraName, out string cameraConvName)
        {
            bool retExist = false;
            int cameraNameIndex = GetCameraNameIndex(cameraName);

            if (cameraNameIndex < 0)
            {
                cameraConvName = "";
            }
            else
            {
                retExist = true;
                cameraConvName = GetCameraConvName(cameraNameIndex);

            }
            return retExist;
        }

        /// <summary>
        /// Indexes outside 0 to Count-1 return an empty string. The other overloads rely on this
        /// when the converted list is shorter than the name list.
        /// </summary>
        public string GetCameraConvName(int cameraNameIndex)
        {
            string cameraNameOut = "";

            if ((cameraNameIndex >= 0) && (cameraNameIndex < settingParam.cameraConvNameList.Count))
            {
                cameraNameOut = (string)settingParam.cameraConvNameList[cameraNameIndex];
            }

            return cameraNameOut;
        }

        public bool GetCameraNamePositionFront()
        {
            return settingParam.cameraNameFront;
        }
        /// <summary>
        /// Only the in-memory value changes here. SaveInf writes it to PictMov.inf as
        /// CameraModelPlace.
        /// </summary>
        public void SetCameraNamePositionFront(bool setVal)
        {
            settingParam.cameraNameFront = setVal;
        }

        public ENUM_REWRITE_MODE GetRewriteMode()
        {
            return settingParam.rewriteMode;
        }
        public void SetRewriteMode(ENUM_REWRITE_MODE setMode)
        {
            settingParam.rewriteMode = setMode;
        }

    }
}
