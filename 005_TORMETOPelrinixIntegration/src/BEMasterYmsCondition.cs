/*
 * Defines the search condition for 直送先 records and checks it before use. The destination and
 * customer codes go through StringCondition objects and the update date through a
 * DateTimeCondition, all created in the constructor. Each free-text field is stored trimmed and
 * pairs with an internal WhereQueryOperator that its setter fills in the first time. 使用区分 and the
 * sort order accept only defined enum values and throw otherwise. Validate runs every check,
 * gathers all messages and stores them for GetInvalidMessage.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using TORMETO.ApplicationIntegration;
	using TORMETO.BaseFramework;
	using TORMETO.Pelrinix.BusinessEntity;
	using System.Text;
	
	/// <summary>
	/// BEMasterYmsConditionクラスの実装です。
	/// </summary>
	[Serializable]
	public class BEMasterYmsCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// 掛教が変更を行うと、掛教の内部バージョンが変わります。
		/// 旧バージョンで作成された要求XMLを無効にさせるために導入しているプロパティです。
		/// </summary>
		public int BEVersion { get; set; }
		
		/// <summary>
		/// Holds the single, range and list forms of the destination code; the public properties
		/// below only forward to it, so they are what XmlSerializer reads and writes.
		/// </summary>
		private StringCondition m_ChokusosakiCodeCondition;
		/// <summary>
		/// 直送先コードを指定するための状態を定義するオブジェクトを取得します。
		/// </summary>
		[XmlIgnore]
		internal StringCondition ChokusosakiCodeCondition
		{
		    get { return m_ChokusosakiCodeCondition; }
		}
		
		/// <summary>
		/// 直送先コードのシングル指定を取得または設定します。
		/// </summary>
		public string ChokusosakiCode
		{
		    get { return m_ChokusosakiCodeCondition.Single; }
		    set { m_ChokusosakiCodeCondition.Single = value; }
		}
		
		/// <summary>
		/// 直送先コードの範囲指定の開始を取得または設定します。
		/// </summary>
		public string ChokusosakiCodeFrom
		{
		    get { return m_ChokusosakiCodeCondition.From; }
		    set { m_ChokusosakiCodeCondition.From = value; }
		}
		
		/// <summary>
		/// 直送先コードの範囲指定の終了を取得または設定します。
		/// </summary>
		public string ChokusosakiCodeTo
		{
		    get { return m_ChokusosakiCodeCondition.To; }
		    set { m_ChokusosakiCodeCondition.To = value; }
		}
		
		/// <summary>
		/// 直送先コードのリスト指定を取得または設定します。
		/// </summary>
		[XmlArrayItem("ChokusosakiCode")]
		public List<string> ChokusosakiCodeList
		{
		    // Because of XmlArrayItem, each entry is serialized as a ChokusosakiCode element
		    // inside the ChokusosakiCodeList element.
		    get { return m_ChokusosakiCodeCondition.List; }
		    set { m_ChokusosakiCodeCondition.List = value; }
		}
		
		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator ChokusosakiMeiOperator;
		/// <summary>
		/// Starts empty; ChokusosakiMeiOperator stays at its default until the setter first runs.
		/// </summary>
		private string m_ChokusosakiMei = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string ChokusosakiMei
		{
		    get
		    {
		        // The setter never stores null and the field starts empty, so this getter always
		        // yields a string.
		        if (m_ChokusosakiMei != null) {
		            return m_ChokusosakiMei;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        // A null value becomes empty and trailing whitespace is removed, so "ABC  " is
		        // stored as "ABC"; leading spaces stay.
		        m_ChokusosakiMei = (value ?? string.Empty).TrimEnd();
		        // Like is chosen only while the operator is still None, so an operator set earlier
		        // is kept; even assigning null or empty moves it off None.
		        if (ChokusosakiMeiOperator == WhereQueryOperator.None) {
		            ChokusosakiMeiOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator KanaSakuinOperator;
		private string m_KanaSakuin = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string KanaSakuin
		{
		    get
		    {
		        if (m_KanaSakuin != null) {
		            return m_KanaSakuin;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_KanaSakuin = (value ?? string.Empty).TrimEnd();
		        if (KanaSakuinOperator == WhereQueryOperator.None) {
		            KanaSakuinOperator = WhereQueryOperator.LikeMatchForward;
		        }
		    }
		}

		private PermissionType m_ShiyoKubun;
		[XmlIgnore]
		internal PermissionType ShiyoKubunEnum
		{
		    get { return m_ShiyoKubun; }
		    private set
		    {
		        m_ShiyoKubun = value;
		        // The constructor never assigns 使用区分, so ShiyoKubunOperator stays None until a
		        // valid ShiyoKubun is set, which then picks Equal.
		        if (ShiyoKubunOperator == WhereQueryOperator.None) {
		            ShiyoKubunOperator = WhereQueryOperator.Equal;
		        }
		    }
		}
		
		/// <summary>
		/// 使用区分プロパティの具体的な値を部分的に返します。
		/// </summary>
		/// <returns>使用区分プロパティの具体的な値を部分的に返します。指定した値はのいずれかです。</returns>
		public short ShiyoKubun
		{
			// Returns the enum as its underlying number; before any assignment this is the enum's
			// zero value.
			get { return (short)this.ShiyoKubunEnum; }
			set {
				// Undefined values throw TormetoIntegratedException naming 使用区分 instead of being
				// stored.
				if (Enum.IsDefined(typeof(PermissionType), (int)value))
					this.ShiyoKubunEnum = (PermissionType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
			}
		}
		
		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator ShiyoKubunOperator;
		private string m_YubinBango = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string YubinBango
		{
		    get
		    {
		        if (m_YubinBango != null) {
		            return m_YubinBango;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_YubinBango = (value ?? string.Empty).TrimEnd();
		        if (YubinBangoOperator == WhereQueryOperator.None) {
		            // The postal code, like the kana index, defaults to LikeMatchForward; the
		            // name, address, telephone, fax, corporate number and comment fields default
		            // to Like.
		            YubinBangoOperator = WhereQueryOperator.LikeMatchForward;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator YubinBangoOperator;
		private string m_Jyusyo = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string Jyusyo
		{
		    get
		    {
		        if (m_Jyusyo != null) {
		            return m_Jyusyo;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_Jyusyo = (value ?? string.Empty).TrimEnd();
		        if (JyusyoOperator == WhereQueryOperator.None) {
		            JyusyoOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator JyusyoOperator;
		private string m_AitesakiTelNo = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string AitesakiTelNo
		{
		    get
		    {
		        if (m_AitesakiTelNo != null) {
		            return m_AitesakiTelNo;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_AitesakiTelNo = (value ?? string.Empty).TrimEnd();
		        if (AitesakiTelNoOperator == WhereQueryOperator.None) {
		            AitesakiTelNoOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator AitesakiTelNoOperator;
		private string m_AitesakiFaxNo = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string AitesakiFaxNo
		{
		    get
		    {
		        if (m_AitesakiFaxNo != null) {
		            return m_AitesakiFaxNo;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_AitesakiFaxNo = (value ?? string.Empty).TrimEnd();
		        if (AitesakiFaxNoOperator == WhereQueryOperator.None) {
		            AitesakiFaxNoOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator AitesakiFaxNoOperator;
		private string m_HojinBango = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string HojinBango
		{
		    get
		    {
		        if (m_HojinBango != null) {
		            return m_HojinBango;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_HojinBango = (value ?? string.Empty).TrimEnd();
		        if (HojinBangoOperator == WhereQueryOperator.None) {
		            HojinBangoOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator HojinBangoOperator;
		
		/// <summary>
		/// Built in the constructor with 13 and a caption, like the destination code, but the
		/// customer code exposes no list form.
		/// </summary>
		private StringCondition m_TokuisakiCodeCondition;
		/// <summary>
		/// 得意先コードを指定するための状態を定義するオブジェクトを取得します。
		/// </summary>
		[XmlIgnore]
		internal StringCondition TokuisakiCodeCondition
		{
		    get { return m_TokuisakiCodeCondition; }
		}
		
		/// <summary>
		/// 得意先コードのシングル指定を取得または設定します。
		/// </summary>
		public string TokuisakiCode
		{
		    get { return m_TokuisakiCodeCondition.Single; }
		    set { m_TokuisakiCodeCondition.Single = value; }
		}
		
		/// <summary>
		/// 得意先コードの範囲指定の開始を取得または設定します。
		/// </summary>
		public string TokuisakiCodeFrom
		{
		    get { return m_TokuisakiCodeCondition.From; }
		    set { m_TokuisakiCodeCondition.From = value; }
		}
		
		/// <summary>
		/// 得意先コードの範囲指定の終了を取得または設定します。
		/// </summary>
		public string TokuisakiCodeTo
		{
		    get { return m_TokuisakiCodeCondition.To; }
		    set { m_TokuisakiCodeCondition.To = value; }
		}
		
		/// <summary>
		/// Caption handed to the DateTimeCondition built in the constructor.
		/// </summary>
		private const string KosinbiCaption = "登録変更期間";
		private DateTimeCondition m_KosinbiCondition;
		/// <summary>
		/// 変更日を指定するための状態を定義するオブジェクトを取得します。
		/// </summary>
		[XmlIgnore]
		internal DateTimeCondition KosinbiCondition
		{
		    get { return m_KosinbiCondition; }
		}
		
		/// <summary>
		/// 変更日の範囲指定の開始を取得または設定します。
		/// </summary>
		public DateTime KosinbiFrom
		{
		    // The update date has only a range form; both ends forward to the DateTimeCondition.
		    get { return m_KosinbiCondition.From; }
		    set { m_KosinbiCondition.From = value; }
		}
		
		/// <summary>
		/// 変更日の範囲指定の終了を取得または設定します。
		/// </summary>
		public DateTime KosinbiTo
		{
		    get { return m_KosinbiCondition.To; }
		    set { m_KosinbiCondition.To = value; }
		}
		
		/// <summary>
		/// The private setter leaves OrderType as the only way to change the order from outside
		/// this class, so values are checked there.
		/// </summary>
		[XmlIgnore]
		internal BEMasterXYmsCondition.OrderByType OrderTypeEnum { get; private set; }
		/// <summary>
		/// 並び順プロパティの具体的な値を部分的に返します。
		/// </summary>
		/// <returns>並び順プロパティの具体的な値を部分的に返します。指定した値はのいずれかです。</returns>
		public short OrderType
		{
			// Returns the stored enum as a short; it is 0 after construction.
			get { return (short)this.OrderTypeEnum; }
			set {
				// An undefined number throws TormetoIntegratedException with the caption 表示順 when
				// assigned, instead of being stored.
				if (Enum.IsDefined(typeof(BEMasterXYmsCondition.OrderByType), (int)value))
					this.OrderTypeEnum = (BEMasterXYmsCondition.OrderByType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "表示順"));
			}
		}

		/// <summary>
		/// 条件クラスの設定内容の妥当性をチェック可能な条件かを示す値を取得または設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator CommentOperator;
		private string m_Comment = string.Empty;
		/// <summary>
		/// プロパティ名を取得または設定します。
		/// </summary>
		public string Comment
		{
		    get
		    {
		        if (m_Comment != null) {
		            return m_Comment;
		        }
		        return string.Empty;
		    }
		    set
		    {
		        m_Comment = (value ?? string.Empty).TrimEnd();
		        if (CommentOperator == WhereQueryOperator.None) {
		            CommentOperator = WhereQueryOperator.Like;
		        }
		    }
		}

		/// <summary>
		/// Text from the last Validate call; empty until Validate finds a problem, and reset at the
		/// start of each call.
		/// </summary>
		private string m_InvalidMessage = string.Empty;
		
		/// <summary>
		/// 直送先情報を抽出するための最初の状態を定義しているインスタンスを初期化します。
		/// </summary>
		public BEMasterYmsCondition()
		{
			// Set to 1 here; a value in request XML replaces it, since XmlSerializer runs this
			// constructor before setting properties.
			BEVersion = 1;
			// Each condition object must exist before its forwarding properties are used,
			// including by XmlSerializer.
			this.m_ChokusosakiCodeCondition = new StringCondition(13,"直送先コード");
			this.m_TokuisakiCodeCondition = new StringCondition(13,"得意先コード");
			this.m_KosinbiCondition = new DateTimeCondition(KosinbiCaption);
			// Cast directly, without the Enum.IsDefined check that OrderType applies.
			this.OrderTypeEnum = (BEMasterXYmsCondition.OrderByType)0;
		}
		
		/// <summary>
		/// 直前の妥当性チェックで検出したエラーメッセージを取得します。
		/// </summary>
		/// <returns>エラーメッセージ。エラーがない場合は空文字列を返します。</returns>
		public string GetInvalidMessage()
		{
			// Returns the text from the most recent Validate call without running any checks
			// itself.
			return m_InvalidMessage;
		}
		
		/// <summary>
		/// 現在の状態（未指定もしくは指定済み）にエラーの原因になる定義上の問題が存在していないかの確認を行います。
		/// </summary>
		/// <returns>問題がない場合は、true、問題がある場合は、falseを返します。</returns>
		public bool Validate()
		{
			StringBuilder errorMessage = new StringBuilder();
			// Cleared first so a passing call leaves GetInvalidMessage empty even after an earlier
			// failure.
			m_InvalidMessage = string.Empty;
			
			// Every check runs regardless of earlier failures, and messages appear in the order of
			// these checks, one line each.
			if (!this.m_ChokusosakiCodeCondition.Validate())
				errorMessage.AppendLine(this.m_ChokusosakiCodeCondition.GetInvalidMessage());
			// ValidateString reports problems by throwing TormetoBEException; each check is
			// wrapped so later checks still run. The number is the maximum length, e.g. 16 for
			// 直送先名.
			try {
				// 引数check  this.ChokusosakiMei
				StringCondition.ValidateString(this.ChokusosakiMei,true,this.ChokusosakiMei,16,"直送先名");
			} catch (TormetoBEException ex) {
				// Only TormetoBEException is caught; any other exception from ValidateString
				// leaves Validate with no stored message.
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.KanaSakuin
				StringCondition.ValidateString(this.KanaSakuin,true,this.KanaSakuin,5,"ｶﾅ索引");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.YubinBango
				StringCondition.ValidateString(this.YubinBango,true,this.YubinBango,8,"郵便番号");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.Jyusyo
				StringCondition.ValidateString(this.Jyusyo,true,this.Jyusyo,16,"住所");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.AitesakiTelNo
				StringCondition.ValidateString(this.AitesakiTelNo,true,this.AitesakiTelNo,13,"相手先ＴＥＬ");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.AitesakiFaxNo
				StringCondition.ValidateString(this.AitesakiFaxNo,true,this.AitesakiFaxNo,13,"相手先ＦＡＸ");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			try {
				// 引数check  this.HojinBango
				StringCondition.ValidateString(this.HojinBango,true,this.HojinBango,13,"法人番号");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			
			// The customer code and the 登録変更期間 range are checked through their condition objects,
			// which report failure by return value rather than by throwing.
			if (!this.m_TokuisakiCodeCondition.Validate())
				errorMessage.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
			
			if (!this.m_KosinbiCondition.Validate())
				errorMessage.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());

			// The comment is checked last, after the date range, with the same call as the other
			// free-text fields.
			try {
				// 引数check  this.Comment
				StringCondition.ValidateString(this.Comment,true,this.Comment,16,"コメント");
			} catch (TormetoBEException ex) {
				errorMessage.AppendLine(ex.Message);
			}
			
			// AppendLine adds a line break even for an empty message, so any failed check makes
			// this positive; the stored text ends with a line break.
			if (0 < errorMessage.Length) {
				m_InvalidMessage = errorMessage.ToString();
				return false;
			}
			return true;
		}
	}
}
