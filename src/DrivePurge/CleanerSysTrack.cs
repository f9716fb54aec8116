/*
 * Loads cleaning tasks from ".dpp" package files, finds the matching files, folders and registry
 * entries on this machine, and then deletes the ones the user left checked. LoadPackages and
 * AddPackageFile parse each file's sections into CategoryList and TaskList. PrepareAnalyze copies
 * tree-view check marks onto the tasks. ProcessTasks then runs FileFind and registry lookups for
 * each checked task and fills ResultList. CleanupTasks works through ResultList, deleting files,
 * registry entries and then empty folders, and keeps in the lists only what could not be removed.
 * The three hash tables are shared by all tasks of one analyze run, so an item found by an earlier
 * task is not listed again.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections;        //für Hashtable
using System.Windows.Forms;
using System.Text.RegularExpressions;

#pragma warning disable 1591

namespace DrivePurge
{
  public class CleanerSysTrack
  {
    /// <summary>
    /// Global options. ProcessTasks copies the Ignore flags into each CFileFindOptions, and
    /// CleanupTasks reads the other two.
    /// </summary>
    public class CCleanerSettings
    {
      /// <summary>
      /// When set, CleanupTasks runs a third pass over every result's FolderList after all files
      /// and registry entries are handled.
      /// </summary>
      public bool RemoveEmptyFolders    = true;
      /// <summary>
      /// Chooses FileOperationAPI.MoveToRecycleBin over File.Delete or Directory.Delete. In
      /// Settings.Config.DebugMode neither one is called.
      /// </summary>
      public bool DeleteToRecycleBin    = true;

      /// <summary>
      /// Each Ignore flag, when true, excludes items that carry that attribute. Folder flags stop
      /// the search from entering such a folder at all.
      /// </summary>
      public bool IgnoreFileHidden      = false;
      public bool IgnoreFileReadOnly    = false;
      public bool IgnoreFileSystem      = false;
      public bool IgnoreFolderHidden    = false;
      public bool IgnoreFolderSystem    = false;
    }

    /// <summary>
    /// One entry of the "[categories]" section. Name is the lower-cased key, Title and Icon come
    /// from "Title|Icon".
    /// </summary>
    public class CCategoryRecord
    {
      public string  Name  = "";
      public string  Title = "";
      public string  Icon  = "";
    }

    /// <summary>
    /// One "File=Path|Pattern|Flags" line of a task, with the flag words already parsed.
    /// </summary>
    public class CTaskFileRecord
    {
      public bool      Recursiv  = false;
      public bool      RemoveSelf = false;
      public bool      RemoveEmpty = false;
      public bool      IsDirectory = false;
      public string    Path  = "";
      public string    Pattern  = "";
      /// <summary>
      /// A zero-tick DateTime means no date limit. FileFind tests Ticks &lt;= 0 before comparing.
      /// </summary>
      public DateTime  IgnoreCreatedAfter  = new System.DateTime(0);
      public DateTime  IgnoreModifiedAfter = new System.DateTime(0);
    }

    /// <summary>
    /// IsKey is true when only a key was given. It is false when "Key|Value" names a value under
    /// that key.
    /// </summary>
    public class CTaskRegistryRecord
    {
      public bool    IsKey  = false;
      public string  Key    = "";
      public string  Value  = "";
    }

    /// <summary>
    /// With IsDirectory set, Path alone is matched as a folder prefix. Otherwise Filename (an exact
    /// name, or a '*'/'?' pattern when IsPattern) must also match inside that prefix.
    /// </summary>
    public class CTaskIgnoreRecord
    {
      public bool    IsPattern   = false;
      public bool    IsDirectory = false;
      public string  Path   = "";
      public string  Filename  = "";
    }

    /// <summary>
    /// One package section. It is built while lines are read and added to TaskList only when the
    /// next section header or the end of the file is reached.
    /// </summary>
    public class CTaskRecord
    {
      //Properties
      public bool    CheckDefault  = false;
      /// <summary>
      /// Set from the tree view by PrepareAnalyze. ProcessTasks only handles tasks with this flag
      /// set.
      /// </summary>
      public bool    Checked       = false;
      public string  Name          = "";
      public string  Title         = "";
      public string  CategoryName  = "";
      public string  CategoryTitle = "";
      public string  Icon          = "";     //might be Category or File icon
      
      //Lists
      public List<CTaskFileRecord>     FileList     = new List<CTaskFileRecord>(); 
      public List<CTaskIgnoreRecord>   IgnoreList   = new List<CTaskIgnoreRecord>();
      public List<CTaskRegistryRecord> RegistryList = new List<CTaskRegistryRecord>();
    }

    /// <summary>
    /// One file found by FileFind. Checked starts true, and CleanupTasks removes unchecked entries
    /// from the list without deleting the files.
    /// </summary>
    public class CResultFileRecord
    {
      public bool    Checked   = true;
      public long    FileSize  = 0;
      public string  FullPath  = "";
      public string  FileName  = "";
      public string  FilePath  = "";
    }

    public class CResultRegistryRecord
    {
      public bool    Checked  = true;
      public bool    IsKey    = false;
      public string  Key      = "";
      public string  Value    = "";
    }

    /// <summary>
    /// Analysis result of one task. It is added to ResultList only if it holds at least one file or
    /// registry entry.
    /// </summary>
    public class CResultRecord
    {
      //Properties
      public long     CheckedFiles    = 0;
      /// <summary>
      /// CheckedSize and TotalSize are byte sums. RecalculateResultValues rebuilds them after check
      /// marks change.
      /// </summary>
      public long     CheckedSize     = 0;
      public long     TotalSize       = 0;
      public long     CheckedRegistry = 0;

      public string   CategoryName    = "";
      public string   CategoryTitle   = "";
      public string   TaskName        = "";
      public string   TaskTitle       = "";
      public string   Icon            = "";       //might be Category or File icon

      //Lists
      public List<CResultFileRecord>     FileList     = new List<CResultFileRecord>();
      /// <summary>
      /// Folders that may be removed once empty. They are stored in discovery order, parents before
      /// their subfolders.
      /// </summary>
      public List<String>                FolderList   = new List<String>();
      public List<CResultRegistryRecord> RegistryList = new List<CResultRegistryRecord>();
    }

    /// <summary>
    /// Search options for one FileFind call chain. A single instance is handed down the whole
    /// recursion, and Path and IsDirectory are overwritten at each level.
    /// </summary>
    public class CFileFindOptions
    {
      public bool      Recursiv     = false;
      public bool      RemoveSelf   = false;
      public bool      IsDirectory  = false;

      public string    Path         = "";
      public string    Pattern      = "";
      public bool      IgnoreFileHidden   = false;
      public bool      IgnoreFileReadOnly = false;
      public bool      IgnoreFileSystem   = false;
      public bool      IgnoreFolderHidden = false;
      public bool      IgnoreFolderSystem = false;
      public DateTime  IgnoreCreatedAfter = new System.DateTime(0);
      public DateTime  IgnoreModifiedAfter = new System.DateTime(0);
      /// <summary>
      /// Refers to the task's own IgnoreList, not to a copy made for the search.
      /// </summary>
      public List<CTaskIgnoreRecord> IgnoreList = new List<CTaskIgnoreRecord>();
    }

    /// <summary>
    /// Status callbacks. The File/Registry/Folder value tells which phase of a task is starting.
    /// </summary>
    public delegate void ProcessTaskStatusHandler(CTaskRecord TaskRec, int iTaskNumber, EStatusHandlerDataType shdtDataType);
    public delegate void CleanupTaskStatusHandler(CResultRecord ResultRec, int iTaskNumber, EStatusHandlerDataType shdtDataType, int iTotalItems);
    public delegate void CleanupTaskFileStatusHandler(string sFilename, int iItemNumber, int iTotalItems);
    public delegate void FileFindFolderStatusHandler(string sPathFile);

    /// <summary>
    /// Order matters: a finished section is added when AddState &lt;= Add, so Undefined (no detect
    /// line) and Add are kept, while CheckFailed and DontAdd are dropped.
    /// </summary>
    public enum ETaskAddState { Undefined, Add, CheckFailed, DontAdd }
    public enum EStatusHandlerDataType { File, Folder, Registry }


    //Members
    public CCleanerSettings  CleanerSettings  = new CCleanerSettings();
    /// <summary>
    /// Filled only by AddPackageFile, which keeps the first definition of each category name.
    /// </summary>
    public List<CCategoryRecord>  CategoryList = new List<CCategoryRecord>();
    public List<CTaskRecord>      TaskList     = new List<CTaskRecord>();
    public List<CResultRecord>    ResultList   = new List<CResultRecord>();

    //...helpers
    private Hashtable  htUniqueFiles    = new Hashtable();
    /// <summary>
    /// Keys are lower-cased full paths, so paths that differ only in case count as one.
    /// ProcessTasks clears them at the start and end of each run.
    /// </summary>
    private Hashtable  htUniqueFolders  = new Hashtable();
    private Hashtable  htUniqueRegistry = new Hashtable();

    /// <summary>
    /// Counts every section header read from all package files, including "[categories]". It is
    /// never reset here.
    /// </summary>
    public int  TotalTasksChecked = 0;

    //for cancelling async process
    public bool  pub_AnalyzeCancel = false;
    /// <summary>
    /// Both flags are only read in this class. The analyze and cleanup loops poll them between
    /// items, so a caller must clear them before starting another run.
    /// </summary>
    public bool  pub_CleanupCancel = false;


    #region Package read functions

    /// <summary>
    /// sPackagePath is joined directly to the file name, so it must end with a path separator.
    /// Default.dpp is required and read first, so its categories already exist when the other files
    /// name them. Loading stops at the first file that fails, and sErrorMessage then holds that
    /// file's message.
    /// </summary>
    public bool LoadPackages(string sPackagePath, out string sErrorMessage)
    {
      sErrorMessage = "";

      //first try to load Default.dpp and overwrite entries later
      if (! AddPackageFile(sPackagePath + "Default.dpp", out sErrorMessage))
      {
        return false;
      }
      Application.DoEvents();

      string sTitle;
      // The comparison below is trimmed and case-insensitive, so any spelling of "default.dpp" is
      // skipped here and not loaded twice.
      string[] FilesList = Fnc.GetFiles(sPackagePath, "*.dpp");
      foreach (string sFile in FilesList)
      {
        sTitle = Fnc.GetFileTitle(sFile).Trim().ToLowerInvariant();
        if (sTitle != "default")
        {
          //load/overwrite entries
          if (! AddPackageFile(sFile, out sErrorMessage))
          {
            return false;
          }
          Application.DoEvents();
        }
      }
      return true;
    }


    /// <summary>
    /// Parses one package file line by line and adds its categories and tasks to the shared lists.
    /// On any error it returns false with a message naming the line. Tasks finished before the
    /// error stay in TaskList, and the section being read is dropped. The finally block closes the
    /// reader on every exit path.
    /// </summary>
    private bool AddPackageFile(string sFileName, out string sErrorMessage)
    {
      sErrorMessage = "";

      //... check file param
      if (! File.Exists(sFileName))
      {
        sErrorMessage = "Package file \"" + sFileName + "\" not found.";
        return false;
      }

      //... open file
      StreamReader SReader;
      try
      {
        // The third argument lets a byte-order mark choose the encoding, with UTF-8 as the
        // fallback.
        SReader = new StreamReader(sFileName, Encoding.UTF8, true);
      }
      catch
      {
        sErrorMessage = "Package file \"" + sFileName + "\" can't be opened.";
        return false;
      }

      string  sLine, sCurKey, sCurValue, sCurKeyLC;
      string[]  saParts, saValues;

      long  lLineNo = 0;
      CTaskRecord  NewTask = null;
      // Detect state of the current section. It is reset only when a section other than
      // "[categories]" is finished.
      ETaskAddState  AddState = ETaskAddState.Undefined;
      string  OSversion = Environment.OSVersion.Version.ToString();
      string  sPathFromRegistry = "";
      CCategoryRecord  CategoryRec;
      CTaskFileRecord  FileRec;
      CTaskRegistryRecord  RegistryRec;
      CTaskIgnoreRecord  IgnoreRec;
      try
      {
        while (! SReader.EndOfStream)
        {
          sLine = SReader.ReadLine().Trim();
          lLineNo++;

          //comment line?
          if (  (sLine != "") && ! sLine.StartsWith("//") &&
                ! sLine.StartsWith("#") && ! sLine.StartsWith("'")  )
          {

            //multi comment lines; a comment that ends on its first line skips only that line
            if (sLine.StartsWith("/*"))
            {
              // Lines consumed inside this inner loop are not counted in lLineNo.
              while (! sLine.EndsWith("*/") && ! SReader.EndOfStream)
              {
                sLine = SReader.ReadLine().Trim();

                if (sLine.EndsWith("*/")) break;
              }
            }
            else
            { 
              //section name?
              if (sLine.StartsWith("[") && sLine.EndsWith("]"))
              {
                // A PathFromRegistry value applies only to the lines that follow it within the
                // same section.
                sPathFromRegistry = "";

                if (NewTask != null)
                {
                  if (NewTask.Name != "categories")
                  {
                    //now we know all values of current section and can add it to list
                    if (AddState <= ETaskAddState.Add)
                    {
                      // A section whose header is seen again in the same file becomes a separate
                      // record. Its duplicate is caught only when its Category line is checked.
                      TaskList.Add(NewTask);
                    }
                    // For "[categories]" the state is left unchanged, so the following section
                    // starts with whatever state the previous task section left behind.
                    AddState = ETaskAddState.Undefined;
                  }
                }

                TotalTasksChecked++;

                NewTask = new CTaskRecord();

                NewTask.Title = sLine.Substring(1, sLine.Length-2).Trim();
                // The lower-cased header text is the task's identity. "[Temp Files]" gets Title
                // "Temp Files" and Name "temp files", and a later Title line may replace only the
                // Title.
                NewTask.Name  = NewTask.Title.ToLowerInvariant();

                //... check name of task have not allowed characters
                if (NewTask.Name.Contains("\\") || NewTask.Name.Contains("|"))
                {
                  sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                  + " (Task name contains invalid characters):\r\n"
                                  + sLine;
                  return false;
                }
              }
              else
              {
                //key=value?
                saParts     = sLine.Split(new char[] {'='}, 2);
                // The split is limited to two parts, so "a=b=c" gives key "a" and value "b=c". A
                // line without '=' gets an empty value.
                sCurKey     = "";
                if (saParts.Length >= 1)
                {
                  sCurKey = saParts[0].Trim();
                }
                sCurValue   = "";
                if (saParts.Length >= 2)
                {
                  sCurValue = saParts[1].Trim();
                }
                sCurKeyLC   = sCurKey.ToLowerInvariant();
                
                //categories
                if ((NewTask != null) && (NewTask.Name == "categories"))
                {
                  //...doesn't exist already?
                  if (! CategoryExists(sCurKeyLC))
                  {
                    // Inside "[categories]" every key=value line defines a category. An Icon part
                    // has environment variables expanded and is lower-cased, and a missing part
                    // leaves Icon empty.
                    CategoryRec = new CCategoryRecord();
                    CategoryRec.Name = sCurKeyLC;
                    saValues = sCurValue.Split(new char[] {'|'}, 2);
                    CategoryRec.Title = saValues[0].Trim();
                    if (saValues.Length > 1)
                    {
                      CategoryRec.Icon = Fnc.ExpandEnvVars(saValues[1].Trim()).ToLowerInvariant();
                    }
                    else
                    {
                      CategoryRec.Icon = "";
                    }
                    CategoryList.Add(CategoryRec);
                  }
                }
                else
                {
                  //NewTask must be initialized already
                  if (NewTask == null)
                  {
                    // A key=value line before the first section header is an error.
                    sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                    + ":\r\n"
                                    + sLine;
                    return false;
                  }

                  //doing add process
                  if (sCurKeyLC == "title")
                  {
                    NewTask.Title = sCurValue;
                  }
                  else if (sCurKeyLC == "category")
                  {
                    // The category must already be defined, either earlier in this file or in a
                    // file loaded before. A category with an empty Title is also rejected, because
                    // an empty title is how the lookup reports a miss.
                    NewTask.CategoryName  = sCurValue.ToLowerInvariant();
                    NewTask.CategoryTitle = GetCategoryTitleByName(NewTask.CategoryName);
                    if (NewTask.CategoryTitle == "")
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (invalid category):\r\n"
                                      + sLine;
                      return false;
                    }

                    // Only tasks already finished and added to TaskList are compared, so the check
                    // runs against all earlier files and earlier sections of this one.
                    if (TaskExists(NewTask.CategoryName, NewTask.Name))
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (Task name \"" + NewTask.Name + "\" already exists in category):\r\n"
                                      + sLine;
                      return false;
                    }
                  }
                  else if (sCurKeyLC == "checkdefault")
                  {
                    // Any value other than "true", in any letter case, gives false.
                    NewTask.CheckDefault = (sCurValue.ToLowerInvariant() == "true");
                  }
                  else if (sCurKeyLC == "icon")
                  {
                    NewTask.Icon = Fnc.ExpandEnvVars(sCurValue, sPathFromRegistry).ToLowerInvariant();
                  }
                  else if (sCurKeyLC == "detectfile")
                  {
                    // Detect lines combine as OR: once one check has given Add, later DetectFile
                    // lines are skipped. After a failed check (CheckFailed) the next one is still
                    // tried.
                    if (AddState == ETaskAddState.Add)        continue;
                    if (AddState == ETaskAddState.DontAdd)    continue;

                    // "Dir|File" is joined into one path, and a single part is used as given. The
                    // split limit of two means there are never more parts.
                    saValues = sCurValue.Split(new char[] {'|'}, 2);
                    if (saValues.Length == 1)
                    {
                      //OK
                    }
                    else if (saValues.Length == 2)
                    {
                      //concatenat path and filename
                      saValues[0] = Fnc.AddPathSlash(saValues[0]) + saValues[1];
                    }
                    else
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (DetectFile entry have wrong part count):\r\n"
                                      + sLine;
                      return false;
                    }

                    //...check file existence
                    sCurKey = Fnc.ExpandEnvVars(saValues[0], sPathFromRegistry);
                    // A trailing backslash after expansion asks for a folder check. Any other path
                    // is tested as a file.
                    if (sCurKey.EndsWith("\\"))
                    {
                      if (Directory.Exists(sCurKey))
                      {
                        AddState = ETaskAddState.Add;
                      }
                      else
                      {
                        AddState = ETaskAddState.CheckFailed;
                      }
                    }
                    else
                    {
                      if (File.Exists(sCurKey))
                      {
                        AddState = ETaskAddState.Add;
                      }
                      else
                      {
                        AddState = ETaskAddState.CheckFailed;
                      }
                    }
                  }
                  else if (sCurKeyLC == "detectosver" || sCurKeyLC == "detectosversion")
                  {
                    //...test OS version
                    if (AddState != ETaskAddState.DontAdd)
                    {
                      // One part goes to Fnc.IsVersionMin and two parts to Fnc.IsVersionBetween,
                      // both with the running OS version string. A failure sets DontAdd, which
                      // overrides an earlier Add and makes later detect lines skip themselves.
                      saValues = sCurValue.Split(new char[] {'|'}, 2);
                      if (saValues.Length == 1)
                      {
                        if (! Fnc.IsVersionMin(sCurValue, OSversion))
                        {
                          AddState = ETaskAddState.DontAdd;
                        }
                      }
                      else if (! Fnc.IsVersionBetween(saValues[0], saValues[1], OSversion))
                      {
                        AddState = ETaskAddState.DontAdd;
                      }
                    }
                  }
                  else if (sCurKeyLC == "detectregistry" || sCurKeyLC == "detectreg")
                  {
                    if (AddState == ETaskAddState.Add)        continue;
                    if (AddState == ETaskAddState.DontAdd)    continue;

                    //...detect registry
                    saValues = sCurValue.Split(new char[] {'|'}, 3);
                    // One part checks that a key exists, and "Key|Value" checks for a value. A
                    // third part is an error.
                    if (saValues.Length == 1)
                    {
                      if (RegistryWrapper.ExistKey(saValues[0]))
                      {
                        AddState = ETaskAddState.Add;
                      }
                      else
                      {
                        AddState = ETaskAddState.CheckFailed;
                      }
                    }
                    else if (saValues.Length == 2)
                    {
                      if (RegistryWrapper.ExistValue(saValues[0], saValues[1]))
                      {
                        AddState = ETaskAddState.Add;
                      }
                      else
                      {
                        AddState = ETaskAddState.CheckFailed;
                      }
                    }
                    else
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (DetectRegistry entry have wrong part count):\r\n"
                                      + sLine;
                      return false;
                    }
                  }
                  else if (sCurKeyLC == "file")
                  {
                    // At least "Path|Pattern" is required. A missing flags part is added as an
                    // empty string so the code below can index it.
                    saValues = sCurValue.Split(new char[] {'|'}, 3);
                    if (saValues.Length < 2)
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (File entry have wrong part count):\r\n"
                                      + sLine;
                      return false;
                    }
                    else if (saValues.Length < 3)
                    {
                      Array.Resize(ref saValues, 3);
                      saValues[2] = "";
                    }

                    // Padding with spaces lets the Contains tests match whole words. For "recurse
                    // removeempty" this gives " RECURSE REMOVEEMPTY ", so " RECURSE " is found and
                    // " REMOVE " would not be.
                    saValues[2] = " " + saValues[2].ToUpperInvariant() + " ";

                    FileRec = new CTaskFileRecord();

                    //...Path and Pattern are complet here 
                    FileRec.Path    = Fnc.RemovePathSlash(Fnc.ExpandEnvVars(saValues[0], sPathFromRegistry));
                    // Pattern is kept unexpanded and later passed as the search pattern for file
                    // listing.
                    FileRec.Pattern = saValues[1];
                    FileRec.RemoveSelf = saValues[2].Contains(" REMOVESELF ");
                    // REMOVESELF implies a recursive search, and the bare folder is listed for
                    // removal in ProcessTasks.
                    FileRec.Recursiv   = (FileRec.RemoveSelf || saValues[2].Contains(" RECURSE ") || saValues[2].Contains(" RECURS "));
                    FileRec.RemoveEmpty = saValues[2].Contains(" REMOVEEMPTY ");

                    //...special cases, because real file pattern
                    if (FileRec.Pattern == "*.*" || FileRec.Pattern == "*")
                    {
                      // For an all-files pattern RemoveEmpty is on by default, and the word
                      // NOTREMOVEEMPTY turns it off.
                      FileRec.RemoveEmpty  = true;
                      if (saValues[2].Contains(" NOTREMOVEEMPTY "))
                      {
                        FileRec.RemoveEmpty  = false;
                      } 
                    }

                    // With ISDIRECTORY or ISFOLDER, the last part of Path is used by FileFind as a
                    // folder-name pattern inside its parent folder.
                    FileRec.IsDirectory = saValues[2].Contains(" ISDIRECTORY ") ||
                                          saValues[2].Contains(" ISFOLDER ");

                    // Reads any BEFORE_ flags into the record's date limits. A malformed flag
                    // fails the whole file.
                    if (! AssignIgnoreAfterDates(saValues[2], ref FileRec))
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (File entry have wrong parameters):\r\n"
                                      + sLine;
                      return false;
                    }

                    NewTask.FileList.Add(FileRec);
                  }
                  else if (sCurKeyLC == "pathfromregistry")
                  {
                    // Format "Key|ValueName|Flags|Default". The value that is read has '/' turned
                    // into '\' and its trailing separator removed, and it is then used by later
                    // Icon, DetectFile, File and IgnoreFile lines in this section.
                    saValues = sCurValue.Split(new char[] {'|'}, 4);
                    if (saValues.Length >= 2)
                    {
                      sPathFromRegistry = RegistryWrapper.GetValueString(saValues[0].Trim(), saValues[1].Trim());
                      sPathFromRegistry = Fnc.RemovePathSlash(sPathFromRegistry.Replace('/', '\\'));
                    }
                    else
                    {
                      sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                      + " (File entry have wrong part count):\r\n"
                                      + sLine;
                      return false;
                    }

                    //...remove file part from path
                    if (saValues.Length >= 3)
                    {
                      // ISFULLPATH means the registry value names a file, so only its folder part
                      // is kept.
                      saValues[2] = " " + saValues[2].ToUpperInvariant() + " ";
                      if (saValues[2].Contains(" ISFULLPATH "))
                      {
                        //remove file part
                        sPathFromRegistry = Fnc.GetFileDir(sPathFromRegistry);
                      }
                    }

                    //...assign default path, if path == ""
                    if (saValues.Length >= 4)
                    {
                      // The default in the fourth part is used only when the registry lookup gave
                      // an empty string.
                      if (sPathFromRegistry == "")
                      {
                        sPathFromRegistry = Fnc.RemovePathSlash(Fnc.ExpandEnvVars(saValues[3].Trim()));
                      }
                    }
                  }
                  else if (sCurKeyLC == "registry")
                  {
                    // "Key" alone removes the whole key. "Key|Value" removes one value, and a
                    // third part is ignored.
                    saValues = sCurValue.Split(new char[] {'|'}, 3);

                    RegistryRec = new CTaskRegistryRecord();

                    if (saValues.Length >= 1)
                    {
                      RegistryRec.Key = saValues[0].Trim();
                      RegistryRec.IsKey = true;
                    }
                    if (saValues.Length >= 2)
                    {
                      RegistryRec.Value = saValues[1].Trim();
                      RegistryRec.IsKey = false;
                    }

                    NewTask.RegistryList.Add(RegistryRec);
                  }
                  else if (sCurKeyLC == "ignorefile" || sCurKeyLC == "excludefile")
                  {
                    // IgnoreFile format: "Path" or "Path|Filename". The path is stored in lower
                    // case, with backslashes and a trailing slash, so it can be matched as a prefix
                    // in IsInIgnoreList.
                    saValues = sCurValue.Split(new char[] {'|'}, 3);

                    // The filename is lower-cased like the path, because IsInIgnoreList compares
                    // both in lower case.
                    IgnoreRec = new CTaskIgnoreRecord();
                    if (saValues.Length >= 1)
                    {
                      IgnoreRec.Path = Fnc.AddPathSlash(Fnc.ExpandEnvVars(saValues[0], sPathFromRegistry).Replace('/', '\\')).ToLowerInvariant();
                    }
                    if (saValues.Length >= 2)
                    {
                      IgnoreRec.Filename = saValues[1].ToLowerInvariant();
                      //was filename entered as pattern?
                      IgnoreRec.IsPattern = (saValues[1].IndexOfAny(new char[] {'*', '?'}) >  -1);
                    }
                    // A single part makes a folder entry. With two parts the entry is a file entry
                    // even if the filename is empty.
                    if (saValues.Length == 1)
                    {
                      IgnoreRec.IsDirectory = true;
                    }

                    NewTask.IgnoreList.Add(IgnoreRec);
                  }
                  else 
                  {
                    sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString()
                                    + " (unknown identifer):\r\n"
                                    + sLine;
                    return false;
                  }
                }
              }
            } //if (! is multi comment)
          } //not a comment line
        } //while

        //...add rest state
        if (NewTask != null)
        {
          // Same finishing step as at a section header, for the last section of the file.
          if (NewTask.Name != "categories")
          {
            //now we know all values of current section and can add it to list
            if (AddState <= ETaskAddState.Add)
            {
              TaskList.Add(NewTask);
            }
          }
        }
      }
      finally
      {
        //...close file
        SReader.Close();
      }
      return true;
    }


    //sParameters --> " BEFORE_C:5 BEFORE_M:10 BEFORE_CM:30 "
    private bool AssignIgnoreAfterDates(string sParameters, ref CTaskFileRecord FileRec)
    {
      // Each pass reads one " BEFORE_X:n" token and cuts it out, up to but not including its
      // closing space. That space becomes the leading space of the next token. For " BEFORE_CM:30
      // " the text between index 8 and the space at 13 is "CM:30". Removing 13 characters from
      // index 0 leaves " ", and the loop ends.
      for (int iPos = sParameters.IndexOf(" BEFORE_"); iPos > -1; iPos = sParameters.IndexOf(" BEFORE_"))
      {
        // 8 is the length of " BEFORE_". The caller always appends a trailing space, so a closing
        // space follows each token.
        int iEnd = sParameters.IndexOf(' ', iPos + 8);
        if (iEnd > -1)
        {
          // The token must split into exactly two parts on ':'. A letter part containing C sets
          // the creation limit, M sets the modification limit, and "CM" sets both.
          string  sPart = Fnc.StrMid(sParameters, iPos + 8,iEnd - iPos - 8);
          string[]  aPart = sPart.Split(new char[]{':'});
          if (aPart.Length != 2)
          {
            return false;
          }
          aPart[0] = aPart[0].ToUpperInvariant();
          try
          {
            // A non-numeric day count throws and makes the whole entry invalid. The limit is
            // measured back from the time of loading, so "BEFORE_M:10" keeps only items last
            // written at least ten days before the package was read.
            int  iDays = Convert.ToInt32(aPart[1]);
            TimeSpan  ts = new TimeSpan(iDays,0,0,0);
            if (aPart[0].IndexOf('C') > -1)
            {
              FileRec.IgnoreCreatedAfter = System.DateTime.Now.Subtract(ts);
            }
            if (aPart[0].IndexOf('M') > -1)
            {
              FileRec.IgnoreModifiedAfter = System.DateTime.Now.Subtract(ts);
            }
          }
          catch
          {
            return false;
          }
          sParameters = sParameters.Remove(iPos, iEnd - iPos);
        }
      }

      return true;
    }
    #endregion


    #region Lists helper functions
    /// <summary>
    /// Linear search by exact, case-sensitive name. Callers pass lower-cased names, matching how
    /// categories are stored. An empty string means not found.
    /// </summary>
    public string GetCategoryTitleByName(string sCategoryName)
    {
      foreach (CCategoryRecord CategoryRec in CategoryList)
      {
        if (sCategoryName == CategoryRec.Name)
        {
          return CategoryRec.Title;
        }
      }
      return "";
    }


    public string GetCategoryIconByName(string sCategoryName)
    {
      foreach (CCategoryRecord CategoryRec in CategoryList)
      {
        if (sCategoryName == CategoryRec.Name)
        {
          return CategoryRec.Icon;
        }
      }
      return "";
    }


    /// <summary>
    /// Used while reading "[categories]" so that the first definition of a name wins across all
    /// package files.
    /// </summary>
    public bool CategoryExists(string sCategoryName)
    {
      foreach (CCategoryRecord CategoryRec in CategoryList)
      {
        if (sCategoryName == CategoryRec.Name)
        {
          return true;
        }
      }
      return false;
    }


    /// <summary>
    /// A task is identified by the pair of category name and task name, so the same task name may
    /// appear in different categories.
    /// </summary>
    public bool TaskExists(string sCategoryName, string sTaskName)
    {
      if (sTaskName == "evernote")
      {
        Application.DoEvents();
      }

      foreach (CTaskRecord TaskRec in TaskList)
      {
        if (TaskRec.CategoryName == sCategoryName && TaskRec.Name == sTaskName)
        {
          return true;
        }
      }
      return false;
    }


    /// <summary>
    /// Changes only the first task matching both names. It returns false when no task matches,
    /// which leaves the tree node with no effect.
    /// </summary>
    public bool SetTaskCheckState(String sCategoryName, string sTaskName, bool bIsChecked)
    {
      foreach (CTaskRecord TaskRec in TaskList)
      {
        if (TaskRec.CategoryName == sCategoryName && TaskRec.Name == sTaskName)
        {
          TaskRec.Checked = bIsChecked;
          return true;
        }
      }
      return false;
    }


    /// <summary>
    /// Counts tasks whose Checked flag is set, which is what ProcessTasks will handle.
    /// </summary>
    public int GetTaskListCheckCount()
    {
      int iCheckedItems = 0;
      foreach (CTaskRecord TaskRec in TaskList)
      {
        if (TaskRec.Checked) iCheckedItems++;
      }

      return iCheckedItems;
    }



    /// <summary>
    /// Walks the tree recursively. A node with children is a category, whose Tag names it for the
    /// leaves below. A leaf is a task, whose Tag and check box are written to the matching
    /// TaskRecord. Every Tag must be non-null.
    /// </summary>
    public void PrepareAnalyze(string sCategoryName, TreeNode tnNode)
    {
      foreach (TreeNode tn in tnNode.Nodes)
      {
        // A category node with no child tasks counts as a leaf and is looked up as a task.
        if (tn.Nodes.Count > 0)
        {
          PrepareAnalyze(tn.Tag.ToString(), tn);
        }
        else
        {
          SetTaskCheckState(sCategoryName, tn.Tag.ToString(), tn.Checked);
        }
      }
    }
    #endregion


    #region Analyze process
    /// <summary>
    /// Builds ResultList from all checked tasks. Files are collected through FileFind and registry
    /// entries are tested for existence. Returns false if cancelled, leaving ResultList with the
    /// tasks finished so far.
    /// </summary>
    public bool ProcessTasks(ProcessTaskStatusHandler eventTaskStatus, FileFindFolderStatusHandler eventFolderStatus)
    {
      CResultRecord  ResultRec;
      CResultRegistryRecord RegistryRec;
      int  iTaskNumber = 0;

      // Results of an earlier run are dropped, so unchecked entries from a previous analysis never
      // reach CleanupTasks.
      ResultList.Clear();

      // The tables are cleared once per run, not per task, so a file, folder or registry entry
      // claimed by one task is skipped for every later task in the same run.
      htUniqueFiles.Clear();
      htUniqueFolders.Clear();
      htUniqueRegistry.Clear();

      foreach (CTaskRecord TaskRec in TaskList)
      {
        if (TaskRec.Checked)
        {
          ResultRec = new CResultRecord();

          ResultRec.CategoryName = TaskRec.CategoryName;
          ResultRec.CategoryTitle = TaskRec.CategoryTitle;
          ResultRec.TaskName = TaskRec.Name;
          ResultRec.TaskTitle = TaskRec.Title;

          ResultRec.Icon = TaskRec.Icon;
          // "categoryicon" is a marker in the package's Icon line that asks for the category's
          // icon instead.
          if (ResultRec.Icon == "categoryicon")
          {
            ResultRec.Icon = GetCategoryIconByName(TaskRec.CategoryName);
          }

          //...add conten
          if (eventTaskStatus != null)
          {
            eventTaskStatus(TaskRec, iTaskNumber, CleanerSysTrack.EStatusHandlerDataType.File);
          }

          foreach (CTaskFileRecord FileRec in TaskRec.FileList)
          {
            //collect FileList
            CFileFindOptions  FFOptions = new CFileFindOptions();
            // A new options object for each file entry, because FileFind overwrites Path and
            // IsDirectory during its recursion.
            FFOptions.Path    = FileRec.Path;
            FFOptions.Pattern = FileRec.Pattern;
            FFOptions.Recursiv = FileRec.Recursiv;
            FFOptions.RemoveSelf = FileRec.RemoveSelf;
            FFOptions.IsDirectory = FileRec.IsDirectory;
            //...define filters
            FFOptions.IgnoreFileHidden      = CleanerSettings.IgnoreFileHidden;
            FFOptions.IgnoreFileReadOnly    = CleanerSettings.IgnoreFileReadOnly;
            FFOptions.IgnoreFileSystem      = CleanerSettings.IgnoreFileSystem;
            FFOptions.IgnoreFolderHidden    = CleanerSettings.IgnoreFolderHidden;
            FFOptions.IgnoreFolderSystem    = CleanerSettings.IgnoreFolderSystem;
            FFOptions.IgnoreCreatedAfter    = FileRec.IgnoreCreatedAfter;
            FFOptions.IgnoreModifiedAfter   = FileRec.IgnoreModifiedAfter;
            // The task's ignore entries apply to all of its file entries.
            FFOptions.IgnoreList            = TaskRec.IgnoreList;
            //...special for applications (or programs) which store crap in program path instead of using LocalApplicationData
            if (FileRec.RemoveSelf && ! FileRec.IsDirectory) 
            {
              // The base folder itself is listed before FileFind adds its subfolders. Because
              // CleanupTasks walks FolderList backwards, this folder is tried last, after its
              // subfolders.
              ResultRec.FolderList.Add(FileRec.Path);
            }

            FileFind(FFOptions, ref ResultRec, eventFolderStatus);
          } //foreach FileList

          // Cancellation is checked once per task after its file search, and again after each new
          // registry entry.
          if (pub_AnalyzeCancel)    return false;

          if (eventTaskStatus != null)
          {
            eventTaskStatus(TaskRec, iTaskNumber, CleanerSysTrack.EStatusHandlerDataType.Registry);
          }

          foreach (CTaskRegistryRecord RRec in TaskRec.RegistryList)
          {
            // Key and value are joined in lower case, so "HKCU\X|Y" and "hkcu\x|y" count as one
            // entry. The entry is marked seen whether or not it exists, so a later task does not
            // test it again.
            if (! htUniqueRegistry.ContainsKey(RRec.Key.ToLowerInvariant() + "|" + RRec.Value.ToLowerInvariant()))
            {
              if (eventFolderStatus != null)
              {
                eventFolderStatus(RRec.Key + "\\" + RRec.Value);
              }

              if (RRec.IsKey)
              {
                if (RegistryWrapper.ExistKey(RRec.Key))
                {
                  RegistryRec = new CResultRegistryRecord();
                  RegistryRec.Key = RRec.Key;
                  RegistryRec.Value = RRec.Value;
                  RegistryRec.IsKey = RRec.IsKey;
                  RegistryRec.Checked = true;

                  ResultRec.CheckedRegistry++;
                  ResultRec.RegistryList.Add(RegistryRec);
                }
              }
              else
              {
                if (RegistryWrapper.ExistValue(RRec.Key, RRec.Value))
                {
                  RegistryRec = new CResultRegistryRecord();
                  RegistryRec.Key = RRec.Key;
                  RegistryRec.Value = RRec.Value;
                  RegistryRec.IsKey = RRec.IsKey;
                  RegistryRec.Checked = true;

                  ResultRec.CheckedRegistry++;
                  ResultRec.RegistryList.Add(RegistryRec);
                }
              }

              htUniqueRegistry.Add(RRec.Key.ToLowerInvariant() + "|" + RRec.Value.ToLowerInvariant(), "");

              if (pub_AnalyzeCancel) return false;
            }
          } //foreach RegistryList

          //...add ResultRecord
          if (ResultRec.FileList.Count > 0 || ResultRec.RegistryList.Count > 0)
          {
            // A task with only FolderList entries and no files or registry entries is not kept, so
            // its folders are not offered for removal.
            ResultList.Add(ResultRec);
          }
          // Counts only checked tasks, matching the numbers passed to the status callbacks.
          iTaskNumber++;
        }
      } //foreach TaskList

      // Clearing here frees the path tables once the results are stored in ResultList.
      htUniqueFiles.Clear();
      htUniqueFolders.Clear();
      htUniqueRegistry.Clear();

      return true;
    }
    #endregion


    #region Cleanup process
    /// <summary>
    /// Removes everything still checked in ResultList, in three passes: each result's files, each
    /// result's registry entries, then, if enabled, empty folders of all results. After it runs,
    /// each list holds only the entries that still exist, so the caller can show what was left
    /// behind.
    /// </summary>
    public bool CleanupTasks(CleanupTaskStatusHandler eventCleanupStatus, 
                                           CleanupTaskFileStatusHandler eventCleanupFileStatus)
    {
      int  iTaskNumber = 0;
      int  iStepNumber = 0;
      bool  bResult = true;

      foreach (CResultRecord Result in ResultList)
      {
        if (eventCleanupStatus != null)
        {
          eventCleanupStatus(Result, iTaskNumber, CleanerSysTrack.EStatusHandlerDataType.File, Result.FileList.Count);
        }

        iStepNumber = 0;
        int iCountTotal = Result.FileList.Count;
        // The lists are walked backwards so that RemoveAt(i) shifts only entries already visited.
        // For three files at indices 0, 1 and 2, removing index 2 leaves 0 and 1 in place for the
        // next steps.
        for (int i = iCountTotal-1; i >= 0; i--)
        {
          if (! Result.FileList[i].Checked)
          {
            //remove unchecked files
            Result.FileList.RemoveAt(i);
          }
          else
          {
            if (pub_CleanupCancel) return true;

            if (eventCleanupFileStatus != null)
            {
              eventCleanupFileStatus(Result.FileList[i].FullPath, iStepNumber, iCountTotal);
            }

            try
            {
              // The read-only flag is cleared first, because deleting a read-only file fails. XOR
              // only clears it here, since the test above shows the flag is set.
              FileAttributes fa = File.GetAttributes(Result.FileList[i].FullPath);
              if ((fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
              {
                File.SetAttributes(Result.FileList[i].FullPath, fa ^ FileAttributes.ReadOnly);
              }


              // Any exception from the attribute change or the delete is swallowed. The existence
              // check after the try decides whether the entry stays.
              if (CleanerSettings.DeleteToRecycleBin)
              {
                if (! Settings.Config.DebugMode)
                {
                  FileOperationAPI.MoveToRecycleBin(Result.FileList[i].FullPath);
                }
              }
              else
              {
                if (! Settings.Config.DebugMode)
                {
                  File.Delete(Result.FileList[i].FullPath);
                }
              }
            }
            catch
            {
            }

            // A file counts as removed only if it no longer exists. In DebugMode nothing is
            // deleted, so every file stays in the list.
            bResult = ! File.Exists(Result.FileList[i].FullPath);

            //...if file really deleted, remove it from the list ;-)
            if (bResult)
            {
              Result.FileList.RemoveAt(i);
            }
            iStepNumber++;
          }
        }


        //...delete checked registry items
        if (eventCleanupStatus != null)
        {
          eventCleanupStatus(Result, iTaskNumber, CleanerSysTrack.EStatusHandlerDataType.Registry, Result.RegistryList.Count);
        }
        
        iStepNumber = 0;
        int  iCountRTotal = Result.RegistryList.Count;
        for (int i = iCountRTotal-1; i >= 0; i--)
        {
          if (! Result.RegistryList[i].Checked)
          {
            //remove unchecked entries
            Result.RegistryList.RemoveAt(i);
          }
          else
          {
            if (pub_CleanupCancel) return true;

            if (eventCleanupFileStatus != null)
            {
              eventCleanupFileStatus(Result.RegistryList[i].Key + " " + Result.RegistryList[i].Value, iStepNumber, iCountRTotal);
            }

            // In DebugMode nothing is deleted, so the entry stays in the list.
            bResult = false;
            // DeleteKey receives true as its second argument, and the entry is removed from the
            // list only if the wrapper reports success.
            if (Result.RegistryList[i].IsKey)
            {
              if (! Settings.Config.DebugMode)
              {
                bResult = RegistryWrapper.DeleteKey(Result.RegistryList[i].Key, true);
              }
            }
            else
            {
              if (! Settings.Config.DebugMode)
              {
                bResult = RegistryWrapper.DeleteValue(Result.RegistryList[i].Key, Result.RegistryList[i].Value);
              }
            }

            //...if entry really deleted, remove it from the list ;-)
            if (bResult)
            {
              Result.RegistryList.RemoveAt(i);
            }
            iStepNumber++;
          }
        } //foreach RegistryList


        iTaskNumber++;
      } //foreach ResultList


      //...Remove empty Folders
      if (CleanerSettings.RemoveEmptyFolders)
      {
        // Folder phase numbering starts at the result count, continuing from where the first pass
        // stopped.
        iTaskNumber = ResultList.Count;
        foreach (CResultRecord Result in ResultList)
        {
          if (eventCleanupStatus != null)
          {
            eventCleanupStatus(Result, iTaskNumber, CleanerSysTrack.EStatusHandlerDataType.Folder, Result.FolderList.Count);
          }

          iStepNumber = 0;
          int  iCountTotal = Result.FolderList.Count;
          // Walking backwards handles subfolders before their parents, because FileFind adds each
          // parent before descending into it. A parent emptied by removing its children can then
          // be removed in the same pass.
          for (int i = iCountTotal - 1; i >= 0; i--)
          {
            if (pub_CleanupCancel) return true;
 
            if (eventCleanupFileStatus != null)
            {
              eventCleanupFileStatus(Result.FolderList[i], iStepNumber, iCountTotal);
            }

            try
            {
              // Only folders reported empty by Fnc.IsDirectoryEmpty are touched, and
              // Directory.Delete is called without the recursive option.
              if (Fnc.IsDirectoryEmpty(Result.FolderList[i]))
              {
                if (CleanerSettings.DeleteToRecycleBin)
                {
                  if (! Settings.Config.DebugMode)
                  {
                    FileOperationAPI.MoveToRecycleBin(Result.FolderList[i]);
                  }
                }
                else
                {
                  if (! Settings.Config.DebugMode)
                  {
                    Directory.Delete(Result.FolderList[i]);
                  }
                }
              }
            }
            catch
            {
            }

            // A folder that still exists, because it was not empty, the delete failed or DebugMode
            // is on, stays in FolderList.
            bResult = ! Directory.Exists(Result.FolderList[i]);

            //...if folder really deleted, remove it from the list ;-)
            if (bResult)
            {
              Result.FolderList.RemoveAt(i);
            }
            iStepNumber++;
          }

          iTaskNumber++;
        } //foreach ResultList
      }

      return true;
    }
    #endregion


    /// <summary>
    /// Rebuilds the counters of one result from its lists, for use after check marks change. With
    /// files of 100 bytes (checked) and 50 bytes (unchecked), the result is TotalSize 150,
    /// CheckedSize 100 and CheckedFiles 1. An index outside ResultList throws.
    /// </summary>
    public void RecalculateResultValues(int iResultIndex)
    {
      ResultList[iResultIndex].CheckedFiles    = 0;
      ResultList[iResultIndex].CheckedSize     = 0;
      ResultList[iResultIndex].TotalSize       = 0;
      ResultList[iResultIndex].CheckedRegistry = 0;

      foreach (CResultFileRecord FileRec in ResultList[iResultIndex].FileList)
      {
        ResultList[iResultIndex].TotalSize += FileRec.FileSize;
        if (FileRec.Checked)
        {
          ResultList[iResultIndex].CheckedFiles++;
          ResultList[iResultIndex].CheckedSize += FileRec.FileSize;
        }
      }

      foreach (CResultRegistryRecord RegistryRec in ResultList[iResultIndex].RegistryList)
      {
        if (RegistryRec.Checked)
        {
          ResultList[iResultIndex].CheckedRegistry++;
        }
      }
    }


    /// <summary>
    /// Comparison is done in lower case and with backslashes against ignore paths that were stored
    /// the same way; "\/" (a folder joined to a name by Mono) counts as one separator.
    /// Directory entries match the folder and all subfolders by prefix. File entries need the
    /// prefix plus a matching name.
    /// </summary>
    private bool IsInIgnoreList(ref List<CTaskIgnoreRecord> IgnoreList, string sPath, 
                                string sFilename, bool bIsDirectory)
    {
      // Example: "C:\Temp\/Sub" becomes "c:\temp/sub", then "c:\temp\sub", then "c:\temp\sub\"
      // with the trailing separator. That separator keeps an ignore path "c:\temp\" from matching
      // "c:\temporary\".
      sPath = Fnc.AddPathSlash(sPath.ToLowerInvariant().Replace("\\/", "/").Replace('/', '\\'));
      sFilename = sFilename.ToLowerInvariant();

      foreach (CTaskIgnoreRecord IgnoreRec in IgnoreList)
      {
        if (bIsDirectory == IgnoreRec.IsDirectory)
        {
          if (IgnoreRec.IsDirectory)
          {
            // A folder entry matches the folder itself and everything below it.
            if (sPath.StartsWith(IgnoreRec.Path))
            {
              return true;
            }
          }
          else
          {
            if (sPath.StartsWith(IgnoreRec.Path))
            {
              if (IgnoreRec.IsPattern)
              {
                // The stored pattern is escaped and then its "\*" and "\?" become ".*" and ".".
                // For "*.log" this gives "^.*\.log$", which matches "a.log" but not "a.logx".
                if (Regex.IsMatch(sFilename, "^" + Regex.Escape(IgnoreRec.Filename).Replace("\\*", ".*").Replace("\\?", ".") + "$"))
                {
                  return true;
                }
              }
              else
              {
                // File entries also use a prefix test on the path, so "c:\temp\|x.txt" ignores
                // x.txt in c:\temp and in every folder below it.
                if (sFilename == IgnoreRec.Filename)
                {
                  return true;
                }
              }
            }
          }
        }
      }
      return false;
    }


    /// <summary>
    /// Adds the files under FFOptions.Path that match Pattern and pass the ignore, attribute and
    /// date filters to ResultRec, using the shared tables to skip paths already found. It returns
    /// false only when a folder to search does not exist. A false from a nested call also stops the
    /// loop that made it, and ProcessTasks ignores the top-level result.
    /// </summary>
    public bool FileFind(CFileFindOptions FFOptions, ref CResultRecord ResultRec, FileFindFolderStatusHandler eventFolderStatus)
    {
      // Returns true on cancel, so callers up the recursion just finish without adding more.
      if (pub_AnalyzeCancel) return true;

      //...prevent folders in ignore list from recursiv searches
      if (IsInIgnoreList(ref FFOptions.IgnoreList, FFOptions.Path, "", true))
      {
        return true;
      }

      //...read directories for recursive processing
      //....but only if file or directory is no link - otherwise one will get an infinity loop!!!
      if (FFOptions.IsDirectory)
      {
        bool  bUseOtherDirWay = false;
        try
        {
          // IsDirectory mode: the last part of Path is a folder-name pattern in its parent.
          // "…\Temp\tmp*" lists the folders of "…\Temp" whose names match "tmp*", and each one is
          // searched as a plain folder.
          string[]  DirectoryList = Directory.GetDirectories(Fnc.GetFileDir(FFOptions.Path), Fnc.GetFileName(FFOptions.Path), SearchOption.TopDirectoryOnly);

          foreach (string sDir in DirectoryList)
          {
            if (IsInIgnoreList(ref FFOptions.IgnoreList, sDir, "", true))
            {
              continue;
            }

            DirectoryInfo diInfo = new DirectoryInfo(sDir);
            // Folder filters apply to every matched folder: hidden, system, created after the
            // limit or written after the limit means the folder and its contents are skipped.
            if (FFOptions.IgnoreFolderHidden == false || (diInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
              if (FFOptions.IgnoreFolderSystem == false || (diInfo.Attributes & FileAttributes.System) != FileAttributes.System)
              {
                if ((FFOptions.IgnoreCreatedAfter.Ticks <= 0) || (diInfo.CreationTime <= FFOptions.IgnoreCreatedAfter))
                {
                  if ((FFOptions.IgnoreModifiedAfter.Ticks <= 0) || (diInfo.LastWriteTime <= FFOptions.IgnoreModifiedAfter))
                  {
                    // Matched folders are offered for later removal only with REMOVESELF. The
                    // recursive branch below lists subfolders in every case.
                    if (FFOptions.RemoveSelf)
                    {
                      //...folder unique?
                      if (! htUniqueFolders.ContainsKey(sDir.ToLowerInvariant()))
                      {
                        ResultRec.FolderList.Add(sDir);
                        htUniqueFolders.Add(sDir.ToLowerInvariant(), "");
                      }
                    }

                    //...nessesary!!!!
                    FFOptions.Path = sDir;
                    FFOptions.IsDirectory = false;

                    // The callee sees IsDirectory false and searches sDir as a plain folder,
                    // recursing only if Recursiv is set. Path is reassigned before each call,
                    // because the callee leaves it pointing at the last folder it visited.
                    if (! FileFind(FFOptions, ref ResultRec, eventFolderStatus))
                    {
                      return false;
                    }
                  }
                }
              }
            }
          } //foreach Directories
        }
        catch
        {
          bUseOtherDirWay = true;
        }
        // If listing the parent succeeded, the work is done here. If it threw, Path is tried below
        // as an ordinary folder, which returns false when it does not exist.
        if (! bUseOtherDirWay)
        {
          return true;
        }
      }

      // A missing folder is not an error for the whole search. The false return only ends the loop
      // of the calling level.
      if (! Directory.Exists(FFOptions.Path))
      {
        return false;
      }

      // The separator is added so that the status callback and the file search get "…\folder\".
      FFOptions.Path = Fnc.AddPathSlash(FFOptions.Path);

      if (eventFolderStatus != null)
      {
        eventFolderStatus(FFOptions.Path);
      }

      //... find all files in current directory with current pattern and calculate size
      try
      {
        // Listing only the top level here keeps the search under this method's control, so every
        // subfolder gets the ignore and attribute checks below before it is entered.
        string[]  FilesList = Fnc.GetFiles(FFOptions.Path, FFOptions.Pattern, SearchOption.TopDirectoryOnly);

        foreach (string sFile in FilesList)
        {
          //...file unique?
          if (!htUniqueFiles.ContainsKey(sFile.ToLowerInvariant()))
          {
            CResultFileRecord ResultFileRec = new CResultFileRecord();
            ResultFileRec.FullPath = sFile;

            FileInfo fiInfo = new System.IO.FileInfo(sFile);
            //...file vanished since it was listed?
            if (! fiInfo.Exists) continue;

            // FilePath has no trailing separator. IsInIgnoreList adds one before the prefix test.
            ResultFileRec.FileName = fiInfo.Name;
            ResultFileRec.FilePath = fiInfo.DirectoryName;
            ResultFileRec.FileSize = fiInfo.Length;

            //...check if file is not in list of ignored files
            if (! IsInIgnoreList(ref FFOptions.IgnoreList, ResultFileRec.FilePath, ResultFileRec.FileName, false))
            {
              //...check attributes
              if (FFOptions.IgnoreFileHidden == false || (fiInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
              {
                if (FFOptions.IgnoreFileSystem == false || (fiInfo.Attributes & FileAttributes.System) != FileAttributes.System)
                {
                  if (FFOptions.IgnoreFileReadOnly == false || (fiInfo.Attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                  {
                    // A zero-tick limit means no limit. Otherwise only files created (or written)
                    // on or before the cutoff are kept, so with BEFORE_M:10 a file written three
                    // days before loading is skipped.
                    if ((FFOptions.IgnoreCreatedAfter.Ticks <= 0) || (fiInfo.CreationTime <= FFOptions.IgnoreCreatedAfter))
                    {
                      if ((FFOptions.IgnoreModifiedAfter.Ticks <= 0) || (fiInfo.LastWriteTime <= FFOptions.IgnoreModifiedAfter))
                      {
                        // Every new file starts out checked, so it adds to both CheckedSize and
                        // TotalSize.
                        ResultRec.CheckedFiles++;
                        ResultRec.CheckedSize += fiInfo.Length;
                        ResultRec.TotalSize += fiInfo.Length;
                        ResultRec.FileList.Add(ResultFileRec);

                        //...remember this file as this!
                        htUniqueFiles.Add(sFile.ToLowerInvariant(), "");
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch
      {
        // If listing fails, for example because access is denied, this folder is skipped along
        // with its subfolders, and the search goes on elsewhere.
        return true;
      }

      //... and do it recurse too?
      if (FFOptions.Recursiv)
      {
        try
        {
          // All subfolders are tried, whatever the file pattern. Each one passes the same ignore,
          // attribute and date filters as in IsDirectory mode before it is entered.
          string[]  DirectoryList = Directory.GetDirectories(FFOptions.Path, "*", SearchOption.TopDirectoryOnly);

          foreach (string sDir in DirectoryList)
          {
            if (IsInIgnoreList(ref FFOptions.IgnoreList, sDir, "", true))
            {
              continue;
            }

            DirectoryInfo diInfo = new System.IO.DirectoryInfo(sDir);
            if (FFOptions.IgnoreFolderHidden == false || (diInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
            {
              if (FFOptions.IgnoreFolderSystem == false || (diInfo.Attributes & FileAttributes.System) != FileAttributes.System)
              {
                if ((FFOptions.IgnoreCreatedAfter.Ticks <= 0) || (diInfo.CreationTime <= FFOptions.IgnoreCreatedAfter))
                {
                  if ((FFOptions.IgnoreModifiedAfter.Ticks <= 0) || (diInfo.LastWriteTime <= FFOptions.IgnoreModifiedAfter))
                  {
                    //...folder unique?
                    if (!htUniqueFolders.ContainsKey(sDir.ToLowerInvariant()))
                    {
                      // In recursive mode every subfolder that is entered is recorded, so
                      // CleanupTasks can remove it if it is empty after its files are deleted.
                      ResultRec.FolderList.Add(sDir);
                      htUniqueFolders.Add(sDir.ToLowerInvariant(), "");
                    }
                    FFOptions.Path = sDir;

                    // The same options object goes down the recursion, with Path reassigned for
                    // each sibling. A false from a vanished subfolder ends the loop over the
                    // remaining siblings.
                    if (! FileFind(FFOptions, ref ResultRec, eventFolderStatus))
                    {
                      return false;
                    }
                  }
                }
              }
            }
          } //foreach Directories
        }
        catch
        {
        }
      }
      // Reaching this point means the folder, and the subfolders searched, were handled or skipped
      // without a missing-folder result.
      return true;
    }

  } //Class
} //namepace
#pragma warning restore 1591
