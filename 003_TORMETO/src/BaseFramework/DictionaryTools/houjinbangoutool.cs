/*
 * Queries a corporate number web API by number or by name and turns the XML reply into
 * Corporations and Corporation objects. The condition classes carry the caller's search values,
 * and HoujinBangouTool copies them into a private URI builder. That builder always adds an
 * application ID from HoujinBangouConfig and a fixed type value before the search values.
 * SearchCore downloads the reply as UTF-8 text and deserializes it with XmlSerializer. The
 * application ID is read from an encrypted file in the application base directory, using a key
 * derived from a password read through ApplicationConfigReader, and is cached after the first
 * non-null read.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Web;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// Holds the value that SearchByNumber sends as the "number" query parameter.
    /// </summary>
    public class NumberToHoujinCondition
    {
        public string Number
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds the search values for SearchByName. Name becomes the "name" parameter, Mode is turned
    /// into text by Tool.GetEnumFieldText, and DivideNumber is sent as its decimal text, so 0 is
    /// sent as "0".
    /// </summary>
    public class NameToHoujinCondition
    {
        public string Name
        {
            get;
            set;
        }
        public SearchMode Mode
        {
            get;
            set;
        }
        public int DivideNumber
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 法人番号システムの設定情報を集約します。
    /// </summary>
    internal static class HoujinBangouConfig
    {
        /// <summary>
        /// 秘密情報。アプリケーションIDのキャッシュ用変数。
        /// </summary>
        private static string s_HoujinBangouApiAppId;

        /// <summary>
        /// 法人番号APIの呼出しに必要なAPPIDを返します。
        /// </summary>
        public static string GetAppId()
        {
            // A null result is not cached, so while the file is missing or unreadable every call
            // repeats the file lookup and decryption.
            return s_HoujinBangouApiAppId ?? (s_HoujinBangouApiAppId = GetAppIdCore(GetConfigFilePath()));
        }

        /// <summary>
        /// For example, client AppId "X" gives "TORMETO.X.HoujinBangouApi.secure" in the
        /// application base directory.
        /// </summary>
        private static string GetConfigFilePath()
        {
            string appId;
            // The reader is disposed before the path is built; only its AppId is kept.
            using (var reader = ApplicationConfigReader.FromClient())
            {
                appId = reader.AppId;
            }

            var securedConfigRelativeFilePath = "TORMETO." + appId + ".HoujinBangouApi.secure";
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, securedConfigRelativeFilePath);
        }

        private static string GetAppIdCore(string configFilePath)
        {
            // A missing file returns null before any temp file is created.
            if (!File.Exists(configFilePath)) return null;

            // Path.GetTempFileName creates an empty file at once. The finally block deletes it on
            // every path, including the return from inside the using block.
            var tempFilePath = Path.GetTempFileName();
            try
            {
                byte[] key;
                using (var reader = ApplicationConfigReader.FromServer(false))
                {
                    // The key is the SHA-512 hash text of the built-in database password, turned
                    // into bytes by StringTool.StringToByteArray.
                    key = StringTool.StringToByteArray(StringTool.ConvertToSHA512Hash(reader.BuiltInDatabasePassword));
                }
                Tool.DecryptFile(configFilePath, tempFilePath, key);
                using (var settings = new ProfileSettings(tempFilePath))
                {
                    // Reads the AppId entry from the HoujinBangouApi section of the decrypted
                    // settings file.
                    return settings.Sections["HoujinBangouApi"].Entries["AppId"].GetString();
                }
            }
            catch
            {
                // Any exception from reading the password, decrypting or reading the settings
                // becomes a null result instead of propagating.
                return null;
            }
            finally
            {
                File.Delete(tempFilePath);
            }
        }
    }


    /// <summary>
    /// Maps the root corporations element of the reply. Each corporation child element sits
    /// directly under the root, with no wrapper element, and becomes one item of CorporationList.
    /// </summary>
    [Serializable]
    [XmlRoot("corporations")]
    public class Corporations
    {
        [XmlElement("lastUpdateDate")]
        public string LastUpdateDate
        {
            get;
            set;
        }

        [XmlElement("count")]
        public int Count
        {
            get;
            set;
        }

        [XmlElement("divideNumber")]
        public int DivideNumber
        {
            get;
            set;
        }

        [XmlElement("divideSize")]
        public int DivideSize
        {
            get;
            set;
        }

        [XmlElement("corporation")]
        public List<Corporation> CorporationList
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Maps one corporation element. Every field except SequenceNumber is kept as raw text, dates
    /// and codes included, so deserialization does no date or code parsing.
    /// </summary>
    [Serializable]
    public class Corporation
    {
        [XmlElement("sequenceNumber")]
        public int SequenceNumber
        {
            get;
            set;
        }

        [XmlElement("corporateNumber")]
        public string CorporateNumber
        {
            get;
            set;
        }

        [XmlElement("process")]
        public string Process
        {
            get;
            set;
        }

        [XmlElement("correct")]
        public string Correct
        {
            get;
            set;
        }

        [XmlElement("updateDate")]
        public string UpdateDate
        {
            get;
            set;
        }

        [XmlElement("changeDate")]
        public string ChangeDate
        {
            get;
            set;
        }

        [XmlElement("name")]
        public string Name
        {
            get;
            set;
        }

        [XmlElement("nameImageId")]
        public string NameImageId
        {
            get;
            set;
        }

        [XmlElement("kind")]
        public string Kind
        {
            get;
            set;
        }

        [XmlElement("prefectureName")]
        public string PrefectureName
        {
            get;
            set;
        }

        [XmlElement("cityName")]
        public string CityName
        {
            get;
            set;
        }

        [XmlElement("streetNumber")]
        public string StreetNumber
        {
            get;
            set;
        }

        [XmlElement("addressImageId")]
        public string AddressImageId
        {
            get;
            set;
        }

        [XmlElement("prefectureCode")]
        public string PrefectureCode
        {
            get;
            set;
        }

        [XmlElement("cityCode")]
        public string CityCode
        {
            get;
            set;
        }

        [XmlElement("postCode")]
        public string PostCode
        {
            get;
            set;
        }

        [XmlElement("addressOutside")]
        public string AddressOutside
        {
            get;
            set;
        }

        [XmlElement("addressOutsideImageId")]
        public string AddressOutsideImageId
        {
            get;
            set;
        }

        [XmlElement("closeDate")]
        public string CloseDate
        {
            get;
            set;
        }

        [XmlElement("closeCause")]
        public string CloseCause
        {
            get;
            set;
        }

        [XmlElement("successorCorporateNumber")]
        public string SuccessorCorporateNumber
        {
            get;
            set;
        }

        [XmlElement("changeCause")]
        public string ChangeCause
        {
            get;
            set;
        }

        [XmlElement("assignmentDate")]
        public string AssignmentDate
        {
            get;
            set;
        }

        [XmlElement("latest")]
        public string Latest
        {
            get;
            set;
        }

        [XmlElement("enName")]
        public string EnName
        {
            get;
            set;
        }

        [XmlElement("enPrefectureName")]
        public string EnPrefectureName
        {
            get;
            set;
        }

        [XmlElement("enCityName")]
        public string EnCityName
        {
            get;
            set;
        }

        [XmlElement("enAddressOutside")]
        public string EnAddressOutside
        {
            get;
            set;
        }

        [XmlElement("furigana")]
        public string Furigana
        {
            get;
            set;
        }

        [XmlElement("hihyoji")]
        public string Hihyoji
        {
            get;
            set;
        }

        /// <summary>
        /// 表示用住所。都道府県＋市区町村＋丁目番地
        /// </summary>
        [XmlIgnore]
        public string DisplayAddress
        {
            get
            {
                // String concatenation treats a null part as empty, so a missing field simply
                // drops out of the address.
                return PrefectureName + CityName + StreetNumber;
            }
        }

        /// <summary>
        /// 表示用住所。都道府県＋市区町村
        /// </summary>
        [XmlIgnore]
        public string DisplayAddress1
        {
            get
            {
                return PrefectureName + CityName;
            }

        }

        /// <summary>
        /// 表示用住所。丁目番地
        /// </summary>
        [XmlIgnore]
        public string DisplayAddress2
        {
            get
            {
                return StreetNumber;
            }
        }
    }

    #region 法人番号データを解析する

    public static class HoujinBangouTool
    {
        public static Corporations SearchByNumber(NumberToHoujinCondition condition)
        {
            if (condition == null) throw new ArgumentNullException("condition");

            // A null Number is sent as an empty value, because Create turns null values into empty
            // strings.
            var uriBuilder = new HoujinBangouUriBuilder("num")
            {
                Number = condition.Number,
            };

            return SearchCore(uriBuilder.Create());
        }

        public static Corporations SearchByName(NameToHoujinCondition condition)
        {
            if (condition == null) throw new ArgumentNullException("condition");

            // Values are set after the constructor has added id and type, so they follow those two
            // in the query string.
            var uriBuilder = new HoujinBangouTool.HoujinBangouUriBuilder("name")
            {
                Name = condition.Name,
                Mode = Tool.GetEnumFieldText(condition.Mode),
                Divide = condition.DivideNumber.ToString()
            };

            return SearchCore(uriBuilder.Create());
        }

        private static Corporations SearchCore(Uri uri)
        {
            // Called before OpenRead so whatever it sets is in place when the HTTPS connection is
            // made.
            ServicePointManagerHelper.InitializeSecurityProtocol();

            var resultString = string.Empty;
            // Network and HTTP errors from WebClient are not caught here and reach the caller.
            using (var wc = new System.Net.WebClient())
            using (var stream = wc.OpenRead(uri))
            using (var sr = new StreamReader(stream, Encoding.UTF8))
            {
                // The whole body is decoded as UTF-8, whatever charset the server declares.
                resultString = sr.ReadToEnd();
            }

            var xElem = XElement.Parse(resultString);

            var serializer = new XmlSerializer(typeof(Corporations));
            // XML that does not parse or does not match Corporations throws out of XElement.Parse
            // or Deserialize to the caller.
            return (Corporations)serializer.Deserialize(xElem.CreateReader());
        }

        /// <summary>
        /// Collects query values in a NameValueCollection with lowercase keys and renders them into
        /// a URI made of BaseUrl plus the method name.
        /// </summary>
        private class HoujinBangouUriBuilder
        {
            private const string BaseUrl = "https://api.houjin-bangou.nta.go.jp/4/";

            /// <summary>
            /// 法人番号システムAPIのメソッド名を保持する。
            /// </summary>
            private string m_MethodName;

            /// <summary>
            /// 法人番号システムのAPIの検索パラメータを管理するコレクション。
            /// </summary>
            private NameValueCollection m_Collection = HttpUtility.ParseQueryString(string.Empty);

            /// <summary>
            /// 指定のメソッドの動きをする法人番号システムAPIのURIを構築するビルダーを初期化します。
            /// </summary>
            public HoujinBangouUriBuilder(string methodName)
            {
                // id and type are set first, so they lead the query string; type is the same "12"
                // for every request.
                m_MethodName = methodName;
                // A null AppId still leaves the id key in place, and Create sends it as an empty
                // value.
                m_Collection["id"] = HoujinBangouConfig.GetAppId();
                m_Collection["type"] = "12";
            }

            /// <summary>
            /// 法人番号の条件
            /// </summary>
            public string Number
            {
                // Lowercasing the property name gives the key "number", which keeps every query
                // key lowercase.
                get { return m_Collection["Number".ToLower()]; }
                set { m_Collection["Number".ToLower()] = value; }
            }

            /// <summary>
            /// 法人名の条件
            /// </summary>
            public string Name
            {
                get { return m_Collection["Name".ToLower()]; }
                set { m_Collection["Name".ToLower()] = value; }
            }

            /// <summary>
            /// モードの条件
            /// </summary>
            public string Mode
            {
                get { return m_Collection["Mode".ToLower()]; }
                set { m_Collection["Mode".ToLower()] = value; }
            }

            /// <summary>
            /// 分割番号の指定
            /// </summary>
            public string Divide
            {
                get { return m_Collection["Divide".ToLower()]; }
                set { m_Collection["Divide".ToLower()] = value; }
            }

            /// <summary>
            /// 設定した値をもとに法人番号システムのAPIを呼び出すためのURIを構築する。
            /// </summary>
            public Uri Create()
            {
                // UriBuilderにNameValueCollectionが入らないので、UriBuilderに渡す段階で文字列に変換する
                // Each value is escaped as UTF-8, so "&", "=", "#" and "+" in a name stay part of it.
                var uriBulder = new UriBuilder(BaseUrl + m_MethodName)
                {
                    Query = string.Join("&", Array.ConvertAll(m_Collection.AllKeys, key => key + "=" + Uri.EscapeDataString(m_Collection[key] ?? string.Empty)))
                };

                // Keys keep the order in which they were first set. For example, method num with
                // Number "1234" gives BaseUrl + "num?id=<AppId>&type=12&number=1234", and a space
                // in a name is sent as %20.
                return uriBulder.Uri;
            }
        }
    }

    #endregion

}
