/*
 * Holds in memory the timing and parameter settings for a set of experiments. A CExp owns a list
 * of CExpGuiFan entries, and each CExpGuiFan owns four CExpGuiFanItem blocks, which SetExpPara
 * picks with an integer type. Each item carries three 20-slot integer arrays, filled through
 * SetExpTime, and a group of scalar settings, filled through the SetExpPara overloads on the
 * owning CExpGuiFan. SetDefault on each class zeroes or empties its state. The CExpGuiFan
 * constructor creates the four items before it calls SetDefault, so SetDefault can reset them
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// One block of settings: three parallel arrays indexed 0 to 19 plus scalar values, all zero or
    /// false after construction.
    /// </summary>
    public class CExpGuiFanItem
    {
        public Int32[] ExpTimeLoad { get; set; }//装样时间
        public Int32[] ExpTimeMaxLoad { get; set; }//最大载荷
        public Int32[] ExpTimeUnLoad { get; set; }//卸载时间

        /// <summary>
        /// No shown setter method writes this or bconvergence; they change only by direct
        /// assignment or a reset.
        /// </summary>
        public Int32 iCycleNum { get; set; }//循环次数
        public float fPWBZ { get; set; }//平衡阈值
        public Int32 iPWCS { get; set; }
        public Int32 iPWSJ { get; set; }//平衡时间
        public Int32 iNMSSJ { get; set; }
        public Int32 iNMESJ { get; set; }
        public Int32 iMSSJ { get; set; }
        public Int32 iMESJ { get; set; }
        public Int32 iWHSJ { get; set; }
        public Int32 iXZSJ { get; set; }
        public Int32 iMJSJ { get; set; }
        public Boolean bconvergence { get; set; }//是否收敛

        /// <summary>
        /// Allocates the arrays through SetDefault, so a freshly built item never has null arrays.
        /// </summary>
        public CExpGuiFanItem()
        {
            SetDefault();
        }

        /// <summary>
        /// Replaces the three arrays with new ones instead of clearing them, so an array reference
        /// taken before this call keeps its old values.
        /// </summary>
        public void SetDefault()
        {
            ExpTimeLoad = new Int32[20];
            ExpTimeMaxLoad = new Int32[20];
            ExpTimeUnLoad = new Int32[20];

            for (int i = 0; i < 20; ++i)
            {
                ExpTimeLoad[i] = 0;
                ExpTimeMaxLoad[i] = 0;
                ExpTimeUnLoad[i] = 0;
            }
            iCycleNum = 0;
            fPWBZ = 0.0f;
            iPWCS = 0;
            iPWSJ = 0;
            iNMSSJ = 0;
            iNMESJ = 0;
            iMSSJ = 0;
            iMESJ = 0;
            iWHSJ = 0;
            iXZSJ = 0;
            iMJSJ = 0;
            bconvergence = false;
        }

        /// <summary>
        /// Copies twenty values into the array chosen by bLoad, with data0 at index 0 through
        /// data19 at index 19. A bLoad of 1 writes the load times and 2 the maximum-load array. Any
        /// other value, including 0 or a negative, writes the unload array. If a caller has
        /// assigned a shorter array through a public setter, an IndexOutOfRangeException stops the
        /// copy partway, and the slots already written keep their new values.
        /// </summary>
        public void SetExpTime(int bLoad,
            int data0, int data1, int data2, int data3, int data4, int data5, int data6, int data7, int data8, int data9,
            int data10, int data11, int data12, int data13, int data14, int data15, int data16, int data17, int data18, int data19)
        {
            if (bLoad == 1)//仪器装样时间
            {
                ExpTimeLoad[0] = data0;
                ExpTimeLoad[1] = data1;
                ExpTimeLoad[2] = data2;
                ExpTimeLoad[3] = data3;
                ExpTimeLoad[4] = data4;
                ExpTimeLoad[5] = data5;
                ExpTimeLoad[6] = data6;
                ExpTimeLoad[7] = data7;
                ExpTimeLoad[8] = data8;
                ExpTimeLoad[9] = data9;
                ExpTimeLoad[10] = data10;
                ExpTimeLoad[11] = data11;
                ExpTimeLoad[12] = data12;
                ExpTimeLoad[13] = data13;
                ExpTimeLoad[14] = data14;
                ExpTimeLoad[15] = data15;
                ExpTimeLoad[16] = data16;
                ExpTimeLoad[17] = data17;
                ExpTimeLoad[18] = data18;
                ExpTimeLoad[19] = data19;

                // The same values also go into ExpTimeMaxLoad, so a call with 1 overwrites that
                // array. To give it separate values, call with 2 after calling with 1, not before.
                ExpTimeMaxLoad[0] = data0;
                ExpTimeMaxLoad[1] = data1;
                ExpTimeMaxLoad[2] = data2;
                ExpTimeMaxLoad[3] = data3;
                ExpTimeMaxLoad[4] = data4;
                ExpTimeMaxLoad[5] = data5;
                ExpTimeMaxLoad[6] = data6;
                ExpTimeMaxLoad[7] = data7;
                ExpTimeMaxLoad[8] = data8;
                ExpTimeMaxLoad[9] = data9;
                ExpTimeMaxLoad[10] = data10;
                ExpTimeMaxLoad[11] = data11;
                ExpTimeMaxLoad[12] = data12;
                ExpTimeMaxLoad[13] = data13;
                ExpTimeMaxLoad[14] = data14;
                ExpTimeMaxLoad[15] = data15;
                ExpTimeMaxLoad[16] = data16;
                ExpTimeMaxLoad[17] = data17;
                ExpTimeMaxLoad[18] = data18;
                ExpTimeMaxLoad[19] = data19;

            }
            else if (bLoad == 2)//最大载荷
            {
                ExpTimeMaxLoad[0] = data0;
                ExpTimeMaxLoad[1] = data1;
                ExpTimeMaxLoad[2] = data2;
                ExpTimeMaxLoad[3] = data3;
                ExpTimeMaxLoad[4] = data4;
                ExpTimeMaxLoad[5] = data5;
                ExpTimeMaxLoad[6] = data6;
                ExpTimeMaxLoad[7] = data7;
                ExpTimeMaxLoad[8] = data8;
                ExpTimeMaxLoad[9] = data9;
                ExpTimeMaxLoad[10] = data10;
                ExpTimeMaxLoad[11] = data11;
                ExpTimeMaxLoad[12] = data12;
                ExpTimeMaxLoad[13] = data13;
                ExpTimeMaxLoad[14] = data14;
                ExpTimeMaxLoad[15] = data15;
                ExpTimeMaxLoad[16] = data16;
                ExpTimeMaxLoad[17] = data17;
                ExpTimeMaxLoad[18] = data18;
                ExpTimeMaxLoad[19] = data19;
            }
            else//卸载时间
            {
                ExpTimeUnLoad[0] = data0;
                ExpTimeUnLoad[1] = data1;
                ExpTimeUnLoad[2] = data2;
                ExpTimeUnLoad[3] = data3;
                ExpTimeUnLoad[4] = data4;
                ExpTimeUnLoad[5] = data5;
                ExpTimeUnLoad[6] = data6;
                ExpTimeUnLoad[7] = data7;
                ExpTimeUnLoad[8] = data8;
                ExpTimeUnLoad[9] = data9;
                ExpTimeUnLoad[10] = data10;
                ExpTimeUnLoad[11] = data11;
                ExpTimeUnLoad[12] = data12;
                ExpTimeUnLoad[13] = data13;
                ExpTimeUnLoad[14] = data14;
                ExpTimeUnLoad[15] = data15;
                ExpTimeUnLoad[16] = data16;
                ExpTimeUnLoad[17] = data17;
                ExpTimeUnLoad[18] = data18;
                ExpTimeUnLoad[19] = data19;
            }
        }
    }


    /// <summary>
    /// Named entry with four setting blocks, Biao, Fast, Cycles and Cycle, which SetExpPara selects
    /// with type 0, 1, 2 and any other value. The isHas flags are only reset to false here and are
    /// not tied to the blocks by the shown code.
    /// </summary>
    public class CExpGuiFan
    {
        public int ID { get; set; }
        public string StrName { get; set; }
        public string StrFullName { get; set; }
        public bool isHasBiao { get; set; }
        public bool isHasFast { get; set; }
        public bool isHasCycles { get; set; }
        public bool isHasCycle { get; set; }
        public CExpGuiFanItem M_GuiFanBiao { get; set; }
        public CExpGuiFanItem M_GuiFanFast { get; set; }
        public CExpGuiFanItem M_GuiFanCycles { get; set; }
        public CExpGuiFanItem M_GuiFanCycle { get; set; }

        /// <summary>
        /// The blocks must exist before SetDefault runs, because SetDefault calls SetDefault on
        /// each one and would throw NullReferenceException on a null block.
        /// </summary>
        public CExpGuiFan()
        {
            M_GuiFanFast = new CExpGuiFanItem();
            M_GuiFanBiao = new CExpGuiFanItem();
            M_GuiFanCycles = new CExpGuiFanItem();
            M_GuiFanCycle = new CExpGuiFanItem();
            SetDefault();
        }

        /// <summary>
        /// Resets in place and keeps the same four block objects, so references to them held
        /// elsewhere stay valid and see the zeroed values.
        /// </summary>
        public void SetDefault()
        {
            ID = 0;
            StrName = "";
            StrFullName = "";
            isHasBiao = false;
            isHasFast = false;
            isHasCycles = false;
            isHasCycle = false;
            M_GuiFanBiao.SetDefault();
            M_GuiFanFast.SetDefault();
            M_GuiFanCycles.SetDefault();
            M_GuiFanCycle.SetDefault();
        }


        /// <summary>
        /// Writes ten scalar settings into one block picked by type. Types 0, 1 and 2 select Biao,
        /// Fast and Cycles, and every other value, such as 3 or -1, falls through to Cycle. After
        /// iMESJ the arguments come in the order iXZSJ, iMJSJ, iWHSJ, which differs from the
        /// property order, so positional callers must follow this signature.
        /// </summary>
        public void SetExpPara(int type, float fPWBZ, int iPWCS, int iPWSJ, int iNMSSJ, int iNMESJ, int iMSSJ, int iMESJ, int iXZSJ,int iMJSJ, int iWHSJ)
        {
            if (type == 0)
            {
                M_GuiFanBiao.fPWBZ = fPWBZ;
                M_GuiFanBiao.iPWCS = iPWCS;
                M_GuiFanBiao.iPWSJ = iPWSJ;
                M_GuiFanBiao.iNMSSJ = iNMSSJ;
                M_GuiFanBiao.iNMESJ = iNMESJ;
                M_GuiFanBiao.iMSSJ = iMSSJ;
                M_GuiFanBiao.iMESJ = iMESJ;
                M_GuiFanBiao.iXZSJ = iXZSJ;
                M_GuiFanBiao.iMJSJ = iMJSJ;
                M_GuiFanBiao.iWHSJ = iWHSJ;
            }
            else if (type == 1)
            {
                M_GuiFanFast.fPWBZ = fPWBZ;
                M_GuiFanFast.iPWCS = iPWCS;
                M_GuiFanFast.iPWSJ = iPWSJ;
                M_GuiFanFast.iNMSSJ = iNMSSJ;
                M_GuiFanFast.iNMESJ = iNMESJ;
                M_GuiFanFast.iMSSJ = iMSSJ;
                M_GuiFanFast.iMESJ = iMESJ;
                M_GuiFanFast.iXZSJ = iXZSJ;
                M_GuiFanFast.iMJSJ = iMJSJ;
                M_GuiFanFast.iWHSJ = iWHSJ;
            }
            else if (type == 2)
            {
                M_GuiFanCycles.fPWBZ = fPWBZ;
                M_GuiFanCycles.iPWCS = iPWCS;
                M_GuiFanCycles.iPWSJ = iPWSJ;
                M_GuiFanCycles.iNMSSJ = iNMSSJ;
                M_GuiFanCycles.iNMESJ = iNMESJ;
                M_GuiFanCycles.iMSSJ = iMSSJ;
                M_GuiFanCycles.iMESJ = iMESJ;
                M_GuiFanCycles.iXZSJ = iXZSJ;
                M_GuiFanCycles.iMJSJ = iMJSJ;
                M_GuiFanCycles.iWHSJ = iWHSJ;
            }
            else
            {
                M_GuiFanCycle.fPWBZ = fPWBZ;
                M_GuiFanCycle.iPWCS = iPWCS;
                M_GuiFanCycle.iPWSJ = iPWSJ;
                M_GuiFanCycle.iNMSSJ = iNMSSJ;
                M_GuiFanCycle.iNMESJ = iNMESJ;
                M_GuiFanCycle.iMSSJ = iMSSJ;
                M_GuiFanCycle.iMESJ = iMESJ;
                M_GuiFanCycle.iXZSJ = iXZSJ;
                M_GuiFanCycle.iMJSJ = iMJSJ;
                M_GuiFanCycle.iWHSJ = iWHSJ;
            }
        }

        /// <summary>
        /// Writes six settings and leaves iNMSSJ, iNMESJ, iMSSJ and iMESJ unchanged. Only types 0
        /// and 1 are handled, so any other type changes nothing, unlike the longer overload, which
        /// sends unknown types to Cycle.
        /// </summary>
        public void SetExpPara(int type, float fPWBZ, int iPWCS, int iPWSJ, int iXZSJ, int iMJSJ, int iWHSJ)
        {
            if (type == 0)
            {
                M_GuiFanBiao.fPWBZ = fPWBZ;
                M_GuiFanBiao.iPWCS = iPWCS;
                M_GuiFanBiao.iPWSJ = iPWSJ;
                M_GuiFanBiao.iXZSJ = iXZSJ;
                M_GuiFanBiao.iMJSJ = iMJSJ;
                M_GuiFanBiao.iWHSJ = iWHSJ;
            }
            else if (type == 1)
            {
                M_GuiFanFast.fPWBZ = fPWBZ;
                M_GuiFanFast.iPWCS = iPWCS;
                M_GuiFanFast.iPWSJ = iPWSJ;
                M_GuiFanFast.iXZSJ = iXZSJ;
                M_GuiFanFast.iMJSJ = iMJSJ;
                M_GuiFanFast.iWHSJ = iWHSJ;
            }
        }


        ~CExpGuiFan()
        {

        }

    }
    public class CExp
    {
        public int ID { get; set; }
        public string StrName { get; set; }
        /// <summary>
        /// Public field that SetDefault replaces, so a list reference cached earlier does not see
        /// entries added after a reset.
        /// </summary>
        public List<CExpGuiFan> m_GuiFan;
        public int iCurGuiFan { get; set; }
        public bool bFast { get; set; }


        public CExp()
        {
            SetDefault();
        }

        /// <summary>
        /// Resets only the list; ID, StrName, iCurGuiFan and bFast keep their values.
        /// </summary>
        public void SetDefault()
        {
            m_GuiFan = new List<CExpGuiFan>();
        }

    }
}
