/*
 * Loads cleanup packages (.dpl text files) into a category list and a pattern list, scans folders
 * for files that match the checked patterns, and deletes or recycles the files the user keeps
 * checked. LoadPackages feeds AddPackageFile, which fills CategoryList and PatternList.
 * ProcessPatterns rebuilds Result by calling FileFindMultiPattern once per location;
 * FileFindMultiPattern recurses into subfolders and shares Result and htUniqueFiles across the
 * whole run. CleanupPatterns then works through Result.FileList and removes each entry that is
 * unchecked or whose file is gone afterwards. The UI can stop either phase through
 * pub_AnalyzeCancel and pub_CleanupCancel.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DrivePurge
{
  public class CleanerDrive
  {
    #region "Typen und Strukturen"

    /// <summary>
    /// One entry of a [categories] section; Name is stored in lower case and is the key that
    /// patterns refer to.
    /// </summary>
    public class CCategoryRecord
    {
      public System.String Name = "";     // Eindeutiger erste Teil in der Ini Datei and hintere Teil im ExtTreeView TreeNode Name
      public System.String Title = "";    // Angezeigter Text
      public System.String Icon = "";     // Icon als "Dateiname.<Icon Index>". Index ist optional
    }

    /// <summary>
    /// One line of a [patterns] section; CheckDefault comes from the file, while Checked is the
    /// live state that ProcessPatterns reads and UpdatePatternCheckState restores.
    /// </summary>
    public class CPatternRecord
    {
      public System.String Pattern = ""; // *.drv
      public System.String Title = "";   // Title als optionaler Anzeigewert
      public System.Boolean CheckDefault = false;
      public System.Boolean Checked = false;

      public System.String CategoryName = "";  // Eindeutiger Einsprungname Kategorie (Name)
      public System.String CategoryTitle = ""; // Kategorie (Title)
      public System.String Icon = "";          // Icon der Kategorie (hier alsIconname[.IconIndex] Werte
    }

    /// <summary>
    /// Scan filters; a DateTime of zero ticks turns the matching date filter off, because
    /// FileFindMultiPattern tests Ticks &gt; 0 first.
    /// </summary>
    public class COptions
    {
      public System.Boolean IgnoreFileHidden = true;
      public System.Boolean IgnoreFileReadOnly = true;
      public System.Boolean IgnoreFileSystem = true;

      public System.Boolean IgnoreFolderHidden = true;
      public System.Boolean IgnoreFolderSystem = true;

      public System.DateTime IgnoreCreatedAfter = new DateTime(0);
      public System.DateTime IgnoreModifiedAfter = new DateTime(0);
    }

    /// <summary>
    /// Scan output; FileFindMultiPattern raises all three totals as it adds files, and
    /// RecalculateResultValues rebuilds them after Checked flags change.
    /// </summary>
    public class CResultRecord
    {
      #region "Settings"
      public List<CResultFileRecord> FileList = new List<CResultFileRecord>();
      // Zusammenfassung
      public System.Int64 CheckedFiles;
      public System.Int64 CheckedSize;
      public System.Int64 TotalSize;
      #endregion
    }

    /// <summary>
    /// Checked starts true, so a newly found file is counted in CheckedFiles and CheckedSize at
    /// once.
    /// </summary>
    public class CResultFileRecord
    {
      public System.String FullPath = "";   // Voller Name gesamt Pfad+Datei+Ext
      public System.String FileName = "";   // Nur Dateiname + Ext
      public System.String FilePath = "";   // Nur Datei Pfad
      public System.String Pattern = "";    // *.drv vom Pfad Recorde
      public System.Int64 FileSize;
      public System.Boolean Checked = true;
    }

    /// <summary>
    /// Path is overwritten during the recursion, so after a scan it holds the last folder visited
    /// rather than the start folder.
    /// </summary>
    public class CFileFindMultiPatternOptions
    {
      public System.String Path = "";
      public List<string> PatternList = new List<string>(); // *.drv
      public System.Boolean Recursiv = false;
      public COptions Options = new COptions();
    }

    #endregion

    #region "Public vars"

    public List<CCategoryRecord> CategoryList = new List<CCategoryRecord>();
    public List<CPatternRecord> PatternList = new List<CPatternRecord>(); // Zeigt auf das DPL Liste (Item aus DPL Liste)

    #endregion

    #region "Private vars"

    /// <summary>
    /// Replaced by a new record at each ProcessPatterns call, so any earlier FileList reference
    /// stays with the old results.
    /// </summary>
    public CResultRecord Result = new CResultRecord();
    /// <summary>
    /// Lower-cased full paths already added to Result during the current run; a file matched by two
    /// patterns is listed once, under the first pattern that found it.
    /// </summary>
    private System.Collections.Hashtable htUniqueFiles = new System.Collections.Hashtable();
    private System.Collections.Hashtable htUniqueFolders = new System.Collections.Hashtable();

    /// <summary>
    /// Read by the scan and cleanup loops to stop early; the code here only reads these flags and
    /// never sets them.
    /// </summary>
    public System.Boolean pub_AnalyzeCancel = false;
    public System.Boolean pub_CleanupCancel = false;

    #endregion

    #region "Eventhandler"

    public delegate void ProcessPatternStatusHandler(System.String sLocation, System.Int32 iLocationNumber);
    public delegate void FileFindMultiPatternFolderStatusHandler(System.String sPathFile);

    public delegate void CleanupPatternStatusHandler(System.Int32 iTotalItems);
    public delegate void CleanupPatternFileStatusHandler(System.String sFilename, System.Int32 iItemNumber, System.Int32 iTotalItems);

    #endregion

    #region "Public functions"

    /// <summary>
    /// sPackagePath is joined to "Default.dpl" by plain concatenation, so it must end with a path
    /// separator. Default.dpl goes first so that its categories win over same-named ones in later
    /// packages. Any package error stops the load, and sErrorMessage then describes that package.
    /// </summary>
    public System.Boolean LoadPackages(System.String sPackagePath, out System.String sErrorMessage)
    {
      sErrorMessage = "";

      // Default zuerst laden
      if (!AddPackageFile(sPackagePath + "Default.dpl", out sErrorMessage)) return false;
      System.Windows.Forms.Application.DoEvents();

      // Dann alle restlichen Pakete "allphabetisch"
      System.String sDplFilename;
      // DoEvents between files keeps the window responsive while many packages load.
      System.String[] saDplFilenames = Fnc.GetFiles(sPackagePath, "*.dpl");
      foreach (System.String sFile in saDplFilenames)
      {
        sDplFilename = Fnc.GetFileTitle(sFile).Trim().ToLowerInvariant();
        // Default.dpl was loaded above; the name comparison is trimmed and case-insensitive, so a
        // file such as "DEFAULT.dpl" is skipped here as well.
        if (sDplFilename == "default") continue;
        if (!AddPackageFile(sFile, out sErrorMessage)) return false;
        System.Windows.Forms.Application.DoEvents();
      }

      // Kagetorien und DPL Liste sortieren
      if (Settings.Cleanup.DriveClean.SortPatterns)
      {
        // Sorting runs only after every package is loaded, so the load order decides which
        // duplicates win, not the displayed order.
        this.CategoryListSort("TITLE", false);
        this.PatternListSort("PATTERN", false);
      }

      return true;
    }

    #endregion

    #region "Private functions"

    // DPL Datei wird geladen
    private System.Boolean AddPackageFile(System.String sFileName, out System.String sErrorMessage)
    {
      // Reads one package line by line. Its categories are added only if their names are new, and
      // its patterns are added at once. It returns false with a message if the file is missing or
      // cannot be opened, if a pattern line has fewer than three parts, or if a pattern already
      // exists in its category.
      sErrorMessage = "";

      if (!System.IO.File.Exists(sFileName))
      {
        sErrorMessage = "Package file \"" + sFileName + "\" not found.";
        return false;
      }

      System.IO.StreamReader sr;
      // The reader decodes UTF-8 by default but switches to another encoding when the file starts
      // with a byte order mark for it.
      try { sr = new StreamReader(sFileName, System.Text.Encoding.UTF8, true); }
      catch { sErrorMessage = "Package file \"" + sFileName + "\" can't be opened."; return false; }

      CPatternRecord prPattern = null;

      System.String sLine, sKey, sValue, sSection = "";
      System.String[] saFields;
      System.Int64 lLineNo = 0;
      CCategoryRecord cRecord;
      try
      {
        while (!sr.EndOfStream)
        {
          // Zeile lesen und prüfen
          sLine = sr.ReadLine().Trim(); lLineNo++;
          // Each line is trimmed first, so blank lines and comment markers are recognised even
          // when indented.
          if (sLine == "") continue;
          if (sLine.StartsWith("//")) continue;   // Einzeilige Kommentare
          if (sLine.StartsWith("#")) continue;    // Definition/Macro
          if (sLine.StartsWith("'")) continue;    // Einzeilige Kommentare

          if (sLine.StartsWith("/*"))             // Mehrzeile Kommentare, auch auf einer Zeile geschlossen
          {
            while (!sLine.EndsWith("*/") && !sr.EndOfStream)
            {
              sLine = sr.ReadLine().Trim();
              if (sLine.EndsWith("*/")) break;
            }
            continue;
          }

          // Sektion prüfen
          if (sLine.StartsWith("[") && sLine.EndsWith("]"))
          {
            // Pattern Record am Sektionswechsel in Pattern Liste zufügen, wenn er nicht schon darin steht
            if (prPattern != null && sSection == "patterns" && !this.PatternList.Contains(prPattern)) this.PatternList.Add(prPattern);
            // Neue Sektion ermitteln
            sSection = sLine.Substring(1, sLine.Length - 2).Trim().ToLowerInvariant();
            continue;
          }

          // Section names are lower-cased when read, so "[Categories]" matches too; lines before
          // any header belong to no section and are ignored.
          if (sSection == "categories") // Kategorien in Pattern Category Liste zufügen
          {
            // Splits only at the first '=', so the value may itself contain '='; for example "logs
            // = Log files|app.ico" gives key "logs" and value "Log files|app.ico".
            saFields = sLine.Split(new Char[] { '=' }, 2);
            sKey = saFields.Length >= 1 ? saFields[0].Trim() : "";
            sValue = saFields.Length >= 2 ? saFields[1].Trim() : "";

            // Key  = Unique Name  = Category Name            Key muss immer Kleingeschreiben sein
            // A category name repeated in this or an earlier package is ignored; the first
            // definition wins.
            if (this.CategoryExists(sKey.ToLowerInvariant())) continue;     // Eintrag überspringen, wenn gleicher Name nochmals auftaucht

            cRecord = new CCategoryRecord();
            cRecord.Name = sKey.ToLowerInvariant();

            // The title runs up to the first '|'; the rest, if any, is the icon text, passed
            // through Fnc.ExpandEnvVars and lower-cased, otherwise Icon stays empty.
            saFields = sValue.Split(new Char[] { '|' }, 2);
            cRecord.Title = saFields[0].Trim();
            if (saFields.Length > 1)
              cRecord.Icon = Fnc.ExpandEnvVars(saFields[1].Trim()).ToLowerInvariant();
            else
              cRecord.Icon = "";

            this.CategoryList.Add(cRecord);
          }

          if (sSection == "patterns") // Patterns in Pattern Temp Record laden, beim nächsetn Sektionswechsel in Pattern Liste zufügen
          {
            // Format pattern|check|category|title, split into at most five parts;
            // "*.TMP|1|Temp|Temp files" gives Pattern "*.tmp", CheckDefault true, CategoryName
            // "temp" and Title "Temp files".
            saFields = sLine.Split(new Char[] { '|' }, 5);
            if (saFields.Length < 3)
            {
              sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString() + " (Pattern entry have wrong part count):\r\n" + sLine;
              return false;
            }

            prPattern = new CPatternRecord();
            prPattern.Pattern = saFields[0].ToLowerInvariant();
            prPattern.CheckDefault = saFields[1] == "1";
            prPattern.Checked = prPattern.CheckDefault;
            prPattern.CategoryName = saFields[2].ToLowerInvariant();
            // Title and icon are copied from categories loaded so far; a category defined later,
            // or never, leaves both empty.
            prPattern.CategoryTitle = this.GetCategoryTitleByName(prPattern.CategoryName);
            prPattern.Icon = this.GetCategoryIconByName(prPattern.CategoryName); // Aus geladenen Detail Categories Get icon

            // Patterns are compared after lower-casing, so "*.TMP" and "*.tmp" in the same
            // category count as duplicates, even across packages.
            if (this.PatternExists(prPattern.CategoryName, prPattern.Pattern))
            {
              sErrorMessage = "Error in file \"" + sFileName + "\", line " + lLineNo.ToString() + " (Pattern already exists in category):\r\n" + sLine;
              return false;
            }

            // The title is kept as written, untrimmed; any fifth part is read but not stored.
            if (saFields.Length >= 4) prPattern.Title = saFields[3];
            this.PatternList.Add(prPattern);
          }
        }
      }
      finally { sr.Close(); }

      // The finally block above closes the reader on every path, including the early error
      // returns.
      return true;
    }

    /// <summary>
    /// Lookups compare exactly; stored names are lower case, so callers must pass lower-case names
    /// to find a match.
    /// </summary>
    public System.String GetCategoryIconByName(System.String sCategoryName)
    {
      foreach (CCategoryRecord ccrItem in this.CategoryList)
      {
        if (sCategoryName == ccrItem.Name) return ccrItem.Icon;
      }
      return "";
    }

    public System.String GetCategoryTitleByName(System.String sCategoryName)
    {
      foreach (CCategoryRecord ccrItem in this.CategoryList)
      {
        if (sCategoryName == ccrItem.Name) return ccrItem.Title;
      }
      return "";
    }

    public System.Boolean CategoryExists(System.String sCategoryName)
    {
      foreach (CCategoryRecord ccrItem in this.CategoryList)
      {
        if (sCategoryName == ccrItem.Name) return true;
      }
      return false;
    }

    /// <summary>
    /// Walks from the end and removes only the last entry with that name; patterns that refer to it
    /// are left as they are.
    /// </summary>
    public System.Boolean RemoveCategory(System.String sCategoryName)
    {
      for (System.Int32 i = this.CategoryList.Count - 1; i >= 0; i--)
      {
        if (sCategoryName == this.CategoryList[i].Name)
        {
          this.CategoryList.RemoveAt(i);
          return true;
        }
      }
      return false;
    }

    public System.Boolean PatternExists(System.String sCategoryName, System.String sPattern)
    {
      foreach (CPatternRecord prItem in this.PatternList)
      {
        if ((prItem.CategoryName == sCategoryName) && (prItem.Pattern == sPattern))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Appends one entry per pattern as "category\pattern|state", for example "temp\*.tmp|1" when
    /// checked; UpdatePatternCheckState reads this format back.
    /// </summary>
    public void GetPatternListState(ref List<string> slListState)
    {
      foreach (CPatternRecord prPattern in this.PatternList)
      {
        System.String sKey = prPattern.CategoryName + "\\" + prPattern.Pattern;
        if (prPattern.Checked) sKey += "|1"; else sKey += "|0";
        slListState.Add(sKey);
      }
    }

    /// <summary>
    /// For each pattern it applies every stored entry that matches, so when there are duplicates
    /// the last entry in slListState wins; patterns with no entry keep their current Checked value.
    /// </summary>
    public void UpdatePatternCheckState(List<string> slListState)
    {
      for (System.Int32 i = 0; i < this.PatternList.Count; i++)
      {
        System.String sMatch = this.PatternList[i].CategoryName + "\\" + this.PatternList[i].Pattern + "|";
        foreach (System.String sEntry in slListState)
        {
          // The match includes the trailing '|', so the stored "temp\*.tmp|1" does not match a
          // pattern "*.tm".
          if (sEntry.StartsWith(sMatch))
          {
            System.String[] saItems = sEntry.Split('|');
            if (saItems.Length >= 2)
            {
              this.PatternList[i].Checked = (saItems[1] == "1");
            }
            else
            {
              this.PatternList[i].Checked = this.PatternList[i].CheckDefault;
            }
          }
        }
      }
    }

    /// <summary>
    /// Clears earlier results, then scans every location recursively with the patterns that are
    /// currently checked. It returns false only when pub_AnalyzeCancel is set after a location
    /// finishes; locations that do not exist are skipped without error.
    /// </summary>
    public System.Boolean ProcessPatterns(COptions oOptions,
                                          List<System.String> slLocationList,
                                          ProcessPatternStatusHandler eventTaskStatus,
                                          FileFindMultiPatternFolderStatusHandler eventFolderStatus)
    {
      System.Int32 iItemNumber = 0;

      // Liste der angeforderten Muster
      List<System.String> slPatternList = new List<string>();
      // Only the pattern strings are passed on, so identical patterns from different categories
      // are searched once per copy, and the duplicate file check keeps each file once.
      foreach (CPatternRecord prItem in this.PatternList)
      {
        if (prItem.Checked) slPatternList.Add(prItem.Pattern);
      }

      // Pattern Suche Start
      CFileFindMultiPatternOptions oPatternOptions = new CFileFindMultiPatternOptions();
      oPatternOptions.PatternList = slPatternList;
      oPatternOptions.Recursiv = true;
      oPatternOptions.Options = oOptions;

      // Alle vorhanden Results löschen
      this.Result = new CResultRecord();
      // Emptying the duplicate table lets files found in a previous run be listed again.
      this.htUniqueFiles.Clear();
      this.htUniqueFolders.Clear();

      // Alle Suchorte durchlaufen
      foreach (System.String sLocation in slLocationList)
      {
        // Location Event
        if (eventTaskStatus != null) eventTaskStatus(sLocation, iItemNumber);

        // The location is set again here because FileFindMultiPattern leaves Path pointing at the
        // last subfolder it visited.
        oPatternOptions.Path = sLocation;
        this.FileFindMultiPattern(oPatternOptions, eventFolderStatus);

        // The index sent to eventTaskStatus starts at 0 and counts locations already started.
        if (this.pub_AnalyzeCancel) return false;
        iItemNumber++;
      }

      this.htUniqueFiles.Clear();
      this.htUniqueFolders.Clear();

      return true;
    }

    /// <summary>
    /// Works on Result.FileList from the end, so removing entries does not shift the ones still to
    /// come. Unchecked entries are dropped without deletion; checked files are deleted or recycled
    /// and then removed if they no longer exist. It returns true in every case, including
    /// cancellation.
    /// </summary>
    public System.Boolean CleanupPatterns(CleanupPatternStatusHandler eventCleanupStatus,
                                          CleanupPatternFileStatusHandler eventCleanupFileStatus)
    {
      System.Int32 iItemNumber = 0;
      System.Boolean bResult = false;

      // Start Event an Main erstmal mit voller List count senden ( vorher geprüft )
      if (eventCleanupStatus != null) eventCleanupStatus(this.Result.FileList.Count);

      iItemNumber = 0;
      System.IO.FileAttributes fa;
      // The total sent with each file event is the count before any removals, unchecked entries
      // included.
      System.Int32 iTotalItems = this.Result.FileList.Count;

      // ListView in umgekehrter Reihenfolge löschen, weil Items gelöscht werden und Index sich dann verändert !
      for (System.Int32 i = iTotalItems - 1; i >= 0; i--)
      {
        // Item nicht blockiert, überspringen
        if (!this.Result.FileList[i].Checked)
        {
          // An unchecked entry leaves the list but its file stays on disk.
          this.Result.FileList.RemoveAt(i);
          continue;
        }

        // Aktuelle Event Datei im Main Event aufrufen, Event Item ListView
        if (this.pub_CleanupCancel) return true;

        // iItemNumber counts only checked entries handled so far; after pub_CleanupCancel the
        // entries not yet reached stay in the list.
        if (eventCleanupFileStatus != null) eventCleanupFileStatus(this.Result.FileList[i].FullPath, iItemNumber, iTotalItems);

        // Datei Löschen versuchen
        try
        {
          // The read-only bit is cleared first, because File.Delete fails on read-only files.
          fa = System.IO.File.GetAttributes(this.Result.FileList[i].FullPath);
          // Wenn readonly Bit.0 gechekct löschen
          if ((fa & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) System.IO.File.SetAttributes(this.Result.FileList[i].FullPath, fa & ~System.IO.FileAttributes.ReadOnly);

          // In debug mode neither branch deletes anything, so the existence check below keeps
          // every entry in the list.
          if (Settings.Cleanup.DriveClean.DeleteToRecycleBin)
          {
            if (!Settings.Config.DebugMode) DrivePurge.FileOperationAPI.MoveToRecycleBin(this.Result.FileList[i].FullPath);
          }
          else
          {
            if (!Settings.Config.DebugMode) System.IO.File.Delete(this.Result.FileList[i].FullPath);
          }
        }
        catch { }

        // Prüfen, ob Datei wirklich weg ist. In ListView löschen, wenn ja
        bResult = !System.IO.File.Exists(this.Result.FileList[i].FullPath);
        // Any failure above is swallowed; whether the entry leaves the list depends only on the
        // file being gone afterwards.
        if (bResult) this.Result.FileList.RemoveAt(i);

        iItemNumber++;
      }

      return true;
    }

    /// <summary>
    /// Scans one folder for every pattern, adds matches that pass the filters to Result, then
    /// recurses into subfolders that pass the folder filters. It returns false when the folder does
    /// not exist; in the recursion that false ends the loop over the remaining sibling folders and
    /// is passed up. Cancellation returns true.
    /// </summary>
    public System.Boolean FileFindMultiPattern(CFileFindMultiPatternOptions FFMPOptions,
                                               CleanerDrive.FileFindMultiPatternFolderStatusHandler eventFolderStatus)
    {
      if (this.pub_AnalyzeCancel) return true;

      if (!System.IO.Directory.Exists(FFMPOptions.Path)) return false;
      // A trailing separator is added to the folder path before it is used for the file search and
      // the status event.
      FFMPOptions.Path = Fnc.AddPathSlash(FFMPOptions.Path);

      // Event für zu scannenden Ordner
      if (eventFolderStatus != null) eventFolderStatus(FFMPOptions.Path);

      // Liste der Dateien in "Loaction"
      try
      {
        // Parttern Suche
        System.String[] saFilenamesCurrent;
        // Any exception while listing or reading files ends this folder with true, and its
        // subfolders are then not scanned.
        foreach (System.String sPattern in FFMPOptions.PatternList)
        {
          // Liste auslesen/vergleichen
          saFilenamesCurrent = Fnc.GetFiles(FFMPOptions.Path, sPattern, System.IO.SearchOption.TopDirectoryOnly);
          foreach (System.String sFile in saFilenamesCurrent)
          {
            // Datei bereits in Liste
            if (htUniqueFiles.ContainsKey(sFile.ToLowerInvariant())) continue;


            // The record is built before the filters run and is simply dropped when a filter
            // rejects the file.
            CResultFileRecord frRecord = new CResultFileRecord();
            frRecord.FullPath = sFile;
            System.IO.FileInfo fi = new System.IO.FileInfo(sFile);
            // FileInfo is read fresh, so a file removed since the listing is skipped instead of
            // added with an unknown size.
            if (!fi.Exists) continue;   // Datei seit dem Auflisten verschwunden

            // Filter Optionen prüfen
            if (FFMPOptions.Options.IgnoreFileHidden && ((fi.Attributes & System.IO.FileAttributes.Hidden) == (System.IO.FileAttributes.Hidden))) continue;
            if (FFMPOptions.Options.IgnoreFileSystem && ((fi.Attributes & System.IO.FileAttributes.System) == (System.IO.FileAttributes.System))) continue;
            if (FFMPOptions.Options.IgnoreFileReadOnly && ((fi.Attributes & System.IO.FileAttributes.ReadOnly) == (System.IO.FileAttributes.ReadOnly))) continue;
            // A file created or modified after the cutoff is skipped only when that cutoff is set
            // (Ticks > 0).
            if (FFMPOptions.Options.IgnoreCreatedAfter.Ticks > 0 && fi.CreationTime > FFMPOptions.Options.IgnoreCreatedAfter) continue;
            if (FFMPOptions.Options.IgnoreModifiedAfter.Ticks > 0 && fi.LastWriteTime > FFMPOptions.Options.IgnoreModifiedAfter) continue;

            frRecord.FileName = fi.Name;
            frRecord.FilePath = fi.DirectoryName;
            frRecord.FileSize = fi.Length;
            frRecord.Pattern = sPattern;

            // Totals rise together because new records start checked: two files of 100 and 300
            // bytes give CheckedFiles 2, CheckedSize 400 and TotalSize 400.
            this.Result.CheckedFiles++;
            this.Result.CheckedSize += fi.Length;
            this.Result.TotalSize += fi.Length;
            this.Result.FileList.Add(frRecord);

            // The path is registered only after the filters pass, so a file rejected here can
            // still be added later under another pattern.
            this.htUniqueFiles.Add(sFile.ToLowerInvariant(), "");
          }
        }
      }
      catch { return true; } // Keine Zugriff etc. Wird ignoriert

      // Subfolders are listed once for all patterns, not once per pattern.
      if (FFMPOptions.Recursiv)
      {
        try
        {
          // If the folder list cannot be read, the catch below ends the recursion here and returns
          // true.
          System.String[] sFilenamesSub = System.IO.Directory.GetDirectories(FFMPOptions.Path, "*", System.IO.SearchOption.TopDirectoryOnly);
          foreach (System.String sSubfolder in sFilenamesSub)
          {
            // Nächethöheren (Sub Sub Folder) Level untersuchen
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(sSubfolder);
            if (FFMPOptions.Options.IgnoreFolderHidden && ((di.Attributes & System.IO.FileAttributes.Hidden) == (System.IO.FileAttributes.Hidden))) continue;
            if (FFMPOptions.Options.IgnoreFolderSystem && ((di.Attributes & System.IO.FileAttributes.System) == (System.IO.FileAttributes.System))) continue;


            // The shared options object is reused for the child call by changing its Path, so the
            // options must not be read by other code while a scan is running.
            FFMPOptions.Path = sSubfolder;
            if (!this.FileFindMultiPattern(FFMPOptions, eventFolderStatus))
              return false;
          }
        }
        catch { }
      }
      return true;
    }

    /// <summary>
    /// Rebuilds the three totals from FileList, counting FileSize for all entries and only checked
    /// ones for the checked totals; for files of 100 (checked) and 300 (unchecked) bytes it gives
    /// TotalSize 400, CheckedFiles 1 and CheckedSize 100.
    /// </summary>
    public void RecalculateResultValues()
    {
      this.Result.CheckedFiles = 0;
      this.Result.CheckedSize = 0;
      this.Result.TotalSize = 0;

      foreach (CResultFileRecord frRecord in this.Result.FileList)
      {
        this.Result.TotalSize += frRecord.FileSize;

        if ((frRecord.Checked))
        {
          this.Result.CheckedFiles++;
          this.Result.CheckedSize += frRecord.FileSize;
        }
      }
    }

    /// <summary>
    /// Returns false if the comparer throws, for example on a null Title or Pattern; field names
    /// must be upper case, "PATTERN" or "TITLE".
    /// </summary>
    public System.Boolean PatternListSort(System.String sFieldName, System.Boolean bDescending)
    {
      try
      {
        if (bDescending)
        {
          PatternListComparerDesc m_Sorter = new PatternListComparerDesc(sFieldName);
          this.PatternList.Sort(m_Sorter);
        }
        else
        {
          PatternListComparerAsc m_Sorter = new PatternListComparerAsc(sFieldName);
          this.PatternList.Sort(m_Sorter);
        }
        return true;
      }
      catch { return false; }
    }

    internal class PatternListComparerAsc : IComparer<CPatternRecord>
    {
      private System.String privFieldName = "";

      public PatternListComparerAsc(System.String sFieldName) { this.privFieldName = sFieldName; }

      /// <summary>
      /// Sorts by the chosen field and breaks ties with the other field; CompareTo is
      /// culture-sensitive, while the tie test uses exact equality.
      /// </summary>
      public Int32 Compare(CPatternRecord x, CPatternRecord y)
      {
        if (this.privFieldName == "PATTERN")
        {
          if (x.Pattern == y.Pattern)
            return x.Title.CompareTo(y.Title);
          else
            return x.Pattern.CompareTo(y.Pattern);
        }
        if (this.privFieldName == "TITLE")
        {
          if (x.Title == y.Title)
            return x.Pattern.CompareTo(y.Pattern);
          else
            return x.Title.CompareTo(y.Title);
        }

        // An unknown field name makes all entries compare equal, so List.Sort may leave them in
        // any order.
        return 0;
      }
    }

    internal class PatternListComparerDesc : IComparer<CPatternRecord>
    {
      private System.String privFieldName = "";

      public PatternListComparerDesc(System.String sFieldName) { this.privFieldName = sFieldName; }

      /// <summary>
      /// Same keys as the ascending comparer, but with x and y swapped in each CompareTo to reverse
      /// the order.
      /// </summary>
      public int Compare(CPatternRecord x, CPatternRecord y)
      {
        if (this.privFieldName == "PATTERN")
        {
          if (x.Pattern == y.Pattern)
            return y.Title.CompareTo(x.Title);
          else
            return y.Pattern.CompareTo(x.Pattern);
        }
        if (this.privFieldName == "TITLE")
        {
          if (x.Title == y.Title)
            return y.Pattern.CompareTo(x.Pattern);
          else
            return y.Title.CompareTo(x.Title);
        }

        return 0;
      }
    }

    /// <summary>
    /// Returns false if sorting throws; accepted field names are "NAME" and "TITLE".
    /// </summary>
    public System.Boolean CategoryListSort(System.String sFieldName, System.Boolean bDescending)
    {
      try
      {
        if (bDescending)
        {
          CategoryListComparerDesc m_Sorter = new CategoryListComparerDesc(sFieldName);
          this.CategoryList.Sort(m_Sorter);
        }
        else
        {
          CategoryListComparerAsc m_Sorter = new CategoryListComparerAsc(sFieldName);
          this.CategoryList.Sort(m_Sorter);
        }
        return true;
      }
      catch { return false; }
    }

    internal class CategoryListComparerAsc : IComparer<CCategoryRecord>
    {
      private System.String privFieldName = "";

      public CategoryListComparerAsc(System.String sFieldName) { this.privFieldName = sFieldName; }

      /// <summary>
      /// Sorts by Name or by Title, with the other field breaking ties; any other field name makes
      /// all entries equal.
      /// </summary>
      public Int32 Compare(CCategoryRecord x, CCategoryRecord y)
      {
        if (this.privFieldName == "NAME")
        {
          if (x.Name == y.Name)
            return x.Title.CompareTo(y.Title);
          else
            return x.Name.CompareTo(y.Name);
        }
        if (this.privFieldName == "TITLE")
        {
          if (x.Title == y.Title)
            return x.Name.CompareTo(y.Name);
          else
            return x.Title.CompareTo(y.Title);
        }

        return 0;
      }
    }

    internal class CategoryListComparerDesc : IComparer<CCategoryRecord>
    {
      private System.String privFieldName = "";

      public CategoryListComparerDesc(System.String sFieldName) { this.privFieldName = sFieldName; }

      public int Compare(CCategoryRecord x, CCategoryRecord y)
      {
        if (this.privFieldName == "NAME")
        {
          if (x.Name == y.Name)
            return y.Title.CompareTo(x.Title);
          else
            return y.Name.CompareTo(x.Name);
        }
        if (this.privFieldName == "TITLE")
        {
          if (x.Title == y.Title)
            return y.Name.CompareTo(x.Name);
          else
            return y.Title.CompareTo(x.Title);
        }

        return 0;
      }
    }

    #endregion
  }
}
