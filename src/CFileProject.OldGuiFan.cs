/*
 * Builds the built-in catalogue of test types, each with its list of standard schedules, and
 * stores it in OldExps. InitOldGuiFan empties OldExps. For each of eleven test types it then
 * creates a CExp, fills its m_GuiFan list with CExpGuiFan entries and appends the CExp, so the
 * test types receive IDs 0 to 10 in the order they are added. Every entry follows the same order:
 * SetDefault first, then ID and names, then for each supported mode a flag, the SetExpTime calls
 * on that mode's table and one SetExpPara call whose first argument picks the mode. Each list ends
 * with a "自定义" entry that feeds its own default fast-mode values back through the same setters.
 * All values are literals written in the code.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
namespace TELVILIA
{
    public partial class CFileProject : INotifyPropertyChanged
    {
        #region 初始化旧规范
        /// <summary>
        /// Rebuilds the whole catalogue on every call instead of patching it. The only shared state
        /// it touches is OldExps, which it clears and then refills with eleven CExp objects.
        /// Callers that kept a reference to an earlier CExp still hold that object, but it is no
        /// longer in OldExps after this runs.
        /// </summary>
        public void InitOldGuiFan()
        {
            // expTmp is the test type being assembled. After each OldExps.Add it is pointed at a
            // new CExp, so every test type starts from a fresh object and never from the previous
            // type's settings.
            CExp expTmp = new CExp();
            // expGuiFan holds the standard entry being assembled. Every block below gives it a
            // fresh instance and calls SetDefault before setting anything, so no entry starts from
            // the values of the entry before it.
            CExpGuiFan expGuiFan = new CExpGuiFan();
            // Clearing first keeps the catalogue at exactly eleven test types no matter how often
            // this method runs. Without it, a second call would append a second copy of every
            // type, giving 22 items.
            OldExps.Clear();
            //单桩竖向抗压静载试验
            expTmp.ID = 0;
            // bFast is set to false for every one of the eleven test types in this method. Whether
            // an entry offers the table mode, the fast mode or the cycle modes is recorded per
            // entry through isHasBiao, isHasFast, isHasCycles and isHasCycle instead.
            expTmp.bFast = false;
            expTmp.StrName = "单桩竖向抗压静载试验";
            // Zero picks the first entry added to m_GuiFan below, which is also the entry whose ID
            // is 0. Every test type here uses the same starting choice.
            expTmp.iCurGuiFan = 0;
            // This first block gives the CExp a brand-new list. The later blocks call Clear on the
            // list a new CExp already has. In both cases the list is empty before the first Add,
            // and the later blocks depend on the CExp constructor having created that list.
            expTmp.m_GuiFan = new List<CExpGuiFan>();

            expGuiFan = new CExpGuiFan();
            // SetDefault runs before any other setter, so the explicit assignments that follow
            // take precedence over whatever it sets. The "自定义" entry at the end of each list
            // depends on this call alone for its values.
            expGuiFan.SetDefault();
            // For this test type, IDs 0 to 28 match the entries' positions in m_GuiFan. The
            // closing custom entry is the exception: it is given ID 31 although it sits at
            // position 29.
            expGuiFan.ID = 0;
            expGuiFan.StrName = "JGJ106-2014";
            expGuiFan.isHasBiao = true;
            // Each SetExpTime call passes a selector and then exactly twenty values. The custom
            // entries send ExpTimeLoad back with selector 1 and ExpTimeUnLoad with selector 0,
            // which ties selector 1 to the load table and selector 0 to the unload table. Here the
            // load values run 5, 10, 15, 15, 15 and then 30 for the remaining fifteen slots.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table with selector 0 starts 15, 15 and then holds 30 for the remaining
            // eighteen values.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The first SetExpPara argument picks the mode: 0 goes with the M_GuiFanBiao tables, 1
            // with M_GuiFanFast, 2 with M_GuiFanCycles and 3 with M_GuiFanCycle. The custom
            // entries pass fPWBZ, iPWCS, iPWSJ, iNMSSJ, iNMESJ, iMSSJ, iMESJ, iXZSJ, iMJSJ, iWHSJ
            // in that order. By that order, 0.1 sits in the fPWBZ position, 2 in iPWCS, 60 in
            // iPWSJ, 30/120 in the two NMS/NME slots, 30/120 in MS/ME, 60 in iXZSJ, 180 in iMJSJ
            // and 60 in iWHSJ.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            // This entry offers both modes, so it fills both the M_GuiFanBiao and the M_GuiFanFast
            // tables. Entries that set isHasFast to false skip the fast tables completely.
            expGuiFan.isHasFast = true;
            // The fast load table keeps 15 from the fourth slot on (5, 10, 15, 15, …). The
            // table-mode load above switches to 30 at the sixth slot.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The fast parameters differ from the table-mode set above in several positions: iPWCS
            // is 1 instead of 2, iPWSJ is 15 instead of 60, the pairs are 30/60 instead of 30/120,
            // and iXZSJ is 15 instead of 60. Only fPWBZ (0.1) and iWHSJ (60) are the same.
            expGuiFan.SetExpPara(1, 0.1f, 1, 15, 30, 60, 30, 60, 15, 60, 60);
            // The entry is added only after all of its setters have run. The list therefore
            // receives fully configured entries in ID order.
            expTmp.m_GuiFan.Add(expGuiFan);

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            // The GB50007-2011 load table begins 5, 5, 5, 15, 15, 15 and then holds 30. This is
            // three short slots before the 15s, where JGJ106-2014 above uses 5, 10, 15. The unload
            // table and the parameters match the table mode of ID 0.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            // Setting isHasFast to false after filling the table mode leaves M_GuiFanFast exactly
            // as SetDefault made it. No fast SetExpTime or SetExpPara call follows for this entry.
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "DBJ15-60-2008快速";
            // This is a fast-only entry: isHasBiao is false and no M_GuiFanBiao table is written.
            // This pattern repeats for every entry whose name ends in 快速 or 收敛 with isHasBiao
            // false.
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Compared with the fast set of ID 0, iPWCS is 2 instead of 1, iPWSJ is 60 instead of
            // 15, and iMJSJ is 120 instead of 60. The schedule tables are the same as ID 0's fast
            // tables.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 120, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "DGJ32-2012收敛";
            expGuiFan.isHasBiao = true;
            expGuiFan.isHasFast = false;
            // Every load and unload slot is 5 for this entry, so each stage gets the same value
            // regardless of its position.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // Unlike most entries, where the fifth and seventh values match and the sixth and
            // eighth match, this set has distinct pairs: 40/60 and then 100/120.
            expGuiFan.SetExpPara(0, 0.1f, 2, 10, 40, 60, 100, 120, 20, 40, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "DB42/242-2014";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "DG/TJ08-40-2010";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "SJG09-2020收敛";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // All twenty fast load values are 10 here. The fast unload table still ramps 5, 10, 15
            // before settling at 30.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 120, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "DB13(J)148-2012收敛";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 120, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "JGJ340-2015";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table ramps 15, 15, 30 and then stays at 60. That doubles the later
            // unload values of the JGJ106-2014 and GB50007-2011 entries, while the load table and
            // parameters are the same as JGJ106-2014's.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "DL/T5024-2005";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "TB10106-2010";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "DBJ15-60-2008慢速";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "JTS237-2017";
            // StrFullName is assigned only in some entries. Entries that skip it keep whatever
            // value SetDefault leaves.
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This call passes six values after the selector instead of ten. It therefore binds to
            // a different SetExpPara signature, and how these six map onto the parameter fields is
            // decided inside SetExpPara.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The fast parameters here use iPWCS 1, iPWSJ 60, pairs of 30/90, iXZSJ 15, iMJSJ 60
            // and iWHSJ 60. The fast load and unload tables above are identical to the table-mode
            // ones.
            expGuiFan.SetExpPara(1, 0.1f, 1, 60, 30, 90, 30, 90, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "JTJ255-2002";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Here too the short six-value form is used for the table mode. The fast set below
            // uses the full ten-value form, matching the JTS237-2017 entry just above.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 1, 60, 30, 90, 30, 90, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 14;
            expGuiFan.StrName = "DBJ/T15-60-2019快速收敛";
            expGuiFan.StrFullName = "DBJ/T15-60-2019";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // Both fast tables ramp 5, 10, 15 and then hold 15 for the remaining seventeen slots,
            // so load and unload are the same here.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // The pairs are 30/60 and iMJSJ is 60. It is otherwise the same as the DBJ15-60-2008快速
            // set at ID 2, which uses 120 in the iMJSJ position.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 15;
            expGuiFan.StrName = "DBJ/T15-60-2019慢速法";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set uses 35/125 in both pairs instead of the 30/120 most table-mode entries in
            // this list carry. The other positions keep the common 0.1, 2, 60, 60, 180, 60.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 16;
            expGuiFan.StrName = "TB10218-2019";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This is the short six-value form again, this time on an entry that also has a full
            // ten-value fast set below. The two modes therefore go through different SetExpPara
            // signatures.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The fast set keeps 30/120 pairs and iPWSJ 60 but drops iXZSJ to 15 and iMJSJ to 60,
            // compared with the table-mode values this list usually uses.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 120, 30, 120, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 17;
            expGuiFan.StrName = "GBT50783-2012";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            // Load starts at 10, 10, 10, then 15, 15, then 30. The unload line below is 30 in
            // every slot.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set raises the NME and ME slots to 150 (pairs 30/150). The rest matches the
            // 0.1, 2, 60, …, 60, 180, 60 pattern.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 18;
            expGuiFan.StrName = "JGJ3512-2020(桩端砂类土)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 19;
            expGuiFan.StrName = "JGJ3512-2020(桩端黏质土)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This differs from the sand-soil entry just above only in the third and fourth unload
            // values (15, 15 instead of 30, 30). The load table and parameters are the same.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 20;
            expGuiFan.StrName = "SJG09-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set uses iPWCS 1 with 30/90 pairs. Most table-mode entries in this list use
            // iPWCS 2 with 30/120.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 21;
            expGuiFan.StrName = "DB32/T3916-2020(快速法)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This is the only SetExpTime call in this list with selector 2 on M_GuiFanFast. It
            // fills a third table after the selector 1 call and before the selector 0 call. What
            // selector 2 means for SetExpTime is decided inside that method, not by the SetExpPara
            // pairing of 2 with M_GuiFanCycles.
            expGuiFan.M_GuiFanFast.SetExpTime(2, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // The pairs here differ from each other (40/60 and 30/120), and iXZSJ/iMJSJ are 20/40.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 40, 60, 30, 120, 20, 40, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 22;
            expGuiFan.StrName = "JTS 240-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 23;
            expGuiFan.StrName = "JTS 240-2020快速(60)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // Zeros sit in the iNMSSJ and iMSSJ positions, leaving 60 in iPWSJ, iNMESJ and iMESJ.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 0, 60, 0, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 24;
            expGuiFan.StrName = "JTS 240-2020快速(30)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This is the "(30)" companion of the entry above. Its tables are identical, and its
            // parameters replace every 60 with 30 (iPWSJ, iNMESJ, iMESJ, iMJSJ, iWHSJ) while
            // keeping 0.1, 2, the zeros and the 15.
            expGuiFan.SetExpPara(1, 0.1f, 2, 30, 0, 30, 0, 30, 15, 30, 30);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 25;
            expGuiFan.StrName = "DB32/T3916-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table here repeats the load table exactly: 5, 10, 15, 15, 15 and then 30.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 26;
            expGuiFan.StrName = "DLT 5493-2014";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            // No isHasFast assignment precedes this Add, so the flag keeps whatever SetDefault
            // gave it.
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 27;
            expGuiFan.StrName = "JGJ79-2012";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 28;
            expGuiFan.StrName = "DB32/T3916-2020(快速法5min)";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // Both fast tables are 5 in all twenty slots.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This set keeps iPWCS 2 and 60 in the PWSJ/NME/ME positions, zeros in the NMS/MS
            // positions, and 20/40 in the XZSJ/MJSJ positions.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 0, 60, 0, 60, 20, 40, 60);
            expTmp.m_GuiFan.Add(expGuiFan);

            // The "自定义" entry is added last so that it is the final item of the list. It is given
            // ID 31 while sitting at position 29.
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 31;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The twenty current ExpTimeLoad values are read and written back through
            // SetExpTime(1, …). Whatever SetDefault left there therefore passes through the same
            // setter the preset entries use. ExpTimeLoad must hold at least twenty items by this
            // point, or the indexing fails.
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            // This does the same for ExpTimeUnLoad with selector 0, which needs at least twenty
            // unload values after SetDefault.
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            // The fast parameters are read from M_GuiFanFast and passed straight back with
            // selector 1. This call is what shows the positional order used in the comments on the
            // preset SetExpPara calls.
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);

            // The compression test type becomes the first item of OldExps, with the 30 entries
            // added above.
            OldExps.Add(expTmp);

            //单桩竖向抗拔静载试验
            expTmp = new CExp();
            // Test type 1 starts here. Its list is emptied with Clear instead of being replaced,
            // which works only if CExp already provides a list.
            expTmp.ID = 1;
            expTmp.bFast = false;
            expTmp.StrName = "单桩竖向抗拔静载试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            // GB50007-2011 comes first here, so with iCurGuiFan at 0 it is this test type's
            // starting choice. In the compression list JGJ106-2014 held that place.
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50007-2011";
            // StrFullName repeats StrName for this entry.
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "JGJ106-2014";
            expGuiFan.isHasBiao = true;
            // The JGJ106-2014 entry in this list is table-mode only. Its tables and parameters
            // equal the compression list's table mode, but the fast tables are not filled here.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "DBJ15-60-2008慢速";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "JTS237-2017";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // JTS237-2017 here uses the full ten-value form (0.1, 1, 60, 30, 120, 30, 120, 60,
            // 180, 60). The compression list's entry of the same name used the short six-value
            // form plus a fast mode.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "JTJ255-2002";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // JTJ255-2002 uses 30/90 pairs here, while the JTS237-2017 entry just above uses
            // 30/120. Their tables are identical.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "DBJ/T15-60-2019快速收敛";
            expGuiFan.StrFullName = "DBJ/T15-60-2019";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // These fast tables and the parameters below are the same as the DBJ/T15-60-2019快速收敛
            // entry in the compression list.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "DBJ/T15-60-2019慢速法";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Unlike the compression list's entry of the same name, the unload table here ramps
            // 15, 15, 30 instead of 5, 10, 15. The parameters with 35/125 pairs are the same.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "TB10218-2019";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The fast set here uses iPWSJ 15 with 30/60 pairs. The same-named compression entry
            // used 60 with 30/120.
            expGuiFan.SetExpPara(1, 0.1f, 2, 15, 30, 60, 30, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "JGS237-2017";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set puts 90 in the iPWSJ, NME, ME and iWHSJ positions, with iPWCS 1 and iMJSJ
            // 180.
            expGuiFan.SetExpPara(0, 0.1f, 1, 90, 30, 90, 30, 90, 60, 180, 90);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "SJG09-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "JTS 240-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            // The load ramp is 5, 5, 5, 15, 15, 15 and then 30 here. The same-named compression
            // entry uses 5, 10, 15, 15, 15.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // iWHSJ is 90 here, while the same-named compression entry's set ends in 60.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 90);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "JTG/T3512-2020(桩端砂类土)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            // isHasFast is not assigned for this entry or the three that follow, so each keeps
            // SetDefault's value.
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "JTG/T3512-2020(桩端黏质土)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The clay-soil variant differs from the sand-soil one above only in the third and
            // fourth unload values (15, 15 instead of 30, 30).
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "DLT 5493-2014";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 14;
            expGuiFan.StrName = "DB32/T3916-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table copies the load table: 5, 5, 5, 15, 15, 15 and then 30.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            // Unlike the other custom entries, this one does not assign isHasBiao, so that flag
            // keeps the value SetDefault gives it.
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The uplift test type becomes the second item of OldExps.
            OldExps.Add(expTmp);

            //锚杆抗拔试验
            expTmp = new CExp();
            // Test type 2 has eleven preset entries plus the custom one, and every ID equals the
            // entry's list position.
            expTmp.ID = 2;
            expTmp.bFast = false;
            expTmp.StrName = "锚杆抗拔试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // Load slots are all 5 and unload slots all 10, so unloading steps here are twice as
            // long as loading steps.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This set uses 0.01 in the fPWBZ position and 4 in the iPWCS position. That is a
            // tenth of the 0.1 and twice the 2 that most pile entries carry, with 5 in iPWSJ and
            // zeros in the NMS/MS slots.
            expGuiFan.SetExpPara(0, 0.01f, 4, 5, 0, 20, 0, 20, 60, 60, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "DB15-60-2008(岩石)";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This set uses 0.05 with iPWCS 1 and 30 in iPWSJ, NME and ME, and 15/15/60 in the
            // last three positions.
            expGuiFan.SetExpPara(0, 0.05f, 1, 30, 0, 30, 0, 30, 15, 15, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "DB15-60-2008(土层)";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // 0.5 sits in the fPWBZ position here, five times the common 0.1, with 35/95 pairs.
            expGuiFan.SetExpPara(0, 0.5f, 1, 60, 35, 95, 35, 95, 15, 15, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "GB50330-2013验收";
            expGuiFan.StrFullName = "GB50330-2013";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This fast-only set uses 1 in the fPWBZ position and 10 in every remaining time slot
            // except the zeros at NMS/MS.
            expGuiFan.SetExpPara(1, 1f, 1, 10, 0, 10, 0, 10, 10, 10, 10);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "GB50086-2015单循环验收";
            expGuiFan.StrFullName = "GB 50086-2015";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The fast load and unload tables start at 1 and then hold 2 for the remaining
            // nineteen slots.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 1, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 1, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // Apart from iPWSJ 10, every time slot here is 1 or 0, so this entry has the shortest
            // parameter values in the file.
            expGuiFan.SetExpPara(1, 1f, 1, 10, 0, 1, 0, 1, 1, 1, 1);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "CECS22:2005验收";
            expGuiFan.StrFullName = "CECS 22:2005";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The load ramp 1, 2, 2, 5, 5, 5, 5, 5 then 15 gives eight short slots before the
            // steady value.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 1, 2, 2, 5, 5, 5, 5, 5, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.SetExpPara(1, 1f, 1, 10, 0, 60, 0, 60, 10, 10, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "JGJ/T401-2017验收单循环";
            expGuiFan.StrFullName = "JGJ/T401-2017";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This is table-only with 1 in the fPWBZ position and 5 in the NME/ME/XZSJ/MJSJ
            // positions, while iWHSJ stays at 60.
            expGuiFan.SetExpPara(0, 1f, 1, 10, 0, 5, 0, 5, 5, 5, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "DBJ/T15-60-2019土层";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The pairs are 10/40 and the last three positions are 15, 15, 30.
            expGuiFan.SetExpPara(0, 0.1f, 1, 30, 10, 40, 10, 40, 15, 15, 30);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "DBJ/T15-60-2019岩石";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The rock entry differs from the soil entry above only in 0.05 instead of 0.1 in the
            // fPWBZ position. The tables are identical.
            expGuiFan.SetExpPara(0, 0.05f, 1, 30, 10, 40, 10, 40, 15, 15, 30);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "DGJ32/TJ142-2020岩石";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This matches the DB15-60-2008(岩石) set except for iWHSJ, which is 30 here instead of
            // 60. The tables are identical too.
            expGuiFan.SetExpPara(0, 0.05f, 1, 30, 0, 30, 0, 30, 15, 15, 30);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "DGJ32/TJ142-2020土层";
            expGuiFan.StrFullName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // This soil set uses 0.05 with 40 in iPWSJ and 60 in the NME/ME positions. The load
            // table ramps 5, 10, 15 and then holds 30.
            expGuiFan.SetExpPara(0, 0.05f, 1, 40, 0, 60, 0, 60, 15, 15, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // The custom ID 11 equals its list position, because the presets above use 0 to 10
            // without gaps.
            expGuiFan.ID = 11;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);

            // The anchor test type becomes the third item of OldExps.
            OldExps.Add(expTmp);


            //自平衡静载试验
            expTmp = new CExp();
            expTmp.ID = 3;
            expTmp.bFast = false;
            // The self-balancing test type lists nine presets plus the custom entry.
            expTmp.StrName = "自平衡静载试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "JT/T738-2009粗粒土";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The table mode here has iPWCS 1 with 30/60 pairs and iMJSJ 120. The fast set below
            // raises iPWCS to 2 and drops iXZSJ to 15.
            expGuiFan.SetExpPara(0, 0.1f, 1, 30, 30, 60, 30, 60, 60, 120, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Load and unload tables are identical in this entry, for both the table and the fast
            // modes.
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 30, 30, 60, 30, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "JT/T738-2009细粒土";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The fine-soil set differs from the coarse-soil one above only in 60 instead of 30 in
            // iPWSJ and 90 instead of 60 in the NME/ME positions.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 120, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 90, 30, 90, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "下位移判稳";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This is another short six-value table-mode call paired with a full ten-value fast
            // set below.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 120, 30, 120, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "JGJ/T403-2017";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "APEX";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The load ramp 2, 3, 15, 20, 20 then 60 is the only one in this list that reaches 60.
            // The unload table follows the same opening and then holds 20.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 2, 3, 15, 20, 20, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 2, 3, 15, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 20);
            // The fast set has iXZSJ 20 and iMJSJ 60, with the usual 30/120 pairs.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 120, 30, 120, 20, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "江西-自平衡";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The table mode copies the JGJ/T403-2017 entry's parameters, while the fast set below
            // repeats the 下位移判稳 fast set.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 120, 30, 120, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "DBJ/T45-031-2016快速";
            expGuiFan.StrFullName = "广东省地基基础检侧规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // iWHSJ is 30 here, half of the 60 the other fast sets in this list end with.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 120, 30);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "JTS 240-2020(碎石)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The JTS 240-2020 gravel set uses 30/60 pairs with iXZSJ 60 and iMJSJ 120.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 60, 30, 60, 60, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "JTS 240-2020(粉黏)";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The silt/clay variant raises iPWSJ and iWHSJ to 90 and the pairs to 30/90. Its load
            // table also switches to 30 one slot earlier than the gravel variant's.
            expGuiFan.SetExpPara(0, 0.1f, 1, 90, 30, 90, 30, 90, 60, 120, 90);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // The custom ID 9 equals its list position.
            expGuiFan.ID = 9;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The self-balancing test type becomes the fourth item of OldExps.
            OldExps.Add(expTmp);


            //复合地基载荷试验
            expTmp = new CExp();
            expTmp.ID = 4;
            expTmp.bFast = false;
            expTmp.StrName = "复合地基载荷试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "JGJ79-2002";
            expGuiFan.isHasBiao = true;
            // All load and unload slots are 30, so every stage uses the same value in both
            // directions.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Zeros fill the NMS/MS positions, leaving 60 in iPWSJ, NME and ME, 30 in iXZSJ and
            // 180 in iMJSJ.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "JGJ79-2012";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "DBJ15-60-2008";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "JGJ340-2015";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Unloading ramps 30, 30 and then 120, the largest steady unload value in this list.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120, 120);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 0, 60, 0, 60, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "DL/T5024-2020(0.25)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This is the only 0.25 in the fPWBZ position in the file. The entry below is
            // identical except that it carries 0.1 there, which makes the name suffixes (0.25) and
            // (0.10) match that value.
            expGuiFan.SetExpPara(0, 0.25f, 1, 60, 30, 90, 30, 90, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "DL/T5024-2020(0.10)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "TB10106-2010";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table starts 30, 30 and then holds 60, while the load table follows the
            // 5, 10, 15 ramp.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 30, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "DBJ/T15-60-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The pairs 5/65 give this set the smallest non-zero NMS/MS values in this list.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "GBT50783-2012";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // 150 is placed in iPWSJ, NME, ME and iWHSJ here.
            expGuiFan.SetExpPara(0, 0.1f, 1, 150, 30, 150, 30, 150, 30, 180, 150);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "GB/T50783-2012";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This differs from the GBT50783-2012 entry above only in 120 instead of 150 in the
            // iPWSJ and iWHSJ positions.
            expGuiFan.SetExpPara(0, 0.1f, 1, 120, 30, 150, 30, 150, 30, 180, 120);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "DB13(J)148-2012快速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The fast load starts 5, 5, 5 and then holds 15, while the fast unload ramps 5, 10,
            // 15 and then holds 15.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 60, 30, 60, 15, 60, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "DB32/T3916-2020";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload ramps 10, 20, 30 and then holds 60.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "GB50025-2018";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The NMS/MS positions are zero, and 120 sits in the NME/ME positions.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 120, 0, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // No ID is assigned to this entry or to the next two, so they keep what SetDefault or
            // the constructor leaves in ID. They sit at list positions 13 to 15.
            expGuiFan.StrName = "JTG3223-2021(沉降稳定)";
            expGuiFan.StrFullName = "GB50021-2001";
            expGuiFan.isHasBiao = true;
            // The load ramp 1, 2, 2, 5, 5, 10, 10 and then 15 has the finest opening steps in this
            // list.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The pairs are 50/170, the largest NME/ME values in this list.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "JTG3223-2021(沉降非稳定)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            // This entry sets isHasFast but never assigns isHasBiao. Only the fast tables are
            // filled.
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // 120 fills the NMS, NME, MS, ME and iWHSJ positions here, so the pairs are 120/120.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "TB10018-2018";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // In this fast set iPWSJ is also 120 and iPWCS is 1. The table mode above uses iPWSJ
            // 60 and iPWCS 2.
            expGuiFan.SetExpPara(1, 0.1f, 1, 120, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // The JTS237-2017 entry here is table-only, with every load and unload slot at 30.
            expGuiFan.ID = 16;
            expGuiFan.StrName = "JTS237-2017";
            expGuiFan.StrFullName = "GB50021-2001";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The custom entry is appended after the unnumbered entries and ID 16, so it is the
            // last item of this list.
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The composite foundation test type becomes the fifth item of OldExps.
            OldExps.Add(expTmp);



            //浅层平板载荷试验
            expTmp = new CExp();
            // The shallow plate test type lists eighteen numbered presets, one without an ID and
            // the custom entry.
            expTmp.ID = 5;
            expTmp.bFast = false;
            expTmp.StrName = "浅层平板载荷试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The table mode here has 30/120 pairs with 30 in iXZSJ and 120 in iMJSJ.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "DBJ15-60-2008";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The DBJ15-60-2008 set uses 30/90 pairs. The GB50007-2011 set above uses 30/120.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 90, 30, 90, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "JGJ79-2012";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "JGJ340-2015";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload ramps 10, 20, 30 and then holds 60, while the load table matches
            // GB50007-2011's.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "GB50007-2011(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // Each "(150判稳)" entry equals its base entry except that the NME and ME positions
            // carry 150 instead of 120. Here 1024's 30/120 pairs become 30/150.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "JGJ79-2012(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This is the same 150 change applied to the JGJ79-2012 set.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "JGJ340-2015(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            // This is the same 150 change applied to the JGJ340-2015 set, keeping its 60/180 in
            // the XZSJ/MJSJ positions.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "TB10018-2018快速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // This fast-only set uses 120 for the pairs and iWHSJ, with both tables at 15 in every
            // slot.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "GB50025-2004";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            // The load and unload tables are identical here: 15, 15, 15, 15 and then 30.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "DBJ/T15-60-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // iWHSJ is 65 here, matching the NME/ME value of the 5/65 pairs.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 65);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "GB50021-2001";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "TB10018-2018慢速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The unload table holds 15 in all twenty slots, while the load ramps 5, 5, 10, 10,
            // 15, 15 and then 30.
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "DB32/T3916-2020";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "JTG3223-2021(沉降相对稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The same 1, 2, 2, 5 load opening and 50/170 pairs appear as in the composite list's
            // JTG3223-2021 stable entry.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 14;
            expGuiFan.StrName = "JTG3223-2021(沉降非稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The same 120 pairs appear as in the composite list's non-stable entry. The unload
            // table here is 10 throughout.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 15;
            expGuiFan.StrName = "GBT50123-2019(沉降非稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // This is a fast-only set whose tables and parameters match the TB10018-2018慢速 table
            // mode above.
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 16;
            expGuiFan.StrName = "GB50025-2018";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The NMS/MS positions are zero and the NME/ME positions are 90.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 90, 0, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 17;
            expGuiFan.StrName = "TB10018-2003快速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            // This entry fills M_GuiFanBiao while isHasBiao stays false. Whether those tables are
            // used depends on the code that reads the flag.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // In this fast set iPWSJ is 120 as well as the pairs and iWHSJ.
            expGuiFan.SetExpPara(1, 0.1f, 2, 120, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // No ID is assigned and isHasFast is not set here. This entry sits at position 18,
            // just before the custom entry.
            expGuiFan.StrName = "GB50123-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // The set matches the TB10018-2018慢速 table mode except for 120 in the iWHSJ position.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // The custom entry is given ID 18 while it sits at position 19, after the unnumbered
            // entry above.
            expGuiFan.ID = 18;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The shallow plate test type becomes the sixth item of OldExps.
            OldExps.Add(expTmp);


            //深层平板载荷试验
            expTmp = new CExp();
            // The deep plate list below repeats the shallow plate list entry for entry: same
            // names, IDs, tables and parameters. It builds its own objects, so editing one list
            // does not change the other.
            expTmp.ID = 6;
            expTmp.bFast = false;
            expTmp.StrName = "深层平板载荷试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "DBJ15-60-2008";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 90, 30, 90, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "JGJ79-2012";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "JGJ340-2015";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "GB50007-2011(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This is the "(150判稳)" variant of the deep plate GB50007-2011 entry, again with 150
            // in the NME/ME positions.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "JGJ79-2012(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 30, 120, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "JGJ340-2015(150判稳)";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "TB10018-2018快速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "GB50025-2004";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "DBJ/T15-60-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 10, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // As in the shallow list, iWHSJ is 65, matching the 5/65 pairs.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 5, 65, 5, 65, 30, 120, 65);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "GB50021-2001";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "TB10018-2018慢速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            expGuiFan.StrName = "DB32/T3916-2020";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 20, 30, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60, 60);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "JTG3223-2021(沉降相对稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 10, 10, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 50, 170, 50, 170, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 14;
            expGuiFan.StrName = "JTG3223-2021(沉降非稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 15;
            expGuiFan.StrName = "GBT50123-2019(沉降非稳定法)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(1, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 16;
            expGuiFan.StrName = "GB50025-2018";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 0, 90, 0, 90, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 17;
            expGuiFan.StrName = "TB10018-2003快速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            // As in the shallow list, M_GuiFanBiao is filled while isHasBiao is false.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 120, 120, 120, 120, 60, 180, 60);
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.SetExpPara(1, 0.1f, 2, 120, 120, 120, 120, 120, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "GB50123-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // This entry repeats the shallow list's GB50123-2019 set with iWHSJ 120.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 180, 120);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 18;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The deep plate test type becomes the seventh item of OldExps.
            OldExps.Add(expTmp);

            //原位试验-土层
            expTmp = new CExp();
            // The soil in-situ test type has one preset plus the custom entry.
            expTmp.ID = 7;
            expTmp.bFast = false;
            expTmp.StrName = "原位试验-土层";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50021-2001";
            expGuiFan.StrFullName = "GB50021-2001";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 10, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The iMJSJ position is 0 here. Every other table-mode entry in the soil and pile
            // lists puts a positive value there.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 150, 30, 150, 60, 0, 60);
            expTmp.m_GuiFan.Add(expGuiFan);

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            // The custom entry's ID 1 equals its position, right after the single preset.
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The soil in-situ test type becomes the eighth item of OldExps.
            OldExps.Add(expTmp);

            //原位试验-岩基
            expTmp = new CExp();
            expTmp.ID = 8;
            expTmp.bFast = false;
            expTmp.StrName = "原位试验-岩基";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50021-2001";
            expGuiFan.StrFullName = "GB50021-2001";
            expGuiFan.isHasBiao = true;
            // The load ramp 1, 2, 2, 5 and then 10 keeps 10 for the remaining sixteen slots. The
            // unload table holds 30 throughout.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set pairs 0.01 and iPWCS 3 with 10 in iPWSJ, zeros in NMS/MS, 40 in NME/ME and
            // again 0 in iMJSJ.
            expGuiFan.SetExpPara(0, 0.01f, 3, 10, 0, 40, 0, 40, 60, 0, 60);
            expTmp.m_GuiFan.Add(expGuiFan);

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The rock in-situ test type becomes the ninth item of OldExps.
            OldExps.Add(expTmp);

            //岩基载荷试验
            expTmp = new CExp();
            // The rock foundation test type has fourteen presets (IDs 0–13) plus the custom entry
            // at ID 14, each ID equal to its position.
            expTmp.ID = 9;
            expTmp.bFast = false;
            expTmp.StrName = "岩基载荷试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This set uses 0.01 with iPWCS 3 and 10 in iPWSJ, with zeros in the NMS/MS positions.
            expGuiFan.SetExpPara(0, 0.01f, 3, 10, 0, 30, 0, 30, 30, 30, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "JGJ340-2015";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This set uses 0.03 with iPWCS 2 and 30 in iPWSJ, with 40 in the NME/ME positions.
            expGuiFan.SetExpPara(0, 0.03f, 2, 30, 0, 40, 0, 40, 30, 30, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "DBJ/T15-60-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The pairs are 10/40 and iWHSJ is 40.
            expGuiFan.SetExpPara(0, 0.03f, 3, 30, 10, 40, 10, 40, 30, 30, 40);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "GB50021-2001";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This set matches the JTS237-2017 set at ID 13 exactly. The two entries differ only
            // in the unload table and in the names.
            expGuiFan.SetExpPara(0, 0.01f, 3, 10, 10, 40, 10, 40, 30, 30, 10);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "DLT5368-2015直剪(5)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // The direct-shear "(5)" set puts 10 in iPWSJ, NME, ME and the last three positions,
            // although both tables hold 5.
            expGuiFan.SetExpPara(1, 0.01f, 2, 10, 0, 10, 0, 10, 10, 10, 10);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 5;
            expGuiFan.StrName = "DLT5368-2015直剪(10)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // The "(10)" direct-shear set uses 0.05 and 20 in the same positions that hold 10 in
            // the "(5)" set.
            expGuiFan.SetExpPara(1, 0.05f, 2, 20, 0, 20, 0, 20, 20, 20, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 6;
            expGuiFan.StrName = "DLT5368-2015直剪(15)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // The "(15)" direct-shear set follows the same layout with 30 in those positions.
            expGuiFan.SetExpPara(1, 0.05f, 2, 30, 0, 30, 0, 30, 30, 30, 30);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 7;
            expGuiFan.StrName = "DLT5368-2015剪切(5)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // In each DLT5368-2015剪切 entry the number in the name equals the load table value and
            // the iPWSJ, NME, ME and iWHSJ values. Here that number is 5, with 60/60 in the
            // XZSJ/MJSJ positions.
            expGuiFan.SetExpPara(1, 0.1f, 2, 5, 0, 5, 0, 5, 60, 60, 5);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 8;
            expGuiFan.StrName = "DLT5368-2015剪切(10)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // Here the shared value is 10 for both the load table and those four positions, and
            // the unload table stays at 5.
            expGuiFan.SetExpPara(1, 0.1f, 2, 10, 0, 10, 0, 10, 60, 60, 10);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 9;
            expGuiFan.StrName = "DLT5368-2015剪切(15)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            // Here the shared value is 15, following the same rule as the two 剪切 entries above.
            expGuiFan.SetExpPara(1, 0.1f, 2, 15, 0, 15, 0, 15, 60, 60, 15);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 10;
            expGuiFan.StrName = "DLT5368-2015蠕变";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            // The creep load table grows 6, 15, 30, 60, 120, 240, 480, 720 and then holds 1440 for
            // the remaining twelve slots. These are the largest schedule values in the file.
            expGuiFan.M_GuiFanFast.SetExpTime(1, 6, 15, 30, 60, 120, 240, 480, 720, 1440, 1440, 1440, 1440, 1440, 1440, 1440, 1440, 1440, 1440, 1440, 1440);
            expGuiFan.M_GuiFanFast.SetExpTime(0, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15, 15);
            // 10080 in iPWSJ, NME, ME and iWHSJ is seven times the 1440 steady load value. iPWSJ
            // is 120 and iXZSJ/iMJSJ are 60/180.
            expGuiFan.SetExpPara(1, 0.1f, 2, 120, 0, 10080, 0, 10080, 60, 180, 10080);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 11;
            expGuiFan.StrName = "DLT5368-2015岩体荷载";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This table-only set uses 0.01 with iPWCS 1 and 60 in every non-zero time position.
            expGuiFan.SetExpPara(0, 0.01f, 1, 60, 0, 60, 0, 60, 60, 60, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 12;
            // This is the second entry in this list named DBJ/T15-60-2019 (the other is ID 2), so
            // StrName alone does not identify an entry here. It differs from ID 2 by 10 instead of
            // 30 in the iPWSJ position.
            expGuiFan.StrName = "DBJ/T15-60-2019";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.SetExpPara(0, 0.03f, 3, 10, 10, 40, 10, 40, 30, 30, 40);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 13;
            expGuiFan.StrName = "JTS237-2017";
            expGuiFan.StrFullName = "JTS237-2017";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 1, 2, 2, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The parameters equal those of the GB50021-2001 entry at ID 3. The unload table here
            // repeats the load ramp instead of holding 10.
            expGuiFan.SetExpPara(0, 0.01f, 3, 10, 10, 40, 10, 40, 30, 30, 10);
            expTmp.m_GuiFan.Add(expGuiFan);

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 14;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);

            // The rock foundation test type becomes the tenth item of OldExps.
            OldExps.Add(expTmp);

            //单桩水平静载试验
            expTmp = new CExp();
            // In the horizontal test type several entries use the two cycle modes instead of the
            // fast mode.
            expTmp.ID = 10;
            expTmp.bFast = false;
            expTmp.StrName = "单桩水平静载试验";
            expTmp.iCurGuiFan = 0;
            expTmp.m_GuiFan.Clear();

            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 0;
            expGuiFan.StrName = "JGJ106-2014";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasCycles = true;
            // The cycles table holds 4 for every load slot and 2 for every unload slot.
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // Selector 2 sends these values to the M_GuiFanCycles mode. The set has iPWCS 2, 4 in
            // iPWSJ and iWHSJ, zeros in NMS/MS, 8 in NME/ME and 2/2 in the XZSJ/MJSJ positions.
            expGuiFan.SetExpPara(2, 0.1f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 1;
            expGuiFan.StrName = "GB50007-2011";
            expGuiFan.isHasBiao = true;
            // The GB50007-2011 table mode here uses 10 in every load and unload slot.
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasCycles = true;
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // This cycles set is identical to the JGJ106-2014 one above except for 0.03 instead of
            // 0.1 in the first value position.
            expGuiFan.SetExpPara(2, 0.03f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 2;
            expGuiFan.StrName = "JTS237-2017";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            // This entry has no table mode at all. It offers only the two cycle modes, so
            // isHasBiao keeps SetDefault's value.
            expGuiFan.isHasCycles = true;
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            expGuiFan.SetExpPara(2, 0.03f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expGuiFan.isHasCycle = true;
            // The single-cycle table uses 5 for every load slot, while the unload starts 5, 5 and
            // then holds 10.
            expGuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // Selector 3 sends these values to M_GuiFanCycle. The set uses 0.03, iPWCS 2, 20 in
            // all of the PWSJ/NMS/NME/MS/ME/WHSJ positions and 10/30 for XZSJ/MJSJ.
            expGuiFan.SetExpPara(3, 0.03f, 2, 20, 20, 20, 20, 20, 10, 30, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 3;
            expGuiFan.StrName = "DBJ/T15-60-2019慢速法";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This repeats the compression list's DBJ/T15-60-2019慢速法 parameters (35/125 pairs).
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 35, 125, 35, 125, 60, 180, 60);
            expGuiFan.isHasFast = false;
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.ID = 4;
            expGuiFan.StrName = "TB10218-2019";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expGuiFan.isHasCycles = true;
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            expGuiFan.SetExpPara(2, 0.03f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expTmp.m_GuiFan.Add(expGuiFan);
            // This entry and the seven after it are given no ID and sit at positions 5 to 12. That
            // leaves position 13 for the custom entry, whose ID is also 13.
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "JTG/T3512-2020(桩端砂类土)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // iWHSJ is 20 here, while the same-named entry in the uplift list ends its set in 60.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "JTG/T3512-2020(桩端黏质土)";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "SJG09-2020慢速";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 10, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // The SJG09-2020慢速 set keeps iPWCS 1 and 30/90 pairs as elsewhere, but also ends in 20
            // here.
            expGuiFan.SetExpPara(0, 0.1f, 1, 60, 30, 90, 30, 90, 60, 180, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "DB32/T3916-2020慢速";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasBiao = true;
            expGuiFan.M_GuiFanBiao.SetExpTime(1, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            expGuiFan.M_GuiFanBiao.SetExpTime(0, 5, 5, 5, 15, 15, 15, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30);
            // This set ends in 60, unlike the three entries just above that end in 20.
            expGuiFan.SetExpPara(0, 0.1f, 2, 60, 30, 120, 30, 120, 60, 180, 60);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "DLT 5024-2005";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasCycles = true;
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            expGuiFan.SetExpPara(2, 0.03f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expGuiFan.isHasCycle = true;
            expGuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // The single-cycle set uses 0.1 here, while the JTS237-2017 entry's single-cycle set
            // uses 0.03. The cycles set above is the same in both entries.
            expGuiFan.SetExpPara(3, 0.1f, 2, 20, 20, 20, 20, 20, 10, 30, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "JTG/T3512-2020";
            expGuiFan.StrFullName = "建筑基桩检测技术规范";
            expGuiFan.isHasCycles = true;
            expGuiFan.M_GuiFanCycles.SetExpTime(1, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4);
            expGuiFan.M_GuiFanCycles.SetExpTime(0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2);
            // This entry offers only the M_GuiFanCycles mode, with the same 0.03 set as
            // JTS237-2017.
            expGuiFan.SetExpPara(2, 0.03f, 2, 4, 0, 8, 0, 8, 2, 2, 4);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "DLT 5493-2014";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasCycle = true;
            expGuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This is single-cycle only. The entry below repeats these tables and parameters
            // exactly under a different name.
            expGuiFan.SetExpPara(3, 0.1f, 2, 20, 20, 20, 20, 20, 10, 30, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            expGuiFan.StrName = "JTS 240-2020";
            expGuiFan.StrFullName = "建筑地基基础设计规范";
            expGuiFan.isHasCycle = true;
            expGuiFan.M_GuiFanCycle.SetExpTime(1, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5);
            expGuiFan.M_GuiFanCycle.SetExpTime(0, 5, 5, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10);
            // This matches the DLT 5493-2014 single-cycle set entry for entry.
            expGuiFan.SetExpPara(3, 0.1f, 2, 20, 20, 20, 20, 20, 10, 30, 20);
            expTmp.m_GuiFan.Add(expGuiFan);
            expGuiFan = new CExpGuiFan();
            expGuiFan.SetDefault();
            // The custom entry's ID 13 equals its position, right after the eight unnumbered
            // entries.
            expGuiFan.ID = 13;
            expGuiFan.StrName = "自定义";
            expGuiFan.StrFullName = "自定义";
            expGuiFan.isHasBiao = false;
            expGuiFan.isHasFast = true;
            expGuiFan.M_GuiFanFast.SetExpTime(1, expGuiFan.M_GuiFanFast.ExpTimeLoad[0], expGuiFan.M_GuiFanFast.ExpTimeLoad[1], expGuiFan.M_GuiFanFast.ExpTimeLoad[2], expGuiFan.M_GuiFanFast.ExpTimeLoad[3], expGuiFan.M_GuiFanFast.ExpTimeLoad[4], expGuiFan.M_GuiFanFast.ExpTimeLoad[5], expGuiFan.M_GuiFanFast.ExpTimeLoad[6], expGuiFan.M_GuiFanFast.ExpTimeLoad[7], expGuiFan.M_GuiFanFast.ExpTimeLoad[8], expGuiFan.M_GuiFanFast.ExpTimeLoad[9], expGuiFan.M_GuiFanFast.ExpTimeLoad[10], expGuiFan.M_GuiFanFast.ExpTimeLoad[11], expGuiFan.M_GuiFanFast.ExpTimeLoad[12], expGuiFan.M_GuiFanFast.ExpTimeLoad[13], expGuiFan.M_GuiFanFast.ExpTimeLoad[14], expGuiFan.M_GuiFanFast.ExpTimeLoad[15], expGuiFan.M_GuiFanFast.ExpTimeLoad[16], expGuiFan.M_GuiFanFast.ExpTimeLoad[17], expGuiFan.M_GuiFanFast.ExpTimeLoad[18], expGuiFan.M_GuiFanFast.ExpTimeLoad[19]);
            expGuiFan.M_GuiFanFast.SetExpTime(0, expGuiFan.M_GuiFanFast.ExpTimeUnLoad[0], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[1], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[2], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[3], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[4], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[5], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[6], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[7], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[8], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[9], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[10], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[11], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[12], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[13], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[14], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[15], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[16], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[17], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[18], expGuiFan.M_GuiFanFast.ExpTimeUnLoad[19]);
            expGuiFan.SetExpPara(1, expGuiFan.M_GuiFanFast.fPWBZ, expGuiFan.M_GuiFanFast.iPWCS, expGuiFan.M_GuiFanFast.iPWSJ, expGuiFan.M_GuiFanFast.iNMSSJ, expGuiFan.M_GuiFanFast.iNMESJ, expGuiFan.M_GuiFanFast.iMSSJ, expGuiFan.M_GuiFanFast.iMESJ, expGuiFan.M_GuiFanFast.iXZSJ, expGuiFan.M_GuiFanFast.iMJSJ, expGuiFan.M_GuiFanFast.iWHSJ);
            expTmp.m_GuiFan.Add(expGuiFan);
            // The horizontal test type becomes the last item of OldExps, at position 10, matching
            // its ID.
            OldExps.Add(expTmp);
        }
        #endregion
    }
}
