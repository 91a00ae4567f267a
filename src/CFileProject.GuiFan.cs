/*
 * Fills two lists held by CFileProject: StrGuiFan, a flat list of 75 standard names that later
 * code reads by position, and Exps, nine CExp test types with IDs 0 to 8. Each test type carries
 * its own list of CExpGuiFan entries. InitGuiFan fills StrGuiFan first, because every entry takes
 * its StrName by index from it. Each entry starts from SetDefault and gets an ID equal to its
 * position in its test's list. It then has per-stage load and unload times and a row of ten
 * parameters written into its Biao, Fast, Cycles or Cycle blocks. Every test's list ends with a
 * custom entry built from its fast block's own defaults.
 */
using System.Collections.Generic;
using System.ComponentModel;

using System.Printing;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;


using Microsoft.Win32;

namespace TELVILIA
{
    public partial class CFileProject : INotifyPropertyChanged
    {
        /// <summary>
        /// Rebuilds the whole catalogue in one pass: the name list first, then test types 0 to 8 in
        /// order, each finished by Exps.Add. Both lists are cleared at the start, so the result
        /// does not depend on what they held before, and any entries already in Exps, including
        /// changed settings, are dropped. The only shared state touched is StrGuiFan and Exps. The
        /// Exp, GuiFan and BiaozhunID locals are reset as each test and each entry begins.
        /// </summary>
        public void InitGuiFan()
        {
            // Clearing first puts the first name back at index 0. Without it, a second call would
            // append another 75 names after the old ones; indexed reads would still hit the first
            // copy, but the list would grow on every call.
            StrGuiFan.Clear();
            //桩静载试验规范清单，用于控制页面显示的内容
            StrGuiFan.Add("GB50007-2011");//0
            StrGuiFan.Add("DBJ/T15-60-2019慢速法");//1
            // Indices 1 and 2 share a standard number but are used differently below. Index 1
            // names entries configured through M_GuiFanBiao in the compression, uplift and lateral
            // tests. Index 2 names entries configured only through M_GuiFanFast in the compression
            // and uplift tests.
            StrGuiFan.Add("DBJ/T15-60-2019快速收敛");//2
            StrGuiFan.Add("JGJ79-2012");//3
            StrGuiFan.Add("GB50021-2001");//4
            StrGuiFan.Add("DG/TJ08-40-2010");//5
            // Indices 6 and 7 head the self-balanced test's list as IDs 0 and 1. Their time tables
            // are identical. The two parameter rows differ only in iPWSJ (30 against 60), iNMESJ
            // and iMESJ (60 against 90) and iXZSJ (60 against 90).
            StrGuiFan.Add("JT/T738-2009粗粒土");//6
            StrGuiFan.Add("JT/T738-2009细粒土");//7

            
            // The empty string holds index 8 so that the names after it keep the indices noted
            // beside them. Dropping it would move JGJ/T403-2017 to 8 and JGJ106-2014 to 9, and
            // StrGuiFan[9] and StrGuiFan[10] below would then return the wrong names.
            StrGuiFan.Add("");
            StrGuiFan.Add("JGJ/T403-2017");//9
            StrGuiFan.Add("JGJ106-2014");//10
            // A second empty slot at index 11 keeps SJG09-2020收敛 at 12, and everything after it in
            // place, in the same way as index 8.
            StrGuiFan.Add("");
            StrGuiFan.Add("SJG09-2020收敛");//12
            StrGuiFan.Add("DB13(J)148-2012收敛");//13
            StrGuiFan.Add("JGJ340-2015");//14
            // Index 15, spelled without a space, names the compression test's DLT5024-2005 entry.
            // Index 68 further down is spelled with a space and names the uplift and lateral
            // entries. They are distinct strings, so any comparison of StrName values sees them as
            // different standards.
            StrGuiFan.Add("DLT5024-2005");//15
            StrGuiFan.Add("TB10106-2023");//16
            // The numbers in the names at 17 and 18 are the fPWBZ values their
            // composite-foundation entries pass, 0.25f and 0.1f. The two entries share a load
            // table and the rest of the parameter row, but not the unload table.
            StrGuiFan.Add("DLT5024-2005(0.25)");//17
            StrGuiFan.Add("DLT5024-2005(0.10)");//18
            StrGuiFan.Add("DBJ/T45-031-2016快速");//19
            // Indices 20 to 22 name the first three entries of both plate tests. Their rows pass
            // 150 as iNMESJ and iMESJ, where the plain-named entries for the same standards in
            // those tests pass 120. For example, SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60,
            // 180, 60) against (0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60), with the same time
            // tables.
            StrGuiFan.Add("GB50007-2011(150判稳)");//20
            StrGuiFan.Add("JGJ79-2012(150判稳)");//21
            StrGuiFan.Add("JGJ340-2015(150判稳)");//22

            // Indices 23 and 24 are read only by the anchor test, which lists them as IDs 1 and 2,
            // right after its GB50007-2011 entry.
            StrGuiFan.Add("DBJ15-60-2008(岩石)");//23
            StrGuiFan.Add("DBJ15-60-2008(土层)");//24
            // Index 25 names the TB10018-2018 entries of the composite and both plate tests. These
            // are the only fixed entries in those three tests that configure both M_GuiFanBiao and
            // M_GuiFanFast.
            StrGuiFan.Add("TB10018-2018");//25
            StrGuiFan.Add("GB50025-2004");//26
            StrGuiFan.Add("JTS237-2017");//27
            StrGuiFan.Add("GB50330-2013验收");//28
            // Index 29's entry in the anchor test is configured only through M_GuiFanFast, with
            // single-digit stage times.
            StrGuiFan.Add("GB50086-2015单循环验收");//29
            StrGuiFan.Add("CECS22:2005验收");//30
            StrGuiFan.Add("JGJ/T401-2017验收单循环");//31
            StrGuiFan.Add("TB10218-2019");//32
            StrGuiFan.Add("JGS237-2017");//33
            StrGuiFan.Add("JTS255-2002快速");//34
            // Index 35 is the plain DBJ/T15-60-2019 name, shared by the composite, both plate and
            // rock-foundation tests. Indices 36 and 37 are its soil and rock variants, which are
            // used only in the anchor test as adjacent entries.
            StrGuiFan.Add("DBJ/T15-60-2019");//35
            StrGuiFan.Add("DBJ/T15-60-2019土层");//36
            StrGuiFan.Add("DBJ/T15-60-2019岩石");//37
            // Indices 38 and 39 differ only by the slash. Index 38 names the compression test's
            // entry and index 39 the composite test's. The two entries use the same time tables,
            // but their rows differ in iXZSJ (60 against 30) and iWHSJ (150 against 120).
            StrGuiFan.Add("GBT50783-2012");//38
            StrGuiFan.Add("GB/T50783-2012");//39
            StrGuiFan.Add("DB13(J)148-2012快速");//40
            StrGuiFan.Add("DGJ32/TJ142-2020岩石");//41
            StrGuiFan.Add("DGJ32/TJ142-2020土层");//42
            // Indices 43 and 44 name a sand and a clay variant of one standard. Both appear in the
            // compression, uplift and lateral tests, and in all three they are adjacent entries.
            StrGuiFan.Add("JTG/T3512-2020(桩端砂类土)");//43
            StrGuiFan.Add("JTG/T3512-2020(桩端黏质土)");//44
            StrGuiFan.Add("DLT5368-2015直剪(5)");//45
            StrGuiFan.Add("DLT5368-2015直剪(10)");//46
            StrGuiFan.Add("DLT5368-2015直剪(15)");//47
            StrGuiFan.Add("DLT5368-2015剪切(5)");//48
            StrGuiFan.Add("DLT5368-2015剪切(10)");//49
            StrGuiFan.Add("DLT5368-2015剪切(15)");//50
            StrGuiFan.Add("DLT5368-2015蠕变");//51
            StrGuiFan.Add("DLT5368-2015岩体荷载");//52
            StrGuiFan.Add("SJG09-2020慢速");//53
            StrGuiFan.Add("TB10018-2018慢速");//54
            StrGuiFan.Add("DB32/T3916-2020快速");//55
            StrGuiFan.Add("JTS 240-2020慢速");//56
            StrGuiFan.Add("JTS 240-2020快速(60)");//57
            StrGuiFan.Add("JTS 240-2020快速(30)");//58
            StrGuiFan.Add("JTS 240-2020(碎石)");//59
            StrGuiFan.Add("JTS 240-2020(黏土)");//60
            StrGuiFan.Add("DB32/T3916-2020");//61
            StrGuiFan.Add("DB32/T3916-2020慢速");//62
            // Indices 63 and 64 name the settled and unsettled variants used in the composite and
            // both plate tests. In all three tests the settled one is a Biao entry. The unsettled
            // one is fast-only in the composite and deep-plate tests but a Biao entry in the
            // shallow-plate test.
            StrGuiFan.Add("JTG3223-2021(沉降稳定)");//63
            StrGuiFan.Add("JTG3223-2021(沉降非稳定)");//64
            StrGuiFan.Add("GBT50123-2019(沉降非稳定)");//65
            StrGuiFan.Add("GB50025-2018");//66
            // Index 67 appears in the compression, uplift and lateral tests, index 68 in the
            // uplift and lateral tests, and indices 69 and 70 only in the lateral test.
            StrGuiFan.Add("DLT 5493-2014");//67 
            StrGuiFan.Add("DLT 5024-2005");//68
            StrGuiFan.Add("JTG/T3512-2020");//69
            StrGuiFan.Add("JTS 240-2020");//70
            StrGuiFan.Add("GB50123-2019");//71
            StrGuiFan.Add("DB21/T1450-2015");//72
            // Index 73 names a fast-only compression entry whose fast tables and row repeat the
            // DB32/T3916-2020 entry's fast block: 5 at every stage, and the row 0.1f, 2, 10, 40,
            // 60, 30, 120, 20, 40, 60.
            StrGuiFan.Add("DB32/T3916-2020快速-末级等时");//73
            // Index 74 is the last slot, so the list holds 75 strings. StrGuiFan[74] is read by
            // the compression, uplift and lateral tests.
            StrGuiFan.Add("DLT 5024-2020");//74


            // Exp is a reusable local. Each test type is assembled in it, added to Exps, and then
            // replaced with a new CExp before the next test starts, so changes made while building
            // one test do not reach the one already added.
            CExp Exp = new CExp();
            CExpGuiFan GuiFan = new CExpGuiFan();

            // Per-test counter for entry IDs. The first entry of each test takes it at 0 without
            // incrementing, and every later entry increments it before assigning, so IDs run 0, 1,
            // 2 in the order the entries are added and equal their index in m_GuiFan. It is reset
            // to 0 at the start of each test type. Moving a block changes its ID and the IDs of
            // the blocks it passes.
            int BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 预定义检测规范
            // Emptied before the first Add. After the nine adds below, Exps holds exactly the nine
            // test types, and each one's position equals the ID assigned to it.
            Exps.Clear();
            //抗压试验规范清单
            Exp.ID = 0;
            // bFast is false for all nine test types built here, whether or not their entries
            // configure M_GuiFanFast.
            Exp.bFast = false;
            Exp.StrName = "单桩竖向抗压静载试验";
            // iCurGuiFan starts at 0, the position and ID of the first entry added below. The same
            // 0 is written for all nine tests, and each of them adds an entry with ID 0 first, so
            // the value always points at an existing entry.
            Exp.iCurGuiFan = 0;
            // This first test gives its CExp a new list directly. The eight later tests instead
            // clear the list of a newly created CExp, which depends on the CExp constructor
            // leaving m_GuiFan non-null.
            Exp.m_GuiFan = new List<CExpGuiFan>();

            #region 规范项：JGJ106-2014
            // A fresh CExpGuiFan per block means no flag or table from the previous entry carries
            // over, so every entry starts from the same state.
            GuiFan = new CExpGuiFan();
            // SetDefault runs before any field is written, so the explicit assignments after it
            // take effect. Any field a block leaves alone keeps whatever value it had after
            // SetDefault. Examples are StrFullName in a few blocks, isHasBiao in several fast
            // entries and isHasFast in several Biao entries.
            GuiFan.SetDefault();
            // The first entry of a test takes BiaozhunID as it stands, 0, with no increment. The
            // later blocks increment first, which is what makes IDs start at 0 rather than 1.
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[10] is JGJ106-2014. Reading it by index ties this entry to the order of
            // the name list above.
            GuiFan.StrName = StrGuiFan[10];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            // The first argument selects the table: 1 is the load table and 0 the unload table.
            // The twenty values after it are one per stage, stage 1 to stage 20. Here stage 1 gets
            // 5, stage 2 gets 10, stages 3 to 5 get 15, and stages 6 to 20 get 30.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Unload table for the same block: stages 1 and 2 get 15, and stages 3 to 20 get 30.
            // It is filled independently of the load table, so stage 1 is 15 here against 5 for
            // loading.
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The first argument pairs the row with a block: 0 follows M_GuiFanBiao, 1 follows
            // M_GuiFanFast, 2 follows M_GuiFanCycles and 3 follows M_GuiFanCycle. The ten values
            // after it go to fPWBZ, iPWCS, iPWSJ, iNMSSJ, iNMESJ, iMSSJ, iMESJ, iXZSJ, iMJSJ and
            // iWHSJ in that order. Here that is 0.1, 2, 60, 30, 120, 30, 120, 60, 180 and 60.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            //次级的快速菜单
            GuiFan.isHasFast = true;
            // bconvergence is written only on M_GuiFanFast blocks and only to true. Fast blocks
            // that skip it keep their value from SetDefault, as the JTS237-2017 and JTS 240-2020
            // fast entries below do.
            GuiFan.M_GuiFanFast.bconvergence = true;
            // The fast load table differs from the Biao one only from stage 6 on. It goes 5, 10,
            // 15, 15, 15 and then stays at 15 to the end, instead of rising to 30.
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // The fast unload table is 5, 10, 15 for stages 1 to 3 and 30 afterwards, against the
            // Biao unload table's 15, 15, 30.
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Fast row, mode 1. Compared with the Biao row, iPWCS falls from 2 to 1, iPWSJ and
            // iXZSJ from 60 to 15, iNMESJ and iMESJ from 120 to 60, and iMJSJ from 180 to 60.
            // iNMSSJ, iMSSJ and iWHSJ are unchanged.
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            // Add places this entry at position 0, matching its ID. The order of the blocks is
            // therefore also their ID order.
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            // From the second entry on, BiaozhunID is incremented before use, so GB50007-2011 gets
            // ID 1 here.
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[0] names entries in most tests below, each with its own tables. In the
            // anchor test, for instance, the same name gets a flat load of 5 and fPWBZ 0.01f. A
            // name alone does not identify a configuration; the test and the entry ID do.
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // isHasFast is set false explicitly, so the fast flag is off here whatever SetDefault
            // chose.
            GuiFan.isHasFast = false;
            // Load is 5 for stages 1 to 3, 15 for stages 4 to 6 and 30 from stage 7. The unload
            // table and parameter row are the same as JGJ106-2014's Biao block.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion


            #region 规范项：DG/TJ08-40-2010
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[5] gives DG/TJ08-40-2010, ID 2. Its load table equals JGJ106-2014's, but
            // it unloads 5, 10, 15 before 30 and passes 30 instead of 60 as iXZSJ.
            GuiFan.StrName = StrGuiFan[5];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：SJG09-2020收敛
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // SJG09-2020收敛 (index 12), ID 3, is fast-only. isHasBiao is set false and no Biao
            // table is written, so M_GuiFanBiao keeps its values from SetDefault.
            GuiFan.StrName = StrGuiFan[12];
            GuiFan.StrFullName = "SJG09-2015";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            // Every fast load stage here is 10. The row below uses iPWCS 2 and iPWSJ 10, as do the
            // DB32/T3916-2020 fast rows, whereas JGJ106-2014's fast row uses 1 and 15.
            GuiFan.M_GuiFanFast.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // In the row (1, 0.1f, 2, 10, 40, 60, 40, 60, 15, 120, 60), iNMSSJ and iMSSJ are 40
            // and iMJSJ is 120, against 30, 30 and 60 in JGJ106-2014's fast row.
            GuiFan.SetExpPara(1, 0.1f, 2, 10, 40, 60, 40, 60, 15, 120, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB13(J)148-2012收敛
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB13(J)148-2012收敛 (index 13), ID 4, is also fast-only. Its tables and row repeat
            // JGJ106-2014's fast block except for iMJSJ, which is 120 instead of 60.
            GuiFan.StrName = StrGuiFan[13];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 120, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JGJ340-2015 (index 14), ID 5. It has the same load table and row as JGJ106-2014's
            // Biao block. Its unload table is 15, 15, 30 and then 60 from stage 4.
            GuiFan.StrName = StrGuiFan[14];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DLT5024-2005
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT5024-2005 (index 15), ID 6. Its tables and row match JGJ106-2014's Biao block
            // value for value, as do those of the DLT 5024-2020 (ID 7) and TB10106-2023 (ID 8)
            // entries that follow. Each entry gets its own calls, so editing one of these lines
            // changes only that entry.
            GuiFan.StrName = StrGuiFan[15];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5024-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[74] reads the last slot of the name list; this entry is ID 7.
            GuiFan.StrName = StrGuiFan[74];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：TB10106-2023
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[16];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS237-2017 (index 27), ID 9. Its Biao load goes 5, 10, 15 and then 30 from stage 4,
            // and the unload table is the same. The row uses iPWCS 1, and 90 as iNMESJ and iMESJ.
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            // The fast flag is turned on only after the Biao row here. The fast tables copy the
            // Biao ones exactly, and bconvergence is not set.
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // In the fast row, iXZSJ is 15 and every other time slot, from iPWSJ through iWHSJ, is
            // 60.
            GuiFan.SetExpPara(1, 0.1f, 1, 60, 60, 60, 60, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DBJ/T15-60-2019快速收敛
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DBJ/T15-60-2019快速收敛 (index 2), ID 10. isHasBiao is not assigned in this block, so it
            // keeps its value from SetDefault, and only the fast block is filled. Load and unload
            // are both 5, 10, 15 and then 15 to stage 20.
            GuiFan.StrName = StrGuiFan[2];
            GuiFan.StrFullName = "DBJ/T15-60-2019";
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DBJ/T15-60-2019慢速法
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DBJ/T15-60-2019慢速法 (index 1), ID 11, configures only the Biao block; isHasFast is
            // left as SetDefault set it. Load runs 5, 5, 10, 15, 15, 15 and then 30. The row
            // passes 35 and 125 where JGJ106-2014 passes 30 and 120, in the iNMSSJ/iMSSJ and
            // iNMESJ/iMESJ slots.
            GuiFan.StrName = StrGuiFan[1];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：TB10218-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // TB10218-2019 (index 32), ID 12. The Biao block repeats JGJ106-2014's. The fast block
            // sets bconvergence, uses load and unload 5, 10, 15 and then 15, and has the same row
            // as the DBJ/T15 fast entry above.
            GuiFan.StrName = StrGuiFan[32];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion        

            #region 规范项：GBT50783-2012
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // GBT50783-2012 (index 38), ID 13. Load is 10, 10, 10, 15, 15 and then 30, and unload
            // is 30 at every stage. Its row passes 150 as iNMESJ, iMESJ and iWHSJ.
            GuiFan.StrName = StrGuiFan[38];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 150);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020(桩端砂类土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTG/T3512-2020 sand variant (index 43), ID 14. It is identical to JGJ106-2014's Biao
            // block.
            GuiFan.StrName = StrGuiFan[43];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020(桩端黏质土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // Clay variant (index 44), ID 15. Its only change from the sand entry is unload stages
            // 3 and 4, which are 15 each instead of 30.
            GuiFan.StrName = StrGuiFan[44];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion


            #region  规范项：SJG09-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // SJG09-2020慢速 (index 53), ID 16. Load and unload match JGJ106-2014's Biao tables. The
            // row drops iPWCS to 1 and passes 90 as iNMESJ and iMESJ.
            GuiFan.StrName = StrGuiFan[53];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：DB32/T3916-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB32/T3916-2020 (index 61), ID 17. Its Biao load and unload tables are the same: 5,
            // 5, 5, 15, 15, 15 and then 30.
            GuiFan.StrName = StrGuiFan[61];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            // The fast block sets every load and unload stage to 5. Its row gives iNMSSJ/iNMESJ
            // 40/60 but iMSSJ/iMESJ 30/120, whereas most rows in this method pass equal values to
            // the two pairs.
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(1, 0.1f, 2, 10, 40, 60, 30, 120, 20, 40, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：JTS 240-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS 240-2020慢速 (index 56), ID 18. Load is 5, 5, 5, 15 and then 30 from stage 5, and
            // unload is 15, 15, 30. The row is the same as SJG09-2020慢速's.
            GuiFan.StrName = StrGuiFan[56];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS 240-2020快速(60)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS 240-2020快速(60) (index 57), ID 19, is fast-only without bconvergence. Its fast
            // load table is the slow entry's load table, and unload is 5 at every stage. The 60 in
            // its name matches the 60 passed as iPWSJ and in most other time slots of its row.
            GuiFan.StrName = StrGuiFan[57];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(1, 0.1f, 1, 60, 60, 60, 60, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS 240-2020快速(30)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS 240-2020快速(30) (index 58), ID 20. It has the same load table as the (60) entry,
            // but unloads 15, 15 and then 30. Its row has iPWCS 2, and 30 in every slot where the
            // (60) entry passes 60; iXZSJ stays at 15.
            GuiFan.StrName = StrGuiFan[58];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(1, 0.1f, 2, 30, 30, 30, 30, 30, 15, 30, 30);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DLT 5493-2014
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT 5493-2014 (index 67), ID 21. It again carries JGJ106-2014's Biao tables and row.
            GuiFan.StrName = StrGuiFan[67];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion



            #region 规范项：JGJ79-2012
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JGJ79-2012 (index 3), ID 22. No StrFullName is assigned, so it keeps its value from
            // SetDefault. Load is 5, 5, 5, 15, 15, 15 and then 30.
            GuiFan.StrName = StrGuiFan[3];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB21/T1450-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB21/T1450-2015 (index 72), ID 23. It has no StrFullName assignment; otherwise it
            // repeats the JGJ106-2014 entry's Biao and fast blocks, bconvergence included.
            GuiFan.StrName = StrGuiFan[72];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB32/T3916-2020快速-末级等时
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB32/T3916-2020快速-末级等时 (index 73), ID 24, is fast-only with bconvergence on.
            GuiFan.StrName = StrGuiFan[73];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(1, 0.1f, 2, 10, 40, 60, 30, 120, 20, 40, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry closes each test's list. Here it gets ID 25, the last of 26
            // entries, and its name is a literal rather than a StrGuiFan index.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            // Only the fast flag is on for the custom entry. The same is true in all nine tests,
            // including the lateral test, whose other entries use cycle blocks.
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            // Re-applies the fast block's own load times, with ExpTimeLoad[0] in the stage-1 slot
            // through ExpTimeLoad[19] in the stage-20 slot. Whatever SetExpTime does with a table,
            // it does here with the values that SetDefault left. Changing SetDefault therefore
            // changes the custom defaults in all nine tests.
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            // The same for unload, using ExpTimeUnLoad[0] to [19] with selector 0. Passing
            // ExpTimeLoad with 1 and ExpTimeUnLoad with 0 is what shows which table each selector
            // value fills.
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            // Feeds the fast block's current fPWBZ, iPWCS, iPWSJ, iNMSSJ, iNMESJ, iMSSJ, iMESJ,
            // iXZSJ, iMJSJ and iWHSJ back into SetExpPara with mode 1. This is the argument order
            // that every other SetExpPara call here follows after its mode.
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            // Added last, so in the compression test the custom entry sits at position 25.
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The compression test is stored with all 26 entries. Exp is reassigned to a new CExp
            // before the uplift test is built.
            Exps.Add(Exp);









            //抗拔
            Exp = new CExp();

            // The uplift test gets ID 1 and will sit at position 1 of Exps.
            Exp.ID = 1;
            Exp.bFast = false;
            Exp.StrName = "单桩竖向抗拔静载试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            // Resets the entry counter, so the uplift test's entries are numbered from 0 again,
            // independent of the 26 compression entries.
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            // StrFullName here is the standard number itself, whereas the compression test's
            // GB50007-2011 entry carries a descriptive title.
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // GB50007-2011 is ID 0 in this test (it was ID 1 in the compression test). Its tables
            // and row repeat the compression entry of the same name.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ106-2014
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JGJ106-2014 is ID 1 here and, unlike its compression counterpart, has no fast block:
            // only the Biao tables and row are written.
            GuiFan.StrName = StrGuiFan[10];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS237-2017, ID 2, has only the Biao block in this test, with the same Biao values
            // as its compression entry.
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ/T15-60-2019慢速法
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DBJ/T15-60-2019慢速法, ID 3, copies the compression test's entry of the same index.
            GuiFan.StrName = StrGuiFan[1];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DBJ/T15-60-2019快速收敛
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[2];
            GuiFan.StrFullName = "DBJ/T15-60-2019";
            // ID 4. Unlike the compression version of this entry, this block sets isHasBiao false
            // explicitly.
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：TB10218-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // TB10218-2019, ID 5, keeps both blocks exactly as in the compression test.
            GuiFan.StrName = StrGuiFan[32];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5024-2005
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[68], spelled with a space, ID 6. The tables match JGJ106-2014's Biao
            // block, but the row passes 30 as iPWSJ and 90 as iWHSJ, where the compression
            // DLT5024-2005 entry passes 60 and 60.
            GuiFan.StrName = StrGuiFan[68];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 30, 30, 120, 30, 120, 60, 180, 90);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5024-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT 5024-2020, ID 7, takes the same tables and row as the entry above, so within
            // this test the two differ only in name.
            GuiFan.StrName = StrGuiFan[74];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 30, 30, 120, 30, 120, 60, 180, 90);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：SJG09-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // SJG09-2020慢速, ID 8, is configured as in the compression test.
            GuiFan.StrName = StrGuiFan[53];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTS 240-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS 240-2020慢速, ID 9, is configured as in the compression test.
            GuiFan.StrName = StrGuiFan[56];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020(桩端砂类土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The sand variant is ID 10 and the clay variant ID 11; both copy their compression
            // entries.
            GuiFan.StrName = StrGuiFan[43];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020(桩端黏质土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[44];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DLT 5493-2014
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT 5493-2014, ID 12, repeats JGJ106-2014's Biao values.
            GuiFan.StrName = StrGuiFan[67];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DB32/T3916-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // StrGuiFan[62] is the 慢速 variant of DB32/T3916-2020, ID 13. Its Biao tables and row
            // equal the compression test's DB32/T3916-2020 entry, but no fast block is written.
            GuiFan.StrName = StrGuiFan[62];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 14, the last of 15 in the uplift test, built the same way as
            // in the compression test.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The uplift test goes to position 1.
            Exps.Add(Exp);





            //锚杆抗拔
            Exp = new CExp();

            // The anchor test has ID 2. All eleven of its fixed entries pass 0 as iNMSSJ and
            // iMSSJ, and most of its stage times are 10 or less.
            Exp.ID = 2;
            Exp.bFast = false;
            Exp.StrName = "锚杆抗拔试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // GB50007-2011 in the anchor test, ID 0. Load is 5 and unload is 10 at every stage.
            // The row passes fPWBZ 0.01f and iPWCS 4, the only iPWCS of 4 in this method.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.01f, 4, 5, 0, 20, 0, 20, 20, 20, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ15-60-2008(岩石)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[23];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // DBJ15-60-2008 rock variant (index 23), ID 1. Load and unload are 5 at every stage,
            // and fPWBZ is 0.05f.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(0, 0.05f, 1, 30, 0, 30, 0, 30, 15, 15, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ15-60-2008(土层)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[24];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // Soil variant, ID 2. Load is 5, 10, 15 and then 30, unload is 5 throughout, and fPWBZ
            // is 0.5f, ten times the rock variant's value.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(0, 0.5f, 1, 60, 0, 60, 0, 60, 15, 15, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：GB50330-2013验收
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[28];
            GuiFan.StrFullName = "GB50330-2013";
            // GB50330-2013验收 (index 28), ID 3, is fast-only, with neither bconvergence nor an
            // isHasBiao assignment. Every load and unload stage is 5, fPWBZ is 1f, and every time
            // slot of the row is 10 apart from the two zeros.
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(1, 1f, 1, 10, 0, 10, 0, 10, 10, 10, 10);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：GB50086-2015单循环验收
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[29];
            GuiFan.StrFullName = "GB 50086-2015";
            GuiFan.isHasFast = true;
            // GB50086-2015 (index 29), ID 4. Load and unload are 1 for stage 1 and 2 afterwards.
            // The row ends with 5, 1, 1, 1 as iMESJ, iXZSJ, iMJSJ and iWHSJ.
            GuiFan.M_GuiFanFast.SetExpTime(1, 1, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.M_GuiFanFast.SetExpTime(0, 1, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(1, 1f, 1, 10, 0, 10, 0, 5, 1, 1, 1);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：CECS22:2005验收
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[30];
            GuiFan.StrFullName = "CECS 22:2005";
            GuiFan.isHasFast = true;
            // CECS22:2005 (index 30), ID 5. Load is 1, 2, 2, then 5 for stages 4 to 8 and 15 from
            // stage 9; unload is 5 throughout. Its row passes iNMESJ 5 but iMESJ 10.
            GuiFan.M_GuiFanFast.SetExpTime(1, 1, 2, 2, 5, 5, 5, 5, 5, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(1, 1f, 1, 10, 0, 5, 0, 10, 10, 10, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ/T401-2017验收单循环
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[31];
            GuiFan.StrFullName = "JGJ/T401-2017";
            // JGJ/T401-2017 (index 31), ID 6. Of the four entries here whose names contain 验收, it
            // is the only one configured through M_GuiFanBiao. It has 5 at every stage and fPWBZ
            // 1f.
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(0, 1f, 1, 10, 0, 10, 0, 10, 5, 5, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ/T15-60-2019土层
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[36];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // DBJ/T15-60-2019土层 (index 36), ID 7. Load is 10 everywhere, and unload is 5 and then
            // 10. The rock variant that follows, ID 8, has the same tables and row apart from
            // fPWBZ, which is 0.05f instead of 0.1f.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.1f, 1, 40, 0, 40, 0, 40, 15, 15, 30);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ/T15-60-2019岩石
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[37];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.05f, 1, 40, 0, 40, 0, 40, 15, 15, 30);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DGJ32/TJ142-2020岩石
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[41];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // DGJ32/TJ142-2020 rock (index 41), ID 9. It has 5 at every stage in both directions,
            // fPWBZ 0.05f and iWHSJ 30.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(0, 0.05f, 1, 30, 0, 30, 0, 30, 15, 15, 30);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DGJ32/TJ142-2020土层
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[42];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            // Soil variant (index 42), ID 10. Load is 5, 10, 15 and then 30, and unload is 5
            // throughout. The row has iPWSJ 40 and iWHSJ 60.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.SetExpPara(0, 0.05f, 1, 40, 0, 40, 0, 40, 15, 15, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 11 and closes the anchor test's 12 entries.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The anchor test is stored at position 2.
            Exps.Add(Exp);





            //自平衡
            Exp = new CExp();

            // The self-balanced test has ID 3 and seven entries; it and the rock-foundation test
            // have the shortest lists here.
            Exp.ID = 3;
            Exp.bFast = false;
            Exp.StrName = "自平衡静载试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：JT/T738-2009粗粒土
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[6];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            GuiFan.isHasBiao = true;
            // Coarse-grained variant (index 6), ID 0. Unload repeats load: 5, 10, 15, 15, 15 and
            // then 30.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 30, 30, 60, 30, 60, 60, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JT/T738-2009细粒土
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[7];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            GuiFan.isHasBiao = true;
            // Fine-grained variant (index 7), ID 1, with the same tables as ID 0.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 90, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ/T403-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[9];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            GuiFan.isHasBiao = true;
            // JGJ/T403-2017 (index 9), ID 2, carries JGJ106-2014's Biao tables and row.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DBJ/T45-031-2016快速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[19];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            // DBJ/T45-031-2016快速 (index 19), ID 3, is the only fixed entry in this test with a
            // fast block. bconvergence is on. Load is 5, 10, 15 and then 15, unload is 5, 10, 15
            // and then 30, and iWHSJ is 30.
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 120, 30);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTS 240-2020(碎石)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[59];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            GuiFan.isHasBiao = true;
            // JTS 240-2020 gravel variant (index 59), ID 4. Load and unload are both 5, 5, 5, 15,
            // 15, 15 and then 30. The row has iPWCS 1, iPWSJ 30, and 60 as iNMESJ and iMESJ.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 30, 30, 60, 30, 60, 60, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion


            #region 规范项：JTS 240-2020(黏土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[60];
            GuiFan.StrFullName = "广东省地基基础检测规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            // Clay variant (index 60), ID 5, with the same tables as the gravel one. The row
            // raises iPWSJ from 30 to 60, iNMESJ and iMESJ from 60 to 90, and iWHSJ from 60 to 90.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 120, 90);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 6, the seventh entry of this test.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion
            // The self-balanced test is stored at position 3.
            Exps.Add(Exp);




            //复合地基
            Exp = new CExp();

            // The composite-foundation test has ID 4 and sixteen entries.
            Exp.ID = 4;
            Exp.bFast = false;
            Exp.StrName = "复合地基载荷试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：JGJ79-2012
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[3];
            GuiFan.StrFullName = "建筑地基处理技术规范";
            GuiFan.isHasBiao = true;
            // JGJ79-2012 here, ID 0. Every load and unload stage is 30. The row has iPWCS 1, 0 as
            // iNMSSJ and iMSSJ, 60 as iPWSJ, iNMESJ and iMESJ, and iXZSJ 30.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 30, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ340-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[14];
            GuiFan.StrFullName = "建筑地基处理技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // JGJ340-2015, ID 1. Load is 30 throughout, and unload is 30, 30 and then 120 from
            // stage 3.
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DLT5024-2005(0.25)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[17];
            GuiFan.StrFullName = "建筑地基处理技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 10, 10, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // DLT5024-2005(0.25), ID 2. Load is 5, 5, 10, 10, 15, 15 and then 30 from stage 7, and
            // unload is 5, 5, 10, 10 and then 30.
            GuiFan.SetExpPara(0, 0.25f, 1, 60, 30, 90, 30, 90, 30, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DLT5024-2005(0.10)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[18];
            GuiFan.StrFullName = "建筑地基处理技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The (0.10) variant, ID 3, unloads 5, 10, 15 and then 30.
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 30, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：DBJ/T15-60-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[35];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.isHasFast = false;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // DBJ/T15-60-2019 (index 35), ID 4. Load is 5, 5, 10, 15, 15, 15 and then 30. The
            // row's 5 and 65 in the iNMSSJ/iMSSJ and iNMESJ/iMESJ slots appear only in entries
            // with this name.
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：DB13(J)148-2012快速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB13(J)148-2012快速 (index 40), ID 5, is fast-only with bconvergence. Load is 5, 5, 5
            // and then 15, and unload is 5, 10, 15 and then 30.
            GuiFan.StrName = StrGuiFan[40];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：TB10106-2023
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // TB10106-2023 (index 16), ID 6. Load is as in JGJ106-2014, and unload is 30
            // throughout. isHasFast is cleared after the Biao row rather than before it.
            GuiFan.StrName = StrGuiFan[16];
            GuiFan.StrFullName = "建筑地基处理技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 30, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：GB50025-2018
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // GB50025-2018 (index 66), ID 7. It has 30 at every stage in both directions, iPWCS 2,
            // and 0 as iNMSSJ and iMSSJ.
            GuiFan.StrName = StrGuiFan[66];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG3223-2021(沉降稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[63];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            // Settled variant (index 63), ID 8. Load is 1, 2, 2, 5, 5, 10, 10, 15, 15, 15 and then
            // 30, and unload is 10 throughout. The row's 50 and 170 appear only with this name.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG3223-2021(沉降非稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[64];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            // Unsettled variant (index 64), ID 9, is fast-only in this test. Load is 15 and unload
            // 10 at every stage, and the row has iPWCS 2 and iWHSJ 120.
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(1, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 120);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：TB10018-2018
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[25];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            // TB10018-2018 (index 25), ID 10. The Biao block loads 5, 5, 10, 10, 15, 15 and then
            // 30, and unloads 15 throughout. The fast block, with bconvergence, uses 15 in both
            // directions and a row with 120 as iPWSJ, iNMESJ, iMESJ and iWHSJ.
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 120, 0, 120, 0, 120, 60, 180, 120);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS237-2017, ID 11. It has 30 at every stage, with no StrFullName assignment and no
            // fast block in this test.
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DB32/T3916-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DB32/T3916-2020, ID 12. Load is 10, 10, 10, 15, 15 and then 30, and unload is 10,
            // 20, 30 and then 60 from stage 4.
            GuiFan.StrName = StrGuiFan[61];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：GB/T50783-2012
            GuiFan = new CExpGuiFan();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.SetDefault();
            // GB/T50783-2012 (index 39), ID 13. Its tables are the same as the compression test's
            // GBT50783-2012 entry.
            GuiFan.StrName = StrGuiFan[39];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 30, 180, 120);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：DB21/T1450-2015
            GuiFan = new CExpGuiFan();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.SetDefault();
            // DB21/T1450-2015, ID 14, is a Biao-only entry here with 30 at every stage, whereas
            // its compression-test entry also has a fast block.
            GuiFan.StrName = StrGuiFan[72];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 30, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 15, the last of sixteen.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The composite test is stored at position 4.
            Exps.Add(Exp);


            //浅层平板
            Exp = new CExp();

            // The shallow-plate test has ID 5 and seventeen entries.
            Exp.ID = 5;
            Exp.bFast = false;
            Exp.StrName = "浅层平板载荷试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();

            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            // GB50007-2011(150判稳) (index 20), ID 0. Load is 10, 10, 10, 15, 15 and then 30, and
            // unload is 10, 20, 30 and then 60. Indices 21 and 22 below use the same tables and
            // row.
            GuiFan.StrName = StrGuiFan[20];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ79-2012(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[21];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[22];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            // isHasFast is cleared after the row for JGJ340-2015(150判稳). The two entries before it
            // leave the flag as SetDefault set it.
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：TB10018-2018
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[25];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // TB10018-2018, ID 3. It has the same tables as in the composite test, but both rows
            // pass 120 as iMJSJ where the composite entry passes 180, and bconvergence is not set.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 120, 60);
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 120, 0, 120, 0, 120, 60, 120, 120);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50025-2004
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[26];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // GB50025-2004 (index 26), ID 4. Load and unload are both 15 for stages 1 to 4 and 30
            // from stage 5.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50021-2001
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[4];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // GB50021-2001 (index 4), ID 5. Its tables are those of TB10018-2018's Biao block, and
            // the row uses iPWCS 1 with iPWSJ 120.
            GuiFan.SetExpPara(0, 0.1f, 1, 120, 30, 150, 30, 150, 60, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            // JTS237-2017, ID 6. Load is 10, 10, 10, 15, 15 and then 30, and unload is 30 at every
            // stage.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：GB50123-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[71];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // GB50123-2019 (index 71), ID 7. It uses TB10018-2018's Biao tables, with iMJSJ 180
            // and iWHSJ 120.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 120);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // Plain GB50007-2011, ID 8, shares its tables with the (150判稳) entry at ID 0.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：JGJ79-2012
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[3];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // JGJ79-2012 (ID 9) and JGJ340-2015 (ID 10) repeat the plain GB50007-2011 entry's
            // tables and row in this test.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[14];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion


            #region 规范项：DBJ/T15-60-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[35];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // DBJ/T15-60-2019, ID 11, is configured the same as in the composite test.
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB32/T3916-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[61];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            // DB32/T3916-2020, ID 12. It has the same tables and row as in the composite test,
            // with isHasFast cleared explicitly.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTG3223-2021(沉降稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[63];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            // Settled variant, ID 13, is configured as in the composite test, with isHasFast
            // cleared.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTG3223-2021(沉降非稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[64];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            // In this test the unsettled variant, ID 14, is a Biao entry. The tables (load 15,
            // unload 10) and row that the composite test writes to M_GuiFanFast with mode 1 go to
            // M_GuiFanBiao with mode 0 here.
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 120);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50025-2018
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[66];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // GB50025-2018, ID 15, is configured as in the composite test.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 16, the last of seventeen.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The shallow-plate test is stored at position 5.
            Exps.Add(Exp);





            //深层平板
            Exp = new CExp();

            // The deep-plate test has ID 6. Its first fifteen entries follow the shallow-plate
            // list in the same order, mostly with the same values. The differences are at
            // TB10018-2018, GB50025-2004 and the unsettled variant. Entry 15 names GBT50123-2019
            // instead of GB50025-2018.
            Exp.ID = 6;
            Exp.bFast = false;
            Exp.StrName = "深层平板载荷试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[20];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JGJ79-2012(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[21];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015(150判稳)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[22];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：TB10018-2018
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[25];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 120, 60);
            GuiFan.isHasFast = true;
            // Unlike the shallow-plate entry, this TB10018-2018 fast block sets bconvergence.
            GuiFan.M_GuiFanFast.bconvergence = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(1, 0.1f, 1, 120, 0, 120, 0, 120, 60, 120, 120);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50025-2004
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[26];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // GB50025-2004, ID 4. Unload is 15 at every stage here, whereas the shallow-plate
            // entry switches to 30 from stage 5.
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 120, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50021-2001
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[4];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 1, 120, 30, 150, 30, 150, 60, 120, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：GB50123-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[71];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 120);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region  规范项：JGJ79-2012
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[3];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[14];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);


            #endregion


            #region 规范项：DBJ/T15-60-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[35];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB32/T3916-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[61];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasFast = false;
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTG3223-2021(沉降稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[63];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：JTG3223-2021(沉降非稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[64];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            // The unsettled variant, ID 14, is fast-only here, and isHasBiao is not assigned.
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.M_GuiFanFast.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(1, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 120);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GBT50123-2019(沉降非稳定)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // GBT50123-2019(沉降非稳定) (index 65), ID 15, is read only by this test. Load is 5, 5, 10,
            // 10, 15, 15 and then 30, unload is 15 throughout, and the row ends 60, 180, 60.
            GuiFan.StrName = StrGuiFan[65];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 16, the last of seventeen.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The deep-plate test is stored at position 6.
            Exps.Add(Exp);

            //岩基载荷 
            Exp = new CExp();

            // The rock-foundation test has ID 7 and seven entries. Its fixed rows pass fPWBZ 0.01f
            // or 0.03f and iPWCS 2 or 3.
            Exp.ID = 7;
            Exp.bFast = false;
            Exp.StrName = "岩基载荷试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            // GB50007-2011 here, ID 0. It has 10 at every stage in both directions, and the row is
            // 0.01f, 3, 10, 0, 30, 0, 30, 30, 30, 60.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.01f, 3, 10, 0, 30, 0, 30, 30, 30, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JGJ340-2015
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[14];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // JGJ340-2015, ID 1. It has the same all-10 tables, with the row 0.03f, 2, 30, 0, 40,
            // 0, 40, 30, 30, 60.
            GuiFan.SetExpPara(0, 0.03f, 2, 30, 0, 40, 0, 40, 30, 30, 60);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DBJ/T15-60-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[35];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // DBJ/T15-60-2019, ID 2. It has all-10 tables. The row passes 10 as iNMSSJ and iMSSJ,
            // where the two entries before it pass 0, and iWHSJ is 40.
            GuiFan.SetExpPara(0, 0.03f, 3, 10, 10, 40, 10, 40, 30, 30, 40);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：GB50021-2001
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[4];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            // GB50021-2001, ID 3. Load and unload are both 1, 2, 2, 5 and then 10 from stage 5,
            // and iWHSJ is 10.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.01f, 3, 10, 10, 40, 10, 40, 30, 30, 10);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "GB50021-2001";
            GuiFan.isHasBiao = true;
            // JTS237-2017, ID 4. It uses the GB50021-2001 load table, but unload is 10 at every
            // stage. The row is the same as ID 3's.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(0, 0.01f, 3, 10, 10, 40, 10, 40, 30, 30, 10);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DB32/T3916-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[61];
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // DB32/T3916-2020, ID 5, has no StrFullName assignment. It uses all-10 tables and the
            // same row as this test's GB50007-2011 entry.
            GuiFan.SetExpPara(0, 0.01f, 3, 10, 0, 30, 0, 30, 30, 30, 60);

            Exp.m_GuiFan.Add(GuiFan);
            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry is ID 6, the seventh entry of this test.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The rock-foundation test is stored at position 7.
            Exps.Add(Exp);

            //单桩水平
            Exp = new CExp();

            // The lateral-load test has ID 8. It is the only test whose entries configure
            // M_GuiFanCycles and M_GuiFanCycle.
            Exp.ID = 8;
            Exp.bFast = false;
            Exp.StrName = "单桩水平静载试验";
            Exp.iCurGuiFan = 0;
            Exp.m_GuiFan.Clear();
            BiaozhunID = 0; //规范ID号，把位于它之后的规范顺次在新位置编号。
            #region 规范项：GB50007-2011
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[0];
            GuiFan.StrFullName = "GB50007-2011";
            GuiFan.isHasBiao = true;
            // GB50007-2011, ID 0, keeps the uplift test's Biao tables and row, and adds a cycles
            // block.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasCycles = true;
            // iCycleNum is 5 on every M_GuiFanCycles block written here and 1 on every
            // M_GuiFanCycle block.
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            // The cycles tables use 4 per load stage and 2 per unload stage for all twenty stages.
            // Every cycles block in this test uses these values.
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // Mode 2 writes the row for the cycles block. The fPWBZ slot gets -1 converted to
            // float, the next six int slots get -1, and only iXZSJ, iMJSJ and iWHSJ receive 2, 2
            // and 4.
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JGJ106-2014
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[10];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // JGJ106-2014, ID 1. Its Biao block matches JGJ106-2014's compression Biao block, and
            // it carries the same cycles block as GB50007-2011 above.
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DBJ/T15-60-2019慢速法
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[1];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // DBJ/T15-60-2019慢速法, ID 2, has no cycles block and repeats the compression entry of
            // the same name.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：TB10218-2019
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[32];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            // TB10218-2019, ID 3. Load and unload are both 5, 10, 15 and then 30 from stage 4,
            // which differs from its compression and uplift entries. It has no fast block in this
            // test, and its cycles block is as above.
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020(桩端砂类土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[43];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The two JTG/T3512-2020 soil variants, IDs 4 and 5, keep their compression-test
            // tables but pass 20 as iWHSJ instead of 60. Neither has a cycles block.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion



            #region 规范项：JTG/T3512-2020(桩端黏质土)
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[44];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 20);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion


            #region  规范项：SJG09-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[53];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // SJG09-2020慢速, ID 6, also passes 20 as iWHSJ; otherwise it matches the compression
            // test.
            GuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 20);

            Exp.m_GuiFan.Add(GuiFan);


            #endregion

            #region 规范项：DB32/T3916-2020慢速
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[62];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasBiao = true;
            GuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            GuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // DB32/T3916-2020慢速, ID 7, is configured as in the uplift test.
            GuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTS237-2017
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[27];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            // JTS237-2017, ID 8, makes no Biao assignments. Only the cycles block and a
            // single-cycle block are configured, and isHasBiao keeps its value from SetDefault.
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            GuiFan.isHasCycle = true;
            GuiFan.M_GuiFanCycle.iCycleNum = 1;
            // The single-cycle tables use 5 per load stage; unload is 5, 5 and then 10 from stage
            // 3.
            GuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // Mode 3 writes the row for M_GuiFanCycle: fPWBZ 0 and iPWCS 0, then 20 in the five
            // slots from iPWSJ to iMESJ, iXZSJ 10, iMJSJ 30 and iWHSJ 20. DLT 5024-2005 (ID 9),
            // DLT 5024-2020 (ID 10) and DLT 5493-2014 (ID 12) repeat this pair of blocks value for
            // value.
            GuiFan.SetExpPara(3, 0f, 0, 20, 20, 20, 20, 20, 10, 30, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5024-2005
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT 5024-2005, ID 9, has cycles and single-cycle blocks but no Biao block.
            GuiFan.StrName = StrGuiFan[68];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            GuiFan.isHasCycle = true;
            GuiFan.M_GuiFanCycle.iCycleNum = 1;
            GuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(3, 0f, 0, 20, 20, 20, 20, 20, 10, 30, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5024-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            GuiFan.StrName = StrGuiFan[74];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            GuiFan.isHasCycle = true;
            GuiFan.M_GuiFanCycle.iCycleNum = 1;
            GuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(3, 0f, 0, 20, 20, 20, 20, 20, 10, 30, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTG/T3512-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTG/T3512-2020 (index 69), ID 11, has only the cycles block.
            GuiFan.StrName = StrGuiFan[69];
            GuiFan.StrFullName = "建筑基桩检测技术规范";
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：DLT 5493-2014
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // DLT 5493-2014, ID 12.
            GuiFan.StrName = StrGuiFan[67];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasCycles = true;
            GuiFan.M_GuiFanCycles.iCycleNum = 5;
            GuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            GuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            GuiFan.SetExpPara(2, -1, -1, -1, -1, -1, -1, -1, 2, 2, 4);
            GuiFan.isHasCycle = true;
            GuiFan.M_GuiFanCycle.iCycleNum = 1;
            GuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(3, 0f, 0, 20, 20, 20, 20, 20, 10, 30, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：JTS 240-2020
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // JTS 240-2020 (index 70), ID 13, has only the single-cycle block, with iCycleNum 1.
            GuiFan.StrName = StrGuiFan[70];
            GuiFan.StrFullName = "建筑地基基础设计规范";
            GuiFan.isHasCycle = true;
            GuiFan.M_GuiFanCycle.iCycleNum = 1;
            GuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            GuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            GuiFan.SetExpPara(3, 0f, 0, 20, 20, 20, 20, 20, 10, 30, 20);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            #region 规范项：自定义
            GuiFan = new CExpGuiFan();
            GuiFan.SetDefault();
            BiaozhunID++;
            GuiFan.ID = BiaozhunID;
            // The custom entry, ID 14, is fast-based here too, even though no other entry of this
            // test configures M_GuiFanFast.
            GuiFan.StrName = "自定义";
            GuiFan.StrFullName = "自定义";
            GuiFan.isHasBiao = false;
            GuiFan.isHasFast = true;
            GuiFan.M_GuiFanFast.SetExpTime(1, GuiFan.M_GuiFanFast.ExpTimeLoad[0], GuiFan.M_GuiFanFast.ExpTimeLoad[1], GuiFan.M_GuiFanFast.ExpTimeLoad[2], GuiFan.M_GuiFanFast.ExpTimeLoad[3], GuiFan.M_GuiFanFast.ExpTimeLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeLoad[5], GuiFan.M_GuiFanFast.ExpTimeLoad[6], GuiFan.M_GuiFanFast.ExpTimeLoad[7], GuiFan.M_GuiFanFast.ExpTimeLoad[8], GuiFan.M_GuiFanFast.ExpTimeLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeLoad[10], GuiFan.M_GuiFanFast.ExpTimeLoad[11], GuiFan.M_GuiFanFast.ExpTimeLoad[12], GuiFan.M_GuiFanFast.ExpTimeLoad[13], GuiFan.M_GuiFanFast.ExpTimeLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeLoad[15], GuiFan.M_GuiFanFast.ExpTimeLoad[16], GuiFan.M_GuiFanFast.ExpTimeLoad[17], GuiFan.M_GuiFanFast.ExpTimeLoad[18], GuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            GuiFan.M_GuiFanFast.SetExpTime(0, GuiFan.M_GuiFanFast.ExpTimeUnLoad[0], GuiFan.M_GuiFanFast.ExpTimeUnLoad[1], GuiFan.M_GuiFanFast.ExpTimeUnLoad[2], GuiFan.M_GuiFanFast.ExpTimeUnLoad[3], GuiFan.M_GuiFanFast.ExpTimeUnLoad[4],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[5], GuiFan.M_GuiFanFast.ExpTimeUnLoad[6], GuiFan.M_GuiFanFast.ExpTimeUnLoad[7], GuiFan.M_GuiFanFast.ExpTimeUnLoad[8], GuiFan.M_GuiFanFast.ExpTimeUnLoad[9],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[10], GuiFan.M_GuiFanFast.ExpTimeUnLoad[11], GuiFan.M_GuiFanFast.ExpTimeUnLoad[12], GuiFan.M_GuiFanFast.ExpTimeUnLoad[13], GuiFan.M_GuiFanFast.ExpTimeUnLoad[14],
                GuiFan.M_GuiFanFast.ExpTimeUnLoad[15], GuiFan.M_GuiFanFast.ExpTimeUnLoad[16], GuiFan.M_GuiFanFast.ExpTimeUnLoad[17], GuiFan.M_GuiFanFast.ExpTimeUnLoad[18], GuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            GuiFan.SetExpPara(1, GuiFan.M_GuiFanFast.fPWBZ, GuiFan.M_GuiFanFast.iPWCS, GuiFan.M_GuiFanFast.iPWSJ, GuiFan.M_GuiFanFast.iNMSSJ, GuiFan.M_GuiFanFast.iNMESJ, GuiFan.M_GuiFanFast.iMSSJ,
                GuiFan.M_GuiFanFast.iMESJ, GuiFan.M_GuiFanFast.iXZSJ, GuiFan.M_GuiFanFast.iMJSJ, GuiFan.M_GuiFanFast.iWHSJ);

            Exp.m_GuiFan.Add(GuiFan);

            #endregion

            // The lateral test completes Exps at position 8. With nine test types in all, each
            // position in Exps equals that test's CExp ID.
            Exps.Add(Exp);
            #endregion
        }

    }
}
