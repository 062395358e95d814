/*
 * Result of an exclusive-record operation: the newly locked record, lists of records found locked
 * or locked through expansion, every record retrieved, and flags for a repeated lock and for
 * missing permission. IsLocked summarizes the three lock sources. All the lists start as null, so
 * readers must check for null before iterating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ビジネスクラスのエンティティ：排他レコードの処理結果。
    /// </summary>
    [Serializable]
    public class BIExclusiveRecordResult : BusinessResult
    {
        private BEExclusiveRecord m_BELockedRecord = null;
        private List<BEExclusiveRecord> m_BELockedRecords = null;
        private BEExclusiveRecordCollection m_BEExclusiveRecords = null;
        private bool m_RepeatedLock = false;

        /// <summary>
        /// 取得した排他レコードの中にロックされているレコードがあるかどうか。
        /// </summary>
        public bool IsLocked
        {
            get
            {
                // Any one source is enough. For example, if LockedRecord is null and LockedRecords
                // is empty, but ExpandLockedRecords holds one record, the result is true.
                // ExclusiveRecords is not consulted, and null or empty lists count as no lock.
                bool isLocked = false;
                if (this.LockedRecord != null)
                {
                    isLocked = true;
                }
                if (this.LockedRecords != null && 0 < this.LockedRecords.Count)
                {
                    isLocked = true;
                }
                if (this.ExpandLockedRecords != null && 0 < this.ExpandLockedRecords.Count)
                {
                    isLocked = true;
                }
                return isLocked;
            }
        }

        /// <summary>
        /// 新規にレコードロックした場合、登録・ロックされたデータ。
        /// </summary>
        public BEExclusiveRecord LockedRecord
        {
            get { return m_BELockedRecord; }
            set { m_BELockedRecord = value; }
        }

        /// <summary>
        /// ロックされていた排他レコードのリスト。
        /// </summary>
        public List<BEExclusiveRecord> LockedRecords
        {
            get { return m_BELockedRecords; }
            set { m_BELockedRecords = value; }
        }

        /// <summary>
        /// 拡張してロックされた排他レコードのリスト。
        /// </summary>
        public List<BEExclusiveRecord> ExpandLockedRecords { get; set; }

        /// <summary>
        /// 取得した排他レコードのリスト。
        /// </summary>
        [XmlArrayItem(typeof(BEExclusiveRecord))]
        public BEExclusiveRecordCollection ExclusiveRecords
        {
            // When serialized with XmlSerializer, the XmlArrayItem attribute above writes each
            // element of this collection as a BEExclusiveRecord item.
            get { return m_BEExclusiveRecords; }
            set { m_BEExclusiveRecords = value; }
        }

        /// <summary>
        /// まったく同じ条件の排他レコードをロックしようとした場合、trueを返す。
        /// </summary>
        public bool IsRepeatedLock
        {
            // A plain stored flag that stays false until it is set. It does not affect IsLocked.
            get { return m_RepeatedLock; }
            set { m_RepeatedLock = value; }
        }

        /// <summary>
        /// 排他の権限がない場合にtrueを返す。
        /// </summary>
        public bool IsPermitDenied { get; set; }

    }

}
