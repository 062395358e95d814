/*
 * Keeps a per-SQL-template sign record in an encrypted profile file next to the template. The
 * record holds a hash, the template type, the IO type, a last write time and the lists of reading
 * and writing tables. Open decrypts any existing sign file to a uniquely named temporary copy,
 * builds a ProfileSettings over that path and deletes the copy before returning. Save writes the
 * profile back to the temporary path, encrypts it over the sign file and deletes the copy again.
 * The encrypted file is rewritten only by Save, so callers must call it before Dispose to keep
 * their changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Customize {

	internal class SqlSignSettings : IDisposable {

		/// <summary>
		/// For a template "C:\t\query.sql" the sign file is "C:\t\query.sign", and the temporary
		/// copy is "query.sign." plus a 32-hex-digit GUID inside the per-user work directory, so
		/// two concurrent opens get different copies; when no sign file exists nothing is
		/// decrypted.
		/// </summary>
		public static SqlSignSettings Open( string sqlTemplatePath ) {
			string tempPath = null;
			try {
				string path = GetSignFilePath( sqlTemplatePath );
				string baseTempPath = Tool.GetWorkDirectory(
						productName: null , isUserDependent: true );
				string uniqueId = Guid.NewGuid().ToString( "N" );
				string decryptedFileName = Path.GetFileName( path ) + "." + uniqueId;
				tempPath = Path.Combine( baseTempPath , decryptedFileName );

				if ( File.Exists( path ) ) {
					Tool.DecryptFile( path , tempPath , GetCryptoPassword() );
				}
				return new SqlSignSettings( path , tempPath );
			} finally {
				if ( tempPath != null ) {
					File.Delete( tempPath );
				}
			}
		}

		/// <summary>
		/// Hashes every byte of the template, from offset 0 to Length, with SHA-1; the file is
		/// opened read-only and closed before the hash string is returned.
		/// </summary>
		public static string ComputeSqlTemplateHash( string sqlTemplatePath ) {
			using ( var reader = new FileStream( sqlTemplatePath , FileMode.Open , FileAccess.Read ) ) {
				using ( var sha1 = new SHA1Managed() ) {
					return StringTool.ConvertToHash( sha1 , reader , 0 , reader.Length );
				}
			}
		}

		public static bool ExistsSqlSign( string sqlTemplatePath ) {
			return File.Exists( GetSignFilePath( sqlTemplatePath ) );
		}

		/// <summary>
		/// Removes the sign file together with its companion of the same name plus ".txt"; a file
		/// that is already missing is ignored by File.Delete.
		/// </summary>
		public static void Delete( string sqlTemplatePath ) {
			var signFilePath = GetSignFilePath( sqlTemplatePath );
			File.Delete( signFilePath );
			File.Delete( signFilePath + ".txt" );
		}

		public const string Extension = "sign";

		/// <summary>
		/// Filled from the profile in the constructor; from then on every edit is mirrored back
		/// into the matching profile entry.
		/// </summary>
		private TableCollection m_ReadingTables = new TableCollection();
		private TableCollection m_WritingTables = new TableCollection();

		private SqlSignSettings( string path , string tempPath ) {
			m_Path = path;
			m_TempPath = tempPath;
			m_Profile = new ProfileSettings( m_TempPath );

			// The lists are loaded before the Changed handlers are attached, so these initial Adds
			// do not rewrite the entries they were just read from.
			foreach ( string tableName in LoadReadingTables() ) {
				m_ReadingTables.Add( tableName );
			}
			foreach ( string tableName in LoadWritingTables() ) {
				m_WritingTables.Add( tableName );
			}
			m_ReadingTables.Changed += ReadingTables_Changed;
			m_WritingTables.Changed += WritingTables_Changed;
		}

		private const string SectionName = "SqlSign";
		private ProfileSettings m_Profile;
		private string m_Path;
		private string m_TempPath;

		private ProfileSection SignSection {
			get { return m_Profile.Sections[ SectionName ]; }
		}

		/// <summary>
		/// Stored as invariant "yyyy/MM/dd HH:mm:ss" text, so fractions of a second and
		/// DateTimeKind are lost on a round trip; a missing or unparseable entry reads back as
		/// DateTime.MinValue.
		/// </summary>
		public DateTime LastWriteTime {
			get {
				var result = DateTime.MinValue;
				var strValue = SignSection.Entries[ "LastWriteTime" ].GetString();
				DateTime dateTime;
				if ( string.IsNullOrEmpty( strValue ) == false &&
						DateTime.TryParse( strValue , DateTimeFormatInfo.InvariantInfo , DateTimeStyles.None , out dateTime )
				) {
					result = dateTime;
				}
				return result;
			}
			set {
				var strValue = value.ToString( "yyyy/MM/dd HH:mm:ss" , DateTimeFormatInfo.InvariantInfo );
				SignSection.Entries[ "LastWriteTime" ].SetString( strValue );
			}
		}

		private static class EntryNames {
			 public const string LastWriteTime = "LastWriteTime";
			 public const string SqlTemplateHash = "SqlTemplateHash";
			 public const string SqlTemplateType = "SqlTemplateType";
			 public const string SqlTemplateIoType = "SqlTemplateIoType";
			 public const string ReadingTables = "ReadingTables";
			 public const string WritingTables = "WritingTables";
		}

		public string SqlTemplateHash {
			get { return SignSection.Entries[ EntryNames.SqlTemplateHash ].GetString(); }
			set { SignSection.Entries[ EntryNames.SqlTemplateHash ].SetString( value ); }
		}

		public SqlTemplateType SqlTemplateType {
			// Unknown is passed to GetEnum as the fallback value for this entry.
			get { return ( SqlTemplateType ) SignSection.Entries[ EntryNames.SqlTemplateType ].GetEnum( SqlTemplateType.Unknown ); }
			set { SignSection.Entries[ EntryNames.SqlTemplateType ].SetEnum( value ); }
		}

		public SqlTemplateIoType SqlTemplateIoType {
			get { return ( SqlTemplateIoType ) SignSection.Entries[ EntryNames.SqlTemplateIoType ].GetEnum( SqlTemplateIoType.Unknown ); }
			set { SignSection.Entries[ EntryNames.SqlTemplateIoType ].SetEnum( value ); }
		}

		public IList<string> ReadingTables {
			get { return m_ReadingTables; }
		}

		/// <summary>
		/// The entry holds comma-joined names and empty pieces are dropped, so ",A,,B" loads as A
		/// and B; a name that itself contains a comma comes back split.
		/// </summary>
		private string[] LoadReadingTables() {
			return SignSection.Entries[ EntryNames.ReadingTables ]
				.GetString( string.Empty )
				.Split( new[] { ',' } , StringSplitOptions.RemoveEmptyEntries );
		}

		/// <summary>
		/// Rebuilds the whole entry on each change: adding A and then B writes "A" and then "A,B".
		/// </summary>
		private void ReadingTables_Changed( object sender , EventArgs e ) {
			var newValue = string.Join( "," , ReadingTables.ToArray() );
			SignSection.Entries[ EntryNames.ReadingTables ].SetString( newValue );
		}

		public IList<string> WritingTables {
			get { return m_WritingTables; }
		}

		private string[] LoadWritingTables() {
			return SignSection.Entries[ EntryNames.WritingTables ]
				.GetString( string.Empty )
				.Split( new[] { ',' } , StringSplitOptions.RemoveEmptyEntries );
		}

		private void WritingTables_Changed( object sender , EventArgs e ) {
			var newValue = string.Join( "," , WritingTables.ToArray() );
			SignSection.Entries[ EntryNames.WritingTables ].SetString( newValue );
		}

		/// <summary>
		/// m_Profile.Save writes plaintext to the temporary path, and that file is encrypted over
		/// the sign file only if it exists; the finally removes the plaintext even when encryption
		/// throws.
		/// </summary>
		public void Save() {
			if ( m_Profile != null ) {
				try {
					m_Profile.Save();
					if ( File.Exists( m_TempPath ) ) {
						Tool.EncryptFile( m_TempPath , m_Path , GetCryptoPassword() );
					}
				} finally {
					File.Delete( m_TempPath );
				}
			}
		}

		[Conditional( "DEBUG" )]
		private void SaveForDebug() {
			var debugPath = m_Path + ".txt";
			File.Copy( m_TempPath , debugPath , true );
		}

		/// <summary>
		/// Does not save: the handlers are detached, so the lists stop writing into the profile,
		/// which is then disposed, and any unsaved edits are discarded.
		/// </summary>
		public void Dispose() {
			m_ReadingTables.Changed -= ReadingTables_Changed;
			m_WritingTables.Changed -= WritingTables_Changed;
			if ( m_Profile != null ) {
				m_Profile.Dispose();
			}
		}

		#region 内部クラス

		/// <summary>
		/// Each mutating override calls the base first and then raises Changed, so handlers see the
		/// updated contents; Add, Insert, Remove, Clear and indexer assignment all pass through
		/// these overrides.
		/// </summary>
		private class TableCollection : Collection<string> {

			public event EventHandler Changed;

			protected override void ClearItems() {
				base.ClearItems();
				RaiseChangedEvent();
			}

			protected override void InsertItem( int index , string item ) {
				base.InsertItem( index , item );
				RaiseChangedEvent();
			}

			protected override void RemoveItem( int index ) {
				base.RemoveItem( index );
				RaiseChangedEvent();
			}

			protected override void SetItem( int index , string item ) {
				base.SetItem( index , item );
				RaiseChangedEvent();
			}

			private void RaiseChangedEvent() {
				if ( Changed != null ) {
					Changed( this , EventArgs.Empty );
				}
			}
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// Keeps the directory and swaps the extension for Extension, so "a\b.sql" becomes
		/// "a\b.sign"; a name without an extension just gets ".sign" appended.
		/// </summary>
		private static string GetSignFilePath( string sqlTemplatePath ) {
			var directoryPath = Path.GetDirectoryName( sqlTemplatePath );
			var fileNameWithoutExtension = Path.GetFileNameWithoutExtension( sqlTemplatePath );
			return Path.Combine( directoryPath , string.Format( "{0}.{1}" , fileNameWithoutExtension , Extension ) );
		}

		/// <summary>
		/// The key bytes come from the SHA-512 hash text of the built-in database password held in
		/// the server application configuration, so Open and Save must read the same configuration
		/// for a file to decrypt.
		/// </summary>
		private static byte[] GetCryptoPassword() {
			using ( var reader = ApplicationConfigReader.FromServer( false ) ) {
				return StringTool.StringToByteArray( StringTool.ConvertToSHA512Hash( reader.BuiltInDatabasePassword ) );
			}
		}

		#endregion
	}
}
