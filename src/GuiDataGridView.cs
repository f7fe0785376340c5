/*
 * Holds two sorting helpers for grids. SortRequest pairs a column name with a direction and
 * resolves it to a column index against a given DataGridView. dclv_TimeStampCompare orders file
 * path strings by the last write time of the files they name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class SortRequest
    {
        internal string KeyWord;
        internal SortOrder Direction;
        internal int ColumnIndex;

        /// <summary>
        /// Any false Ascending gives Descending; ColumnIndex stays 0 until SetupColumnIndex is
        /// called.
        /// </summary>
        public SortRequest(string KeyWord, bool Ascending)
        {
            this.KeyWord = KeyWord;
            if (Ascending)
                Direction = SortOrder.Ascending;
            else
                Direction = SortOrder.Descending;
        }

        internal void SetupColumnIndex(DataGridView dgv)
        {
            // KeyWord is looked up as a column name in the grid passed in, so the index is only
            // valid for that grid.
            ColumnIndex = dgv.Columns[KeyWord].Index;
        }
    }

    public class dclv_TimeStampCompare : System.Collections.IComparer
    {
        #region IComparer メンバ

        /// <summary>
        /// Order is null first, then paths whose file does not exist, then existing files by
        /// LastWriteTime. For example, a missing file against an existing one gives -1, and
        /// non-string arguments become null through the cast.
        /// </summary>
        public int Compare(object x, object y)
        {
            string szFilePath1 = x as string;
            string szFilePath2 = y as string;

            //null は小さい
            if (szFilePath1 == null && szFilePath2 == null)
                return 0;
            if (szFilePath1 == null)
                return -1;
            if (szFilePath2 == null)
                return 1;

            bool bExist1 = System.IO.File.Exists(szFilePath1);
            bool bExist2 = System.IO.File.Exists(szFilePath2);
            if (!bExist1 && !bExist2)
                return 0;
            if (!bExist1)
                return -1;
            if (!bExist2)
                return 1;

            System.IO.FileInfo fi1 = new System.IO.FileInfo(szFilePath1);
            System.IO.FileInfo fi2 = new System.IO.FileInfo(szFilePath2);
            System.DateTime dt1 = fi1.LastWriteTime;
            System.DateTime dt2 = fi2.LastWriteTime;
            return System.DateTime.Compare(dt1, dt2);
        }

        #endregion

    }
}
