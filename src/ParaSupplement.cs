/*
 * Reads and writes a binary block of extra project data: two sensor settings, a list of defect
 * marks and a list of manual HCR marks. Both methods share one byte layout and advance a
 * caller-owned offset, so their field order must stay identical. The data lives in the shared
 * CProjectInfo rather than in this class. ReadFile can stop early at the end of the buffer or skip
 * the block for one particular file version and time, while WriteFile always writes the full
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TELVILIA
{
    [Serializable]
    public class ParaSupplement : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Project object this instance reads from and writes into; all state lives here.
        /// </summary>
        private CProjectInfo m_proInfo;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ParaSupplement(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Parses fields at offset into m_proInfo and leaves offset just past the last byte
        /// consumed; returns false only when an exception is thrown.
        /// </summary>
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            bool flag = true;
            // Too little data left is treated as success with nothing changed, which covers
            // buffers where this block is absent.
            if (buffer.Length - 1 <= offset)
                return flag;

            try
            {
                // For this file version and FileTime the block is skipped as a fixed 14 bytes
                // rather than parsed, so the lists keep their previous contents.
                if (m_proInfo.fileVer >= 4 && m_proInfo.FileTime == "20220415")
                {
                    //跳过14个字节
                    offset += 14;
                }
                else
                {
                    #region
                    //最大位移
                    m_proInfo.m_ParaSetSensor.LoadMaxPile = System.BitConverter.ToSingle(buffer, offset);
                    offset += 4;

                    //卸超载截止线位移
                    m_proInfo.m_ParaSetSensor.UnLoadEndPile = System.BitConverter.ToSingle(buffer, offset);
                    offset += 4;

                    // A buffer ending right after the two floats returns true here before the
                    // lists are cleared, e.g. length 9 read from offset 0 stops at offset 8.
                    if (buffer.Length - 1 <= offset)
                        return flag;

                    //缺陷标记
                    m_proInfo.MarkList.Clear();
                    int nCount = System.BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    for (int i = 0; i < nCount; i++)
                    {
                        Mark_Struct mS = new Mark_Struct();
                        mS.Hezai = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        mS.Weiyi = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        // Each mark takes 368 bytes: two 4-byte floats plus two 180-byte text
                        // fields.
                        mS.Content = MyBitConvert.GetString(buffer, offset, 180);
                        offset += 180;

                        mS.SelfTag = MyBitConvert.GetString(buffer, offset, 180);
                        offset += 180;

                        m_proInfo.MarkList.Add(mS);
                    }

                    //人工HCR标记
                    m_proInfo.HyhMarkArr.Clear();
                    int iHcrCount = System.BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    for (int i = 0; i < iHcrCount; i++)
                    {
                        Dot_Struct ds = new Dot_Struct();

                        ds.fImageAssist = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        ds.fImageX = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        ds.fImageY = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        ds.fTime = System.BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                        ds.sourceIndex = System.BitConverter.ToInt32(buffer, offset);
                        offset += 4;
                        // The flag takes one byte, making each HCR entry 21 bytes.
                        ds.bIsHcr = System.BitConverter.ToBoolean(buffer, offset);
                        offset += 1;

                        m_proInfo.HyhMarkArr.Add(ds);
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Serializes in the same order ReadFile parses; the caller must supply a buffer large
        /// enough, since no bounds are checked here.
        /// </summary>
        public bool WriteFile(byte[] buffer, ref int offset)
        {
            bool flag = true;
            try
            {
                #region
                //最大沉降值
                MyBitConvert.SingleInBytes(m_proInfo.m_ParaSetSensor.LoadMaxPile, buffer, offset);
                offset += 4;

                //卸载截止线沉降值
                MyBitConvert.SingleInBytes(m_proInfo.m_ParaSetSensor.UnLoadEndPile, buffer, offset);
                offset += 4;

                //缺陷标记步骤1属性入表
                int iCount = m_proInfo.MarkList.Count;
                int iHcrCount = m_proInfo.HyhMarkArr.Count;

                // A count of zero still writes its 4 bytes, and the loop then writes no entries.
                MyBitConvert.Int32InBytes(iCount, buffer, offset);
                offset += 4;
                for (int i = 0; i < iCount; i++)
                {
                    MyBitConvert.SingleInBytes(m_proInfo.MarkList[i].Hezai, buffer, offset);
                    offset += 4;
                    MyBitConvert.SingleInBytes(m_proInfo.MarkList[i].Weiyi, buffer, offset);
                    offset += 4;

                    // Fresh zeroed array so shorter text is padded with zero bytes; text whose
                    // GB2312 form exceeds 180 bytes throws and lands in the catch.
                    byte[] myBytes = new byte[180];
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(m_proInfo.MarkList[i].Content, 0, m_proInfo.MarkList[i].Content.Length, myBytes, 0);
                    myBytes.CopyTo(buffer, offset);
                    offset += 180;

                    myBytes = new byte[180];
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(m_proInfo.MarkList[i].SelfTag, 0, m_proInfo.MarkList[i].SelfTag.Length, myBytes, 0);
                    myBytes.CopyTo(buffer, offset);
                    offset += 180;
                }

                // The HCR count follows the mark entries, matching the read order.
                MyBitConvert.Int32InBytes(iHcrCount, buffer, offset);
                offset += 4;
                for (int i = 0; i < iHcrCount; i++)
                {
                    MyBitConvert.SingleInBytes(m_proInfo.HyhMarkArr[i].fImageAssist, buffer, offset);
                    offset += 4;
                    MyBitConvert.SingleInBytes(m_proInfo.HyhMarkArr[i].fImageX, buffer, offset);
                    offset += 4;
                    MyBitConvert.SingleInBytes(m_proInfo.HyhMarkArr[i].fImageY, buffer, offset);
                    offset += 4;
                    MyBitConvert.SingleInBytes(m_proInfo.HyhMarkArr[i].fTime, buffer, offset);
                    offset += 4;
                    MyBitConvert.Int32InBytes(m_proInfo.HyhMarkArr[i].sourceIndex, buffer, offset);
                    offset += 4;
                    MyBitConvert.BooleanInBytes(m_proInfo.HyhMarkArr[i].bIsHcr, buffer, offset);
                    offset += 1;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are shown to the user in a dialog before returning false; offset may
                // already have advanced past the bytes written so far.
                var eMessageBox = new EvMessageBox("补充信息！" + ex.Message, 0);
                eMessageBox.ShowDialog();
                flag = false;
            }
            return flag;
        }
    }
}
