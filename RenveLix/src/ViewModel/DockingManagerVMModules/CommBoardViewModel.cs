/*
 * Builds and saves an .eds file for the current communication board. After the user picks a target
 * path, it reads a fixed template .eds file from the InitialConfig folder under the application
 * base directory and splits it into groups, and GetBaseLineData turns those groups and the board
 * into starting lines. Each entry of CommBoard.EDSAddressItems whose Index matches one of eight
 * fixed keys becomes a named channel entry, and the per-key counts drive helper methods that
 * generate further grouped entries. All entries are merged into one dictionary, two helpers fold
 * it into the lines, and the result is written as UTF-8 text with CRLF endings. Failures are
 * reported through Logger under NodeName, not thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using RenveLix.UC;
using DataCacheManage;
using System.IO;
using RenveLix.Model;
using RenveLix.Helper;
using IOConfigLib.Lib;
using IOConfigLib.Model;
using LanguageSetting;
using Newtonsoft.Json;

namespace RenveLix.ViewModel.DockingManagerVMModules
{
    public partial class CommBoardViewModel : AioNodeViewModel
    {
        /// <summary>
        /// Runs the whole export synchronously, including the modal save dialog, so it needs an STA
        /// thread such as the UI thread. Cancelling the dialog returns without touching any file or
        /// log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoExportEDS()
        {
            // Everything below runs inside one try block. Any exception, such as a duplicate key
            // from Dictionary.Add or an I/O error while writing, ends the export and is only
            // logged.
            try
            {
                // These are the Index keys that addrItem.Index is compared against by exact,
                // case-sensitive string equality. The same literals are repeated in the dictionary
                // filters further down, so changing one here means changing both.
                string AcOut0 = "1014";
                string AcOut1 = "1015";
                string AcOut2 = "1016";
                string AcOut3 = "1017";
                string AcIn0 = "1101";
                string AcIn1 = "1102";
                string AcIn2 = "1103";
                string AcIn3 = "1104";
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.Title = AIOStringInfo.ExportEDS;
                dialog.Filter = "EDS files(*.eds)|*.eds";
                // The default file name comes from the board's English name, so a board named X is
                // offered X.eds. The user may still change it in the dialog.
                dialog.FileName = CommBoard.EnglishName+".eds";
                // ShowDialog returns a nullable bool, so only an explicit true proceeds. A
                // cancelled or closed dialog yields false or null and returns silently.
                if (dialog.ShowDialog() == true)
                {
                    string path =dialog.FileName;
                    // The template folder is resolved from the application base directory, not the
                    // current working directory. If it is missing, the export ends with an error
                    // log and no file.
                    string dir = AppDomain.CurrentDomain.BaseDirectory + "InitialConfig";
                    if (!Directory.Exists(dir))
                    {
                        Logger.Error(NodeName, string.Format(AIOStringInfo.PathNotExist, dir));
                        return;
                    }
                    List<string> lastLines = new List<string>();
                    // lines holds the raw template text. lastLines becomes the output being built,
                    // and dicE collects every entry to be inserted into it.
                    List<string> lines = new List<string>();
                    Dictionary<string, List<string>> dicEdsGroup = new Dictionary<string, List<string>>();
                    Dictionary<string, List<string>> dicE = new Dictionary<string, List<string>>();
                    // Keeps directory entries ending in .eds in any letter case. The query is
                    // deferred and only runs when the next Where enumerates it.
                    var files = Directory.GetFileSystemEntries(dir).Where(s => s.EndsWith(".eds", StringComparison.OrdinalIgnoreCase));
                    if (files != null)
                    {
                        // Only the fixed template name is used. This suffix match is
                        // case-sensitive, unlike the filter above, and if several entries match,
                        // the first one enumerated wins.
                        var strPath = files.Where(f => f.EndsWith("Blade-I_O_V1_0_0_Generic_01.eds")).FirstOrDefault();
                        if (strPath != null)
                        {
                            // The template is read fully into memory. getEdsGroup maps it to
                            // string keys with line lists, which the filters below look up by keys
                            // such as 1014.
                            lines = File.ReadLines(strPath).ToList();
                            dicEdsGroup = getEdsGroup(lines);
                            lastLines = GetBaseLineData(dicEdsGroup, CommBoard);
                            // Init bit_offset initial count is 0
                            int acOut0Offset = 0;
                            // Each counter ends as the number of entries added for its key. For
                            // the first In and first Out keys only items with BitOffset 0 are
                            // counted; for the other keys every matching item is counted.
                            int acOut1Offset = 0;
                            int acOut2Offset = 0;
                            int acOut3Offset = 0;
                            int acIn0Offset = 0;
                            int acIn1Offset = 0;
                            int acIn2Offset = 0;
                            int acIn3Offset = 0;
                            // Set Dictionary for each 
                            Dictionary<string, List<string>> dicAcOut0 = dicEdsGroup.Where(k => k.Key.Equals("1014")).ToDictionary(k => k.Key, v => v.Value);
                            // Each filter copies at most one pair, the template group with that
                            // key, into a new dictionary. The list it holds is the same object as
                            // in dicEdsGroup, and the channel entries below are added alongside
                            // it.
                            Dictionary<string, List<string>> dicAcOut1 = dicEdsGroup.Where(k => k.Key.Equals("1015")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcOut2 = dicEdsGroup.Where(k => k.Key.Equals("1016")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcOut3 = dicEdsGroup.Where(k => k.Key.Equals("1017")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcIn0 = dicEdsGroup.Where(k => k.Key.Equals("1101")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcIn1 = dicEdsGroup.Where(k => k.Key.Equals("1102")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcIn2 = dicEdsGroup.Where(k => k.Key.Equals("1103")).ToDictionary(k => k.Key, v => v.Value);
                            Dictionary<string, List<string>> dicAcIn3 = dicEdsGroup.Where(k => k.Key.Equals("1104")).ToDictionary(k => k.Key, v => v.Value);
                            // With a null item list all counters stay zero, so nothing is
                            // generated. Only the template groups found by the filters are merged.
                            if (CommBoard.EDSAddressItems != null)
                            {
                                foreach (AddressItem addrItem in CommBoard.EDSAddressItems)
                                {
                                    // Items whose Index matches none of the eight keys fall
                                    // through every branch and are ignored.
                                    if (addrItem.Index == AcIn0)
                                    {
                                        // For this key, items with any BitOffset other than 0 are
                                        // skipped and not counted.
                                        if (addrItem.BitOffset == 0)
                                        {
                                            // Set data
                                            String keyName = "Actuator_In_1_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                            String paramName = AcIn0 + addrItem.Subindex.Replace("_", "");
                                            // The key strips every x and underscore from Subindex.
                                            // For example, a Subindex of 0x_01 becomes 001, giving
                                            // Actuator_In_1_Byte_001_8u.
                                            String objName = "Channel " + addrItem.EdsName;
                                            // The value has eight fields: a display name built
                                            // from EdsName, fixed text, Module for inputs (Meta
                                            // for outputs), and empty strings.
                                            List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Module", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                            // Adding to the filtered copy leaves dicEdsGroup
                                            // itself unchanged. A key already present, for example
                                            // from two items whose Subindex reduces to the same
                                            // text, makes Add throw and ends the export in the
                                            // catch.
                                            dicAcIn0.Add(keyName, objList);
                                            acIn0Offset += 1;
                                        }
                                    }
                                    else if (addrItem.Index == AcOut0)
                                    {
                                        // The same BitOffset 0 rule as the first input key applies
                                        // here.
                                        if (addrItem.BitOffset == 0)
                                        {
                                            // Set data
                                            String keyName = "Actuator_Out_1_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                            String paramName = AcOut0 + addrItem.Subindex.Replace("_", "");
                                            String objName = "Channel " + addrItem.EdsName;
                                            // Output entries use Meta where input entries use
                                            // Module; otherwise the field layout is the same as in
                                            // the input branch.
                                            List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Meta", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                            dicAcOut0.Add(keyName, objList);
                                            acOut0Offset += 1;
                                        }
                                    }
                                    else if (addrItem.Index == AcIn1)
                                    {
                                        // Set data
                                        String keyName = "Actuator_In_2_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcIn1 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Module", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        // From the second key on there is no BitOffset check.
                                        // Every matching item adds an entry, so each reduced
                                        // Subindex must be unique within its key.
                                        dicAcIn1.Add(keyName, objList);
                                        acIn1Offset += 1;
                                    }
                                    else if (addrItem.Index == AcOut1)
                                    {
                                        // Set data
                                        String keyName = "Actuator_Out_2_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcOut1 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Meta", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        dicAcOut1.Add(keyName, objList);
                                        acOut1Offset += 1;
                                    }
                                    else if (addrItem.Index == AcIn2)
                                    {
                                        // Set data
                                        String keyName = "Actuator_In_3_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcIn2 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Module", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        dicAcIn2.Add(keyName, objList);
                                        acIn2Offset += 1;
                                    }
                                    else if (addrItem.Index == AcOut2)
                                    {
                                        // Set data
                                        String keyName = "Actuator_Out_3_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcOut2 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Meta", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        dicAcOut2.Add(keyName, objList);
                                        acOut2Offset += 1;
                                    }
                                    else if (addrItem.Index == AcIn3)
                                    {
                                        // Set data
                                        String keyName = "Actuator_In_4_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcIn3 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Module", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        dicAcIn3.Add(keyName, objList);
                                        acIn3Offset += 1;
                                    }
                                    else if (addrItem.Index == AcOut3)
                                    {
                                        // Set data
                                        String keyName = "Actuator_Out_4_Byte_" + addrItem.Subindex.Replace("x", "").Replace("_", "") + "_8u";
                                        String paramName = AcOut3 + addrItem.Subindex.Replace("_", "");
                                        String objName = "Channel " + addrItem.EdsName;
                                        List<string> objList = new List<string>() { objName, "Blade-I/O V1.0.0 Generic", "Meta", "", "DEVELOPMENT_PRODUCT", "", "", "" };
                                        dicAcOut3.Add(keyName, objList);
                                        acOut3Offset += 1;
                                    }
                                }
                            }

                            // These counters are passed by ref to the generator helpers. Each is
                            // shared across the calls that use it, so the value one call leaves is
                            // the value the next call starts from.
                            int groupNodeCount = 0;
                            int outGroupNodeCount = 0;
                            int inGroupNodeCount = 0;
                            int moduleNodeCount = 0;
                            // Share is a ceiling division of the count by 8, 4 or 2 for the first,
                            // second and third keys, and Remainder is what is left over. For
                            // example, 10 entries with divisor 8 give remainder 2 and share 2,
                            // while 16 entries give remainder 0 and share 2.
                            int acIn0Remainder = acIn0Offset % 8;
                            int acIn0Share = (acIn0Remainder == 0) ? (acIn0Offset / 8) : (acIn0Offset / 8 + 1);
                            int acIn1Remainder = acIn1Offset % 4;
                            int acIn1Share = (acIn1Remainder == 0) ? (acIn1Offset / 4) : (acIn1Offset / 4 + 1);
                            int acIn2Remainder = acIn2Offset % 2;
                            int acIn2Share = (acIn2Remainder == 0) ? (acIn2Offset / 2) : (acIn2Offset / 2 + 1);
                            int acOut0Remainder = acOut0Offset % 8;
                            int acOut0Share = (acOut0Remainder == 0) ? (acOut0Offset / 8) : (acOut0Offset / 8 + 1);
                            int acOut1Remainder = acOut1Offset % 4;
                            int acOut1Share = (acOut1Remainder == 0) ? (acOut1Offset / 4) : (acOut1Offset / 4 + 1);
                            int acOut2Remainder = acOut2Offset % 2;
                            int acOut2Share = (acOut2Remainder == 0) ? (acOut2Offset / 2) : (acOut2Offset / 2 + 1);
                            // These are the collectors for generated entries. The output helpers
                            // fill the two Out collectors and the input helpers fill the two In
                            // collectors, across all three widths.
                            Dictionary<string, List<string>> dicAcOut0T = new Dictionary<string, List<string>>();
                            Dictionary<string, List<string>> dicAcOut1T = new Dictionary<string, List<string>>();
                            Dictionary<string, List<string>> dicAcIn0T = new Dictionary<string, List<string>>();
                            Dictionary<string, List<string>> dicAcIn1T = new Dictionary<string, List<string>>();

                            // A zero share means that key has no entries, so nothing is generated
                            // for it. Otherwise the share goes to both helpers, and the width 8,
                            // 16 or 32 plus the remainder go to the second helper.
                            if (acOut0Share != 0)
                            {
                                getDataDic14xx(acOut0Share, dicAcOut0T, ref outGroupNodeCount);
                                getDataDic16xx(acOut0Share, dicAcOut1T, 8, acOut0Remainder, ref moduleNodeCount);
                            }

                            if (acOut1Share != 0)
                            {
                                getDataDic14xx(acOut1Share, dicAcOut0T, ref outGroupNodeCount);
                                getDataDic16xx(acOut1Share, dicAcOut1T, 16, acOut1Remainder, ref moduleNodeCount);
                            }

                            if (acOut2Share != 0)
                            {
                                getDataDic14xx(acOut2Share, dicAcOut0T, ref outGroupNodeCount);
                                getDataDic16xx(acOut2Share, dicAcOut1T, 32, acOut2Remainder, ref moduleNodeCount);
                            }

                            // The input side mirrors the output side, using its own helpers and
                            // counters in the same 8, 16, 32 order.
                            if (acIn0Share != 0)
                            {
                                getDataDic18xx(acIn0Share, dicAcIn0T, ref inGroupNodeCount);
                                getDataDic1Axx(acIn0Share, dicAcIn1T, 8, acIn0Remainder, ref groupNodeCount);
                            }

                            if (acIn1Share != 0)
                            {
                                getDataDic18xx(acIn1Share, dicAcIn0T, ref inGroupNodeCount);
                                getDataDic1Axx(acIn1Share, dicAcIn1T, 16, acIn1Remainder, ref groupNodeCount);
                            }

                            if (acIn2Share != 0)
                            {
                                getDataDic18xx(acIn2Share, dicAcIn0T, ref inGroupNodeCount);
                                getDataDic1Axx(acIn2Share, dicAcIn1T, 32, acIn2Remainder, ref groupNodeCount);
                            }

                            // Generated output entries are merged first, then generated input
                            // entries, then the per-key dictionaries. dicE.Add throws if any key
                            // appears in two sources, which aborts the export.
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut0T)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut1T)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn0T)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn1T)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }

                            // The per-key dictionaries are merged in this order: first In key,
                            // first Out key, the remaining In keys, then the remaining Out keys.
                            // Each holds its template group, if found, plus its channel entries.
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn0)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut0)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn1)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn2)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcIn3)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut1)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut2)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                            foreach (KeyValuePair<string, List<string>> dic in dicAcOut3)
                            {
                                dicE.Add(dic.Key, dic.Value);
                            }
                        }
                        else
                        {
                            // The template file is missing: this is logged with the board name and
                            // no output file is created.
                            Logger.Error(NodeName, string.Format(AIOStringInfo.EDSFileNotExist, CommBoard.EnglishName));
                            return;
                        }
                    }
                    else
                    {
                        Logger.Error(NodeName, string.Format(AIOStringInfo.EDSFileNotExist, CommBoard.EnglishName));
                        return;
                    }
                    // GetNewLineData folds dicE into the base lines, then GetUpdateOptObjs runs on
                    // the result. Each return value replaces lastLines, so the second helper sees
                    // the first helper's output.
                    lastLines = GetNewLineData(dicE, lastLines);
                    lastLines = GetUpdateOptObjs(dicE, lastLines);
                    // 開啟檔案資料流
                    using (FileStream fs1 = new FileStream(path, FileMode.Create))
                    // 開啟寫入資料對象
                    using (BinaryWriter w1 = new BinaryWriter(fs1))
                    {
                        // FileMode.Create has already created or truncated the chosen file here,
                        // so a failure below can leave it empty or partial.
                        string allWriteLine = "";
                        StringBuilder stringBuilder = new StringBuilder();
                        // Every line, including the last, is followed by CRLF.
                        for (int i = 0; i < lastLines.Count(); i++)
                        {
                            stringBuilder.Append(lastLines[i] + "\r\n");
                        }
                        allWriteLine = stringBuilder.ToString();
                        // 寫入資料
                        byte[] arr = System.Text.Encoding.UTF8.GetBytes(allWriteLine);
                        // Encoding.UTF8.GetBytes emits no byte order mark, so the file holds only
                        // the encoded text.
                        w1.Write(arr, 0, arr.Length);
                        // 清除檔案
                        w1.Flush();
                        // 關閉檔案寫入物件
                        w1.Close();
                        // 關閉檔案資料流對象
                        fs1.Close();
                    }
                    // A successful export is logged together with the full target path.
                    Logger.Info(NodeName, AIOStringInfo.ExportEDS +" : " + path);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is dropped and the caller
                // never sees the exception.
                Logger.Error(NodeName, ex.Message);
            }
        }
    }
}
