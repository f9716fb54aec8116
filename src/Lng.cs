/*
 * Loads key=value translation files into a static table and looks up texts by ID with a caller
 * default, and fills a menu or combo box with the language files it finds. LoadLanguage first
 * resets CurrentLanguage to the built-in default name and sets the requested name only after its
 * file has been read. The two-name overload loads the fallback into a cleared table and then
 * merges the chosen language on top, so keys it lacks keep the fallback text. LanguagePath is
 * joined directly with the name and ".lng", so it has to end with a separator.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;

class Lng
{
      /// <summary>
      /// Has no file of its own; choosing it loads with a cleared table, after which Str returns
      /// the callers' defaults.
      /// </summary>
      public const string DefaultLanguageName = "Deutsch (intern)";
      public const string FallbackLanguageName = "English";

      /// <summary>
      /// Maps text IDs to already formatted texts; shared by every load and lookup.
      /// </summary>
      private static Hashtable htLanguage = new Hashtable();
      public static string LanguagePath = "";
      public static string CurrentLanguage = ""; 
      /// <summary>
      /// Rebuilds the submenu with the default entry first and then one item per .lng file,
      /// checking the one equal to CurrentLanguage; every item gets the same onClick. A missing or
      /// unreadable LanguagePath leaves only the default entry.
      /// </summary>
      public static void UpdateLanguageListMenu(ToolStripMenuItem mnuItem, EventHandler onClick)
      {
          string sLanguageName;
          ToolStripMenuItem newItem;
          string[] saLanguageFiles = null;

          mnuItem.DropDownItems.Clear();

          // add default language entry
            newItem = (ToolStripMenuItem)mnuItem.DropDownItems.Add(DefaultLanguageName, null, onClick);
            newItem.Checked = (CurrentLanguage == DefaultLanguageName);

          // find language files
          try
          {
              saLanguageFiles = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
              foreach (var sFilename in saLanguageFiles)
              {
                  // Drops the four characters of ".lng" and then the folder part:
                  // "C:\L\English.lng" gives "English".
                  sLanguageName = sFilename.Substring(0, sFilename.Length - 4);
                  sLanguageName = sLanguageName.Substring(sLanguageName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

                  newItem = (ToolStripMenuItem)mnuItem.DropDownItems.Add(sLanguageName, null, onClick);
                  newItem.Checked = (sLanguageName == CurrentLanguage);
              }
          }
          catch { }

      }

      public static void UpdateLanguageListComboBox(ComboBox cmbComboBox)
      {
          string sLanguageName;
          string[] saLanguageFiles = null;

          cmbComboBox.Items.Clear();

          // add default language entry
          cmbComboBox.Items.Add(DefaultLanguageName);

          // find language files
          try
          {
              saLanguageFiles = GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);
              foreach (var sFilename in saLanguageFiles)
              {
                  sLanguageName = sFilename.Substring(0, sFilename.Length - 4);
                  sLanguageName = sLanguageName.Substring(sLanguageName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

                  cmbComboBox.Items.Add(sLanguageName);
              }
          }
          catch { }

          // IndexOf gives -1 when CurrentLanguage is not listed, and the default entry at index 0
          // is selected then.
          int currLangIndex = cmbComboBox.Items.IndexOf(CurrentLanguage);
          if ((currLangIndex < 0) || (currLangIndex >= cmbComboBox.Items.Count))
          {
              currLangIndex = 0;
          }
          cmbComboBox.SelectedIndex = currLangIndex;
      }

      public static bool LoadLanguage(string sLanguageName) { return LoadLanguage(sLanguageName, FallbackLanguageName); }
      /// <summary>
      /// Names are compared case-insensitively with the invariant culture. If the chosen language
      /// equals the fallback, only one clearing load happens. The result reports only the chosen
      /// language; if its file is missing, the fallback texts stay in the table while
      /// CurrentLanguage reads the default name.
      /// </summary>
      public static bool LoadLanguage(string sLanguageName, string sFallbackLanguageName)
      {
          if (sLanguageName == null)
          {
              sLanguageName = "";
          }

          if (sFallbackLanguageName == null)
          {
              sFallbackLanguageName = "";
          }

          if (sLanguageName.Equals(DefaultLanguageName, StringComparison.InvariantCultureIgnoreCase))
          {
              return LoadLanguage("", true);
          }

          if (sLanguageName.Equals(sFallbackLanguageName, StringComparison.InvariantCultureIgnoreCase))
          {
              sFallbackLanguageName = "";
          }

          if (sFallbackLanguageName != "")
          {
              LoadLanguage(sFallbackLanguageName, true);
              return LoadLanguage(sLanguageName, false);
          }

          return LoadLanguage(sLanguageName, true);
      }
      /// <summary>
      /// Without clearing, the file is merged: existing IDs are overwritten and new ones added.
      /// Leading spaces are ignored, and lines starting with #, // or ' are comments. The first '='
      /// splits a line; the ID is trimmed on both sides, the value only at its end, so "Title =  Hi
      /// " stores "  Hi". Lines without '=' are skipped, and a later duplicate ID wins.
      /// </summary>
      public static bool LoadLanguage(string sLanguageName, bool bClearLanguageStrings)
      {
          CurrentLanguage = DefaultLanguageName;


          if (sLanguageName == null)
          {
              sLanguageName = "";
          }

          string languageFile = LanguagePath + sLanguageName + ".lng";

          if (bClearLanguageStrings)
          {
              htLanguage.Clear();
          }

          // privat Sprachdatei existiert nicht
          if (!System.IO.File.Exists(languageFile))
          {
              return false;
          }

          // read and process language file
          try
          {
              string sLine;
              string sID;
              string sValue;
              int equalPos;
              var sr = new System.IO.StreamReader(languageFile);

              while (!sr.EndOfStream)
              {
                  sLine = sr.ReadLine().TrimStart();

                  // ignore empty lines and comment lines
                  if ((sLine == "") || sLine.StartsWith("#") || sLine.StartsWith("//") || sLine.StartsWith("'"))
                  {
                      continue;
                  }

                  equalPos = sLine.IndexOf('=');
                  if (equalPos >= 0)
                  {
                      sID = sLine.Substring(0, equalPos).Trim();
                      sValue = sLine.Substring(equalPos + 1).TrimEnd();
                      sValue = FormatLangStr(sValue);
                      try
                      {
                          if (htLanguage.ContainsKey(sID))
                          {
                              htLanguage[sID] = sValue;
                          }
                          else
                          {
                              htLanguage.Add(sID, sValue);
                          }
                      }
                      catch { }
                  }

              }

              sr.Close();
          }
          catch
          {
              // Lines read before an error stay in the table, but CurrentLanguage keeps the
              // default name and false is returned.
              return false;
          }

          // privat Sprachdatei geladen
          CurrentLanguage = sLanguageName;
          return true;
      }

      public static string Str(string sId, string sDefault, string sParams)
      {
          string sString = Str(sId, sDefault);

          // "{{}" and "{}}" stand for literal braces and are parked as \x01 and \x02 while
          // numbered placeholders are filled. Example: "{0} of {1} {{}x{}}" with "3\05" gives "3
          // of 5 {x}". Split always returns at least one element, so with empty sParams "{0}" is
          // replaced by "".
          sString = sString.Replace("{{}", "\x01");
          sString = sString.Replace("{}}", "\x02");

          string[] saParam = sParams.Split(new char[] { '\0' });
          if (saParam.Length > 0)
          {
              for (var i = 0; i < saParam.Length; i++)
              {
                  sString = sString.Replace("{" + i.ToString() + "}", saParam[i]);
              }
          }

          sString = sString.Replace("\x01", "{");
          sString = sString.Replace("\x02", "}");

          return sString;
      }

      /// <summary>
      /// Takes the arguments one by one and fills {0}, {1} and so on the same way as the '\0'
      /// joined form.
      /// </summary>
      public static string Str(string sId, string sDefault, params string[] saParams)
      {
          return Str(sId, sDefault, string.Join("\0", saParams));
      }

      /// <summary>
      /// With an empty table, which is also the case after choosing the default language, the
      /// default is used. Otherwise the ID is looked up case-sensitively, and a missing ID falls
      /// back to the formatted default. Stored texts were already formatted when loaded.
      /// </summary>
      public static string Str(string sId, string sDefault)
      {
          if (htLanguage.Count < 1)
          {
              return FormatLangStr(sDefault);
          }
          string sString = (string)htLanguage[sId];
          if(sString == null)
          {
              sString = FormatLangStr(sDefault);
          }

          return sString;
      }

      public static string Str(string sId)
    {
        return Str(sId, "");
    }

      /// <summary>
      /// Escapes are applied in this order: "{END}" is removed, then \s becomes a space, \r, \n and
      /// \t their control characters, and \w CR LF. Example: "A\sB{END}" gives "A B".
      /// </summary>
      private static string FormatLangStr(string sString)
      {
          //Platzhalter für Defaulttexte löschen
          sString = sString.Replace("{END}", "");

          sString = sString.Replace("\\s", " ");
          sString = sString.Replace("\\r", "\r");
          sString = sString.Replace("\\n", "\n");
          sString = sString.Replace("\\t", "\t");
          sString = sString.Replace("\\w", "\r\n");

          return sString;
      }

      /// <summary>
      /// The length is cut to what remains: StrMid("abc", 1, 10) gives "bc".
      /// </summary>
      private static string StrMid(string sString, int iStart, int iLength)
      {
          if (string.IsNullOrEmpty(sString)) { return ""; }
          if (iStart > sString.Length) { return ""; }
          if (iStart + iLength > sString.Length) { iLength = sString.Length - iStart; }

          return sString.Substring(iStart, iLength);
      }
      private static string StrMid(string sString, int iStart)
      {
          return StrMid(sString, iStart, sString.Length);
      }

      private static string GetFileName(string sFileName)
      {
          // This variant returns "" for a name without a folder separator, so GetFiles only
          // keeps full paths.
          if (string.IsNullOrEmpty(sFileName)) { return ""; }

          int i = sFileName.LastIndexOfAny(new char[] { '\\', '/' });
          if (i < 0) { return ""; }
          return StrMid(sFileName, i + 1);
      }

      private static string[] GetFiles(string sPath, string sFileMask, System.IO.SearchOption soSearchOption)
      {
          string[] saFiles = new string[0];

          // The mask already filters here; the regular expression below keeps only names that
          // match the whole mask, such as "English.lng" against "^.*\.lng$".
          saFiles = System.IO.Directory.GetFiles(sPath, sFileMask, soSearchOption);

          if (saFiles.Length == 0) { return saFiles; }

          //Wildcards des FileMasks in RegExp umwandeln

          sFileMask = sFileMask.Replace(".", "\\.");
          sFileMask = sFileMask.Replace("*", ".*");
          sFileMask = sFileMask.Replace("?", ".?");
          sFileMask = "^" + sFileMask + "$";

          //Dateiliste mit RegExp filtern
          var rRegExp = new Regex(sFileMask, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
          var alFileNames = new System.Collections.ArrayList();

          foreach (string sFile in saFiles)
          {
              if (rRegExp.IsMatch(GetFileName(sFile)))
              {
                  alFileNames.Add(sFile);
              }
          }

          return (string[])alFileNames.ToArray(typeof(string));
      }
}
