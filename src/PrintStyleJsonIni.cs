/*
 * Loads and saves print settings as JSON at App.StrOutputSetPath, keeping a deserialized copy in
 * printPageInfoJson. Construction reads the file, copies its values into App.PrintPageInfo when
 * the read reports success, and then initializes the table header items either way. ReadJsonIni
 * also fills the two table head lists from the names in App.FileProject.Exps and OldExps when the
 * lists are empty, and each list ends with a custom entry. WriteJsonIni copies App.PrintPageInfo
 * back into the stored object and overwrites the file.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace TELVILIA
{
    public class PrintStyleJsonIni
    {
        public PrintPageInfo printPageInfoJson;
        public PrintStyleJsonIni()
        {
            if (ReadJsonIni())
            {
                App.PrintPageInfo.SetValue(printPageInfoJson);
            }

            // This runs whether or not the read succeeded, so header items are initialized even
            // when no settings have been saved.
            App.PrintPageInfo.TableHeaderModel.InitializedTableItems();
        }

        public bool ReadJsonIni()
        {
            bool isOk = false;
            // When the file exists, the method always returns true, after defaults have been
            // filled in for missing or empty head lists.
            if (File.Exists(App.StrOutputSetPath))
            {
                string printSettingsJson = File.ReadAllText(App.StrOutputSetPath);
                printPageInfoJson = JsonConvert.DeserializeObject<PrintPageInfo>(printSettingsJson);
                // JSON that deserializes to null is replaced by a fresh default object, so the
                // list checks below have something to read.
                if (printPageInfoJson == null)
                    printPageInfoJson = new PrintPageInfo();

                if (printPageInfoJson.TablePartModel.TableJC6HeadList == null || printPageInfoJson.TablePartModel.TableJC6HeadList.Count <= 0)
                {
                    //JC6新版的值
                    if (printPageInfoJson.TablePartModel.TableJC6HeadList == null)
                        printPageInfoJson.TablePartModel.TableJC6HeadList = new List<TableHead>();
                    // Adds one hidden head per entry of Exps plus a final custom head; for
                    // example, three entries give a list of four.
                    int total = App.FileProject.Exps.Count;
                    for (int i = 0; i < total; i++)
                    {
                        string name = App.FileProject.Exps[i].StrName;
                        TableHead tableHead = new TableHead() { HeadName = name, TextVisible = Visibility.Collapsed };
                        printPageInfoJson.TablePartModel.TableJC6HeadList.Add(tableHead);
                    }
                    TableHead customHead = new TableHead() { HeadName = "添加自定义", TextVisible = Visibility.Collapsed };
                    printPageInfoJson.TablePartModel.TableJC6HeadList.Add(customHead);

                }
                if (printPageInfoJson.TablePartModel.TableJC5HeadList == null || printPageInfoJson.TablePartModel.TableJC5HeadList.Count <= 0)
                {//JC5旧版
                    if (printPageInfoJson.TablePartModel.TableJC5HeadList == null)
                        printPageInfoJson.TablePartModel.TableJC5HeadList = new List<TableHead>();
                    // The JC5 list is built the same way from OldExps.
                    int JC5Total = App.FileProject.OldExps.Count;
                    for (int j = 0; j < JC5Total; j++)
                    {
                        string name = App.FileProject.OldExps[j].StrName;
                        TableHead tableHead = new TableHead() { HeadName = name, TextVisible = Visibility.Collapsed };
                        printPageInfoJson.TablePartModel.TableJC5HeadList.Add(tableHead);
                    }
                    TableHead customHead = new TableHead() { HeadName = "添加自定义", TextVisible = Visibility.Collapsed };
                    printPageInfoJson.TablePartModel.TableJC5HeadList.Add(customHead);

                }
                isOk = true;
            }
            else
            {
                // With no file, a previously loaded object is kept and only replaced by a default
                // when none exists yet.
                if (printPageInfoJson == null)
                    printPageInfoJson = new PrintPageInfo();
                // Unlike the file branch, this branch does not create a null list, so only lists
                // that already exist and are empty get filled.
                if (printPageInfoJson.TablePartModel.TableJC6HeadList != null && printPageInfoJson.TablePartModel.TableJC6HeadList.Count <= 0)
                {
                    //JC6新版
                    int total = App.FileProject.Exps.Count;
                    for (int i = 0; i < total; i++)
                    {
                        string name = App.FileProject.Exps[i].StrName;
                        TableHead tableHead = new TableHead() { HeadName = name, TextVisible = Visibility.Collapsed };
                        printPageInfoJson.TablePartModel.TableJC6HeadList.Add(tableHead);
                    }
                    TableHead customHead = new TableHead() { HeadName = "添加自定义", TextVisible = Visibility.Collapsed };
                    printPageInfoJson.TablePartModel.TableJC6HeadList.Add(customHead);
                    // Without a file, success means at least one head list was filled; otherwise
                    // the method returns false and the constructor skips copying into
                    // App.PrintPageInfo.
                    isOk = true;
                }
                if (printPageInfoJson.TablePartModel.TableJC5HeadList != null && printPageInfoJson.TablePartModel.TableJC5HeadList.Count <= 0)
                {//JC5旧版
                    int JC5Total = App.FileProject.OldExps.Count;
                    for (int j = 0; j < JC5Total; j++)
                    {
                        string name = App.FileProject.OldExps[j].StrName;
                        TableHead tableHead = new TableHead() { HeadName = name, TextVisible = Visibility.Collapsed };
                        printPageInfoJson.TablePartModel.TableJC5HeadList.Add(tableHead);
                    }
                    TableHead customHead = new TableHead() { HeadName = "添加自定义", TextVisible = Visibility.Collapsed };
                    printPageInfoJson.TablePartModel.TableJC5HeadList.Add(customHead);
                    isOk = true;
                }
            }
            return isOk;
        }

        public bool WriteJsonIni()
        {
            bool isOk = false;
            try
            {
                // Either branch refreshes the stored object from App.PrintPageInfo before
                // serializing, so the file reflects the current settings.
                if (printPageInfoJson == null)
                {
                    printPageInfoJson = new PrintPageInfo();
                    printPageInfoJson.SetValue(App.PrintPageInfo);
                }
                else
                {
                    printPageInfoJson.SetValue(App.PrintPageInfo);
                }
                string JsonInfo = JsonConvert.SerializeObject(printPageInfoJson);
                // The false argument overwrites any existing file rather than appending to it.
                StreamWriter sw = new StreamWriter(App.StrOutputSetPath, false);
                sw.Write(JsonInfo);
                sw.Close();
                isOk = true;
            }
            catch (System.Exception)
            {
                // Any exception while copying, serializing or writing is swallowed and reported
                // only as false.
                isOk = false;
            }
            return isOk;
        }
    }
}
