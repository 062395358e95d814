#region 名前

// このファイルで使用している .NET Framework のクラス
using System;
using System.Xml;
using System.Data;

#endregion

namespace TORMETO.BaseFramework.ProgramLock
{
	/// <summary>
	/// 処理ロックの対象の処理 1 個に関する情報を格納する型です。
	/// </summary>
	[System.Serializable()]
	[System.Diagnostics.DebuggerStepThrough()]
	public class LockProgramTarget
	{
		#region プロティ ***************************************************************
		/// <summary>
		/// 処理ロックの対象の処理を ProgramLockConfiguration.Programs の要素を指定する ID で取得または設定します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string TargetId { get; set; }

		/// <summary>
		/// LockProgramTarget の親に当たる LockProgramTargetCollection のインスタンスを取得または設定します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		internal LockProgramTargetCollection Parent { get; set; }
		#endregion

		#region コンストラクタ *********************************************************
		/// <summary>
		/// LockProgramTarget の新しいインスタンスを初期化します。
		/// ロック対象の処理 ID を指定します。
		/// </summary>
		/// <param name="id"></param>
		/// <remarks></remarks>
		public LockProgramTarget(string id)
		{
			if (id == null) {
				throw new ArgumentException("LockProgramTargetのコンストラクタに null の処理IDを指定することはできません。");
			}
			// Ids are trimmed so " A " and "A" name the same target.
			this.TargetId = id.Trim();
		}
		#endregion

		#region プロティ *************************************************************
		#region LockProgramTarget.TargetName
		/// <summary>
		/// このインスタンスが表す処理ロックの相手側プログラムの名称を取得します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks>Programs コレクションの要素を指し示す文字列を返します。</remarks>
		public string TargetName { get {
			LockProgram program = this.Config.Programs[this.TargetId];
			// A dangling id returns a fixed placeholder name instead of throwing.
			if (program == null) {
				//整合性のとれていない項目の場合、固定の文字列を返す
				return "(対応する処理が見つかりません)";
			}
			return program.Name;
		} }
		#endregion

		#region LockProgramTarget.TargetAllProgram
		/// <summary>
		/// このインスタンスが指す LockProgram クラスのインスタンスが全てのプログラムをロックするかどうかを調べます。
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool TargetAllProgram { get {
			LockProgram target = this.Config.Programs[this.TargetId];
			if (target == null) {
				return false;
			}
			return target.LockAllProgram;
		} }
		#endregion

		#region LockProgramTarget.IsTargetExist
		/// <summary>
		/// ロック対象の処理が存在するかどうかを取得します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks>TargetId が ProgramLockConfiguration.Programs に存在するかを確認します。</remarks>
		public bool IsTargetExist { get { return this.Config.Programs[this.TargetId] != null; } }
		#endregion

		#region LockProgramTarget.IsEachExclusive
		/// <summary>
		/// 排他制御が処理ごとに有効な場合に、名称が指す先の処理と排他制御を行うかどうかを取得します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IsEachExclusive { get {
			LockProgram target = this.Config.Programs[this.TargetId];

			// 対象が存在しない
			if (target == null) {
				// A missing target counts as not exclusive, so Validate reports it as an error.
				return false;
			}

			// 全体が排他制御の時は利用できないメソッド
			if ((this.Parent.TargetMode != LockMode.Each)) {
				return false;
			}

