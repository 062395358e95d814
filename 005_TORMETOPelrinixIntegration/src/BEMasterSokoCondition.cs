/*
 * Defines the search condition for warehouse master records. The warehouse code's single, From and
 * To values all live in one StringCondition created by the constructor. Validate asks that object
 * for problems and keeps its message for GetInvalidMessage, so call Validate before reading the
 * message.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using TORMETO.ApplicationIntegration;
	using TORMETO.BaseFramework;
	using TORMETO.Pelrinix.BusinessEntity;
	using System.Text;
	
	
	/// <summary>
	/// BEMasterSokoConditionクラスの実装です。
	/// </summary>
	[Serializable]
	public class BEMasterSokoCondition : BusinessEntityBase, IBusinessEntityBase
	{
		
		private StringCondition m_SokoCodeCondition;
		/// <summary>
		/// 倉庫コードを指定するための状態を定義するオブジェクトを取得します。
		/// </summary>
		[XmlIgnore]
		internal StringCondition SokoCodeCondition
		{
		    get { return m_SokoCodeCondition; }
		}
		
		/// <summary>
		/// 倉庫コードのシングル指定を取得または設定します。
		/// </summary>
		public string SokoCode
		{
		    get { return m_SokoCodeCondition.Single; }
		    set { m_SokoCodeCondition.Single = value; }
		}
		
		/// <summary>
		/// 倉庫コードの範囲指定の開始を取得または設定します。
		/// </summary>
		public string SokoCodeFrom
		{
		    get { return m_SokoCodeCondition.From; }
		    set { m_SokoCodeCondition.From = value; }
		}
		
		/// <summary>
		/// 倉庫コードの範囲指定の終了を取得または設定します。
		/// </summary>
		public string SokoCodeTo
		{
		    get { return m_SokoCodeCondition.To; }
		    set { m_SokoCodeCondition.To = value; }
		}
		
		private string m_InvalidMessage = string.Empty;
		
		/// <summary>
		/// 指定した情報を使用して、倉庫マスタの倉庫情報を抽出するための最初の状態を定義しているインスタンスを初期化します。
		/// 倉庫コードのシングル指定が可能な状態で初期化します。
		/// </summary>
		public BEMasterSokoCondition()
		{
			// The public properties forward to this object, so it must exist before any setter
			// runs, including when XmlSerializer fills an instance it has just built with this
			// constructor.
			this.m_SokoCodeCondition = new StringCondition(6,"倉庫コード");
		}
		
		/// <summary>
		/// 直前の妥当性チェックで検出したエラーメッセージを取得します。
		/// </summary>
		/// <returns>エラーメッセージ。エラーがない場合は空文字列を返します。</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}
		
		/// <summary>
		/// 現在の状態（未指定もしくは指定済み）にエラーの原因になる定義上の問題が存在していないかの確認を行います。
		/// </summary>
		/// <returns>問題がない場合は、true、問題がある場合は、falseを返します。</returns>
		public bool Validate()
		{
			StringBuilder errorMessage = new StringBuilder();
			// Cleared first so GetInvalidMessage reports only this call's outcome.
			m_InvalidMessage = string.Empty;
			
			if (!this.m_SokoCodeCondition.Validate())
				errorMessage.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());
			
			// AppendLine always adds a line break, so a failed check makes the length positive
			// even if its message is empty.
			if (0 < errorMessage.Length) {
				m_InvalidMessage = errorMessage.ToString();
				return false;
			}
			return true;
		}
	}
}
