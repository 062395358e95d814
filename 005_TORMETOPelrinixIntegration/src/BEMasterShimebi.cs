/*
 * Holds one closing-day record: a system kind, a closing-day code and name, an update time and
 * spare fields. The system kind is guarded by a flag. The constructor zeroes the stored enum
 * without setting that flag, so reading SystemKubun or SystemKubunEnum before either setter has
 * run throws TormetoIntegratedException instead of returning 0.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 締日情報を表すエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterShimebi : BusinessEntityBase
    {
        /// <summary>
        /// システム区分列挙型の設定済みフラグ
        /// </summary>
        bool m_SetSystemKubun;

        /// <summary>
        /// システム区分を表す列挙型
        /// </summary>
        PelrinixKanApplicationType m_SystemKubunEnum;

        /// <summary>
        /// システム区分を取得または設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PelrinixKanApplicationType SystemKubunEnum
        {
            get
            {
                // A stored 0 is not enough; only an assignment through one of the setters makes
                // the value readable.
                if (!m_SetSystemKubun)
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'が指定されていません。", "システム区分"));
                }
                return m_SystemKubunEnum;
            }
            set
            {
                // The internal setter accepts any enum value without the IsDefined check that the
                // public short setter performs.
                m_SystemKubunEnum = value;
                m_SetSystemKubun = true;
            }
        }

        /// <summary>
        /// システム区分を取得または設定します。
        /// </summary>
        public short SystemKubun
        {
            get
            {
                // Reads through SystemKubunEnum, so the short form is subject to the same unset
                // check and throws in the same way.
                return (short)SystemKubunEnum;
            }
            set
            {
                // Codes not defined in PelrinixKanApplicationType throw and leave the flag unchanged.
                if (Enum.IsDefined(typeof(PelrinixKanApplicationType), (int)value))
                {
                    SystemKubunEnum = (PelrinixKanApplicationType)value;
                    m_SetSystemKubun = true;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "システム区分"));
                }
            }
        }

        /// <summary>
        /// 締日コードを取得または設定します。
        /// </summary>
        public short ShimebiCode { get; set; }

        /// <summary>
        /// 締日名を取得または設定します。
        /// </summary>
        public string ShimebiMei { get; set; }

        /// <summary>
        /// 更新日を取得または設定します。
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 予備Shortを取得または設定します。
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        /// 予備Intを取得または設定します。
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        /// 予備Decimalを取得または設定します。
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        /// 予備Stringを取得または設定します。
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterShimebi()
            : base()
        {
            // Writes the field directly, not the property, so the set flag stays false.
            m_SystemKubunEnum = 0;
            ShimebiCode = 0;
            ShimebiMei = string.Empty;
            // The update time defaults to the local clock at the moment of construction.
            Kosinbi = DateTime.Now;
            YobiShort1 = 0;
            YobiInt1 = 0;
            YobiDecimal1 = 0;
            YobiString1 = string.Empty;
        }
    }
}