			// Asks whether the other program lists the owner of this target, i.e. whether the lock
			// runs both ways.
			return target.IsExclusive(this.Program.Id);
		} }
		#endregion
		#endregion

		#region メソッド ***************************************************************
		#region LockProgramTarget.LockEither
		/// <summary>
		/// このインスタンスが指す処理が存在する場合で、まだ逆相手に同様のロック対象が無い場合に、その処理に
		/// 自分へのロック対象を追加します。
		/// </summary>
		/// <remarks>存在しないか既に逆方向がロック対象である場合は何もしません。</remarks>
		public void LockEither()
		{
			LockProgram target = this.Config.Programs[this.TargetId];
			if (target == null) {
				return;
			}
			// Adds the reverse entry only when the other program lacks one for this owner, so
			// calling this repeatedly leaves a single reverse target.
			if (target.LockTargets[Program.Id] == null) {
				target.LockTargets.Add(new LockProgramTarget(Program.Id));
			}
		}
		#endregion

		#region LockProgramTarget.Validate
		/// <summary>
		/// ロック対象の正当性について調べます。
		/// </summary>
		/// <returns> True 正常である。False エラーが発見された。</returns>
		/// <remarks></remarks>
		public bool Validate()
		{
			// 処理が存在しない
			if (IsTargetExist == false) {
				return false;
			}

			// 処理が存在する
			if ((Parent.TargetMode != LockMode.Each)) {
				// 全体制御では、片方の制御のみであった場合は、両方向の制御に修正する。
				// これは 対象が存在する場合に修正が走るため、存在しないエラーと区別がつかない。
				return true;
			}

			// In Each mode a one-sided target is an error; only the other modes accept it, as
			// their check ends above.
			if (!this.IsEachExclusive) {
				// 対象としているプログラムが自分を対象としていない
				return false;
			}

			// 全てのプログラムの場合は、自分自身がロックしないと意味が無い
			if (this.TargetAllProgram) {
				// A target that locks all programs must be set on this program itself, so pointing
				// at it from here fails.
				return false;
			}

			return true;
		}
		#endregion
		#endregion

		#region ユーテリティ ***********************************************************
		/// <summary>
		/// Parent から親の ProgramLockConfiguration のインスタンスを取得します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		private ProgramLockConfig Config {
			// Walks four parents up: target collection, owning program, program collection,
			// configuration. Throws NullReferenceException if any link is unset, so every property
			// reading Config needs the target attached to a full tree first.
			get { return Parent.Parent.Parent.Parent; }
		}
		/// <summary>
		/// Parent から親の LockProgram のインスタンスを取得します。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		private LockProgram Program {
			get { return Parent.Parent; }
		}

		/// <summary>
		/// 指定したオブジェクトをテストします。同じ値かどうかを返します。
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public override bool Equals(object obj)
		{
			if (obj == null) {
				return false;
			}
			if ((GetType() != obj.GetType())) {
				return false;
			}
			// Reference equality is checked after the type test; both paths end in the id
			// comparison anyway.
			if (this == obj) {
				return true;
			}

			// Equality goes only by TargetId, matching GetHashCode, so two targets with the same
			// id under different parents compare equal.
			return this.TargetId == (obj as LockProgramTarget).TargetId;
		}

		/// <summary>
		/// ハッシュコードを返します。
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public override int GetHashCode()
		{
			return this.TargetId.GetHashCode();
		}

		/// <summary>
		/// LockProgramTarget.ToString メソッドは TargetId プロパティの処理 ID を指す文字列を返します。
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public override string ToString()
		{
			return this.TargetId;
		}
		#endregion

		#region シリアル化 *************************************************************
		/// <summary>
		/// データのシリアル化を実行します。
		/// </summary>
		/// <param name="newLocks">LockProgramTargets 要素</param>
		/// <returns></returns>
		/// <remarks></remarks>
		internal XmlElement ToXml(XmlNode newLocks)
		{
			XmlDocument doc = newLocks.OwnerDocument;
			XmlElement TargetNode = doc.CreateElement("Target");
			TargetNode.AppendChild(doc.CreateTextNode(this.TargetId));

			return TargetNode;
		}
		/// <summary>
		/// データのシリアル化を実行します (デバッグ用)。
		/// </summary>
		/// <param name="programId"></param>
		/// <param name="lockProgramTargets"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		internal DataRow ToDataSet(string programId, DataTable lockProgramTargets)
		{
			DataRow row = lockProgramTargets.NewRow();
			row["ProgramId"] = programId;
			row["TargetProgramId"] = TargetId;
			return row;
		}

		/// <summary>
		/// XmlTextReader から逆シリアル化を実行し、新しいインスタンスを返します。
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		internal static LockProgramTarget FromXml(XmlTextReader reader)
		{
			// Starts empty because the constructor rejects null; the id is filled from the text
			// node below.
			LockProgramTarget programTarget = new LockProgramTarget(string.Empty);

			//Textを見つける
			while (!(reader.NodeType == XmlNodeType.Text)) {
				// An end tag before any text means an empty Target element, which yields null.
				if (reader.NodeType == XmlNodeType.EndElement) {
					//エレメント終了が出現した
					return null;
				}
				reader.Read();
			}
			// The text is stored untrimmed, unlike the constructor path, so surrounding spaces
			// stay in the id.
			programTarget.TargetId = reader.Value;

			//終了タグを見つける
			while (!(reader.NodeType == XmlNodeType.EndElement)) {
				reader.Read();
			}

			// Empty ids are dropped: the caller receives null instead of a target.
			if (programTarget.TargetId.Length == 0) {
				return null;
			}
			return programTarget;
		}
		/// <summary>
		/// DataRow から逆シリアル化を実行し、新しいインスタンスを返します (デバッグ用)。
		/// </summary>
		/// <param name="lockRow"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		internal static LockProgramTarget FromDataSet(DataRow lockRow)
		{
			// The cast throws when the cell holds DBNull; an empty or all-space id gives null
			// after trimming.
			LockProgramTarget programTarget = new LockProgramTarget((string)lockRow["TargetProgramId"]);
			if (programTarget.TargetId.Length == 0) {
				return null;
			}

			return programTarget;
		}
		#endregion
	}
}
