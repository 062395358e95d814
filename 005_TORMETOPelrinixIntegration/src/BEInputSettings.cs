/*
 * Groups the per-slip settings of 一括伝票入力 into one entity: nine properties, each holding the
 * settings object for one slip kind, plus a version number. The constructor creates every nested
 * object, so a new instance can be read down to any individual setting without null checks; the
 * nested objects have no validation of their own.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     一括伝票入力設定情報のだ。
    /// </summary>
    [Serializable()]
    public class BEInputSettings : BusinessEntityBase
    {
        /// <summary>
        /// Set to 1 by the constructor; nothing in this class reads or checks it afterwards.
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        ///     見積書情報のだ。
        /// </summary>
        public BEInputMITSettings InputMITSettings { get; set; }

        /// <summary>
        ///     受注伝票情報のだ。
        /// </summary>
        public BEInputJUCSettings InputJUCSettings { get; set; }

        /// <summary>
        ///     売上伝票情報のだ。
        /// </summary>
        public BEInputSYKSettings InputSYKSettings { get; set; }
        
        /// <summary>
        ///     発注書情報のだ。
        /// </summary>
        public BEInputHACSettings InputHACSettings { get; set; }

        /// <summary>
        ///     納品書情報のだ。
        /// </summary>
        public BEInputNYKSettings InputNYKSettings { get; set; }

        /// <summary>
        ///     支払伝票情報のだ。
        /// </summary>
        public BEInputSKNSettings InputSKNSettings { get; set; }

        /// <summary>
        ///     売上伝票情報のだ。
        /// </summary>
        public BEInputURISettings InputURISettings { get; set; }

        /// <summary>
        ///     手書伝票情報のだ。
        /// </summary>
        public BEInputTEHSettings InputTEHSettings { get; set; }

        /// <summary>
        ///     調達伝票情報のだ。
        /// </summary>
        public BEInputKNSSettings InputKNSSettings { get; set; }


        /// <summary>
        /// Creates each nested settings object, so all nine properties are non-null until a caller
        /// assigns null through a public setter.
        /// </summary>
        public BEInputSettings()
        {
            // Every new instance gets version 1; deserialized data can overwrite it.
            BEVersion = 1;
            // BEInputMITSettings also fills its four string defaults with empty strings in its own
            // constructor.
            InputMITSettings = new BEInputMITSettings();
            InputJUCSettings = new BEInputJUCSettings();
            InputSYKSettings = new BEInputSYKSettings();
            InputHACSettings = new BEInputHACSettings();
            InputNYKSettings = new BEInputNYKSettings();
            InputSKNSettings = new BEInputSKNSettings();
            // InputURISettings has the same summary text as InputSYKSettings but holds a different
            // type, BEInputURISettings, with its own members.
            InputURISettings = new BEInputURISettings();
            InputTEHSettings = new BEInputTEHSettings();
            InputKNSSettings = new BEInputKNSSettings();
        }
    }
}
