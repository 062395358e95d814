/*
 * Static helpers used across the framework: folder paths for app data, temp work and the Script
 * folder, plus directory create, delete and ACL changes. It also hashes and checksums strings,
 * reads enum display text, rounds decimals, validates check digits for 12-digit individual and
 * 13-digit corporate numbers, and does symmetric encryption. The methods keep no state of their
 * own; the only outside state read is AppIdSwitcher, and GetUserAppDataPath consults it only once
 * it is initialized. The built-in TripleDES and Rijndael keys are rebuilt on each call by hashing
 * _fuscated output, so an encode and its decode must keep using the same index and length pairs.
 * File encryption instead derives key and IV from a caller password with a fixed salt.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using TORMETO.BaseFramework.AppIdSwitch;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// フレームワーク共通のツール (パス、暗号化、端数処理、マイナンバーのチェックデジットなど)
    /// </summary>
    public static class Tool
    {
        #region パス

        /// <summary>
        /// アプリケーションデータのパス ( &lt;spFolder&gt;\TORMETO\&lt;appId&gt; ) を返します。
        /// 実行環境の切替 (AppIdSwitcher) が初期化されていればその設定に従います。
        /// </summary>
        public static string GetUserAppDataPath(string appId, Environment.SpecialFolder spFolder)
        {
            // AppIdSwitcher.Instance creates the switcher on first read and blocks a later Setup,
            // so it is only consulted once somebody has set it up.
            if (AppIdSwitcher.IsInitialized)
            {
                return AppIdSwitcher.Instance.GetUserAppDataPath(appId, spFolder);
            }
            // Without a switcher the result is GetFolderPath(spFolder)\TORMETO\appId, the same
            // layout GetCustomAppDataPath builds for any name.
            return GetCustomAppDataPath(appId, spFolder);
        }

        /// <summary>
        /// アプリケーションデータの下のサブパスを返します。
        /// </summary>
        public static string GetUserAppDataPath(string appId, string subPath, Environment.SpecialFolder spFolder)
        {
            // If subPath is rooted, Path.Combine returns subPath alone and the app-data prefix is
            // dropped.
            return Path.Combine(GetUserAppDataPath(appId, spFolder), subPath);
        }

        /// <summary>
        /// 任意の名前のアプリケーションデータのパス ( &lt;spFolder&gt;\TORMETO\&lt;name&gt; ) を返します。
        /// </summary>
        public static string GetCustomAppDataPath(string name, Environment.SpecialFolder spFolder)
        {
            // GetFolderPath returns an empty string for a special folder that does not exist on
            // this system, and Path.Combine then yields the relative path TORMETO\name.
            return Path.Combine(Environment.GetFolderPath(spFolder), "TORMETO", name);
        }

        /// <summary>
        /// 作業用の一時ディレクトリを作成してそのパスを返します。
        /// </summary>
        /// <param name="productName">製品ごとのサブディレクトリ。null なら作業ディレクトリの直下。</param>
        /// <param name="isUserDependent">ユーザーごとに分けるかどうか</param>
        public static string GetWorkDirectory(string productName, bool isUserDependent)
        {
            // The base is <temp>\TORMETO\<user name> when isUserDependent is true, otherwise
            // <temp>\TORMETO\Shared.
            string path = Path.Combine(Path.GetTempPath(), "TORMETO", isUserDependent ? Environment.UserName : "Shared");
            // An empty productName is treated like null and leaves the path at that level.
            if (!string.IsNullOrEmpty(productName))
            {
                path = Path.Combine(path, productName);
            }
            // CreateDirectory builds any missing parents and does nothing if the folder already
            // exists, so repeated calls return the same existing path.
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// スクリプトディレクトリ (メニュー定義などを置く Script フォルダ) を探します。
        /// 見つからない場合は null を返します。
        /// </summary>
        public static string FindScriptDirectory()
        {
            return FindScriptDirectory(null);
        }

        /// <summary>
        /// 指定したディレクトリ (null なら実行ファイルのディレクトリ) とその親を順に調べ、
        /// Script フォルダを探します。見つからない場合は null を返します。
        /// </summary>
        public static string FindScriptDirectory(string hintPath)
        {
            // With no hint the search starts at the application base directory, not at the current
            // working directory.
            string dir = hintPath ?? AppDomain.CurrentDomain.BaseDirectory;
            while (!string.IsNullOrEmpty(dir))
            {
                string candidate = Path.Combine(dir, "Script");
                if (Directory.Exists(candidate))
                {
                    return candidate;
                }
                // Trailing separators are trimmed first because GetDirectoryName of a path ending
                // in a separator returns that same directory, which would repeat forever. At the
                // root it returns null or empty, and the loop stops.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            }
            return null;
        }

        /// <summary>ディレクトリを作成します。</summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>ディレクトリが存在すれば削除します。読み取り専用のファイルも削除します。</summary>
        public static void DeleteDirectory(string path, bool recursive)
        {
            // A missing directory is ignored instead of raising DirectoryNotFoundException.
            if (!Directory.Exists(path))
            {
                return;
            }
            if (recursive)
            {
                // Directory.Delete fails on read-only files, so every file in the tree has its
                // attributes reset to Normal first. A non-recursive delete only removes an empty
                // directory and needs no such pass.
                foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
            }
            Directory.Delete(path, recursive);
        }

        /// <summary>
        /// ディレクトリに指定したアカウントのアクセス権を与えます。
        /// Windows 以外 (ACL のない環境) では何もしません。
        /// </summary>
        public static void AllowToDirectorySecurity(string path, string account, FileSystemRights rights)
        {
            // On any platform other than Win32NT the method returns with nothing changed.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            DirectoryInfo info = new DirectoryInfo(path);
            // The ACL is read, amended and written back, and the change takes effect only at
            // SetAccessControl.
            DirectorySecurity security = info.GetAccessControl();
            // ContainerInherit and ObjectInherit with PropagationFlags.None make the rule cover
            // this folder, its subfolders and its files.
            security.AddAccessRule(new FileSystemAccessRule(account, rights,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            info.SetAccessControl(security);
        }

        /// <summary>
        /// 処理を実行し、ファイル操作の例外 (IO・アクセス権) を TormetoFileIOException にまとめて送出します。
        /// </summary>
        public static void ActionWithAggregatedException(Action action)
        {
            // Only IOException (including FileNotFoundException and DirectoryNotFoundException,
            // which derive from it) and UnauthorizedAccessException are wrapped, with the original
            // kept as InnerException. Any other exception passes through unchanged.
            try
            {
                action();
            }
            catch (IOException ex)
            {
                throw new TormetoFileIOException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new TormetoFileIOException(ex.Message, ex);
            }
        }

        #endregion パス

        #region 環境

        /// <summary>64 ビットの OS かどうか</summary>
        public static bool Is64BitOperatingSystem { get { return Environment.Is64BitOperatingSystem; } }

        /// <summary>64 ビットのプロセスかどうか</summary>
        public static bool Is64BitProcess { get { return Environment.Is64BitProcess; } }

        #endregion 環境

        #region 文字列

        /// <summary>Shift-JIS のバイト数で文字列の長さを返します。</summary>
        public static int GetStringLength(string value)
        {
            return StringTool.GetStringLength(value);
        }

        /// <summary>16 進文字列をバイト配列に変換します。</summary>
        public static byte[] StringToByteArray(string value)
        {
            return StringTool.StringToByteArray(value);
        }

        /// <summary>文字列 (UTF-8) の SHA-512 ハッシュ値を返します。</summary>
        public static byte[] ConvertToSHA512Hash(string value)
        {
            using (SHA512 sha = SHA512.Create())
            {
                // Null is hashed as the empty string, and the result is always 64 bytes.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty));
            }
        }

        /// <summary>列挙値の EnumFieldTextAttribute の文字列を返します。属性がなければ null。</summary>
        public static string GetEnumFieldText(Enum value)
        {
            return value == null ? null : GetEnumFieldText(value.GetType(), value);
        }

        /// <summary>列挙型の値の EnumFieldTextAttribute の文字列を返します。属性がなければ null。</summary>
        public static string GetEnumFieldText(Type enumType, object value)
        {
            // Enum.GetName returns null for a value with no named member, such as a combination of
            // flags, so such values give null instead of throwing.
            string name = Enum.GetName(enumType, value);
            if (name == null)
            {
                return null;
            }
            FieldInfo field = enumType.GetField(name);
            EnumFieldTextAttribute attr = (EnumFieldTextAttribute)Attribute.GetCustomAttribute(field, typeof(EnumFieldTextAttribute));
            return attr == null ? null : attr.Text;
        }

        /// <summary>
        /// 日付・時刻の書式 (yyyy/MM/dd など。"{0:yyyy/MM/dd}" のような複合書式も可) かどうかを返します。
        /// </summary>
        public static bool IsDateTimeFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                return false;
            }
            // Quoted literals are not specifiers.
            string plain = Regex.Replace(format, "'[^']*'|\"[^\"]*\"", string.Empty);
            // When IntDate.CustomDateFormatPattern matches, only group 2 of each match is kept, so
            // text outside those groups is no longer examined.
            if (IntDate.CustomDateFormatPattern.IsMatch(plain))
            {
                plain = string.Concat(IntDate.CustomDateFormatPattern.Matches(plain).Cast<Match>()
                    .Select(m => m.Groups[2].Value));
            }
            // The result is true if any of y, M, d, g, H, h, m or s remains, and the test is
            // case-sensitive. So "HH:mm" gives true, "N2" and "D" give false, and "'yyyy'" gives
            // false because the quoted part was removed.
            return Regex.IsMatch(plain, "[yMdgHhms]");
        }

        /// <summary>文字列 (UTF-8) の CRC-32 チェックサムを返します。</summary>
        public static int ComputeCrc32Checksum(string value)
        {
            // The register starts as all ones. Each byte is XORed into its low bits, followed by
            // eight right shifts that XOR in the constant whenever the dropped bit was 1.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            // The register is inverted and reinterpreted as signed, so results of 0x80000000 and
            // above come out negative. An empty or null string gives 0.
            return unchecked((int)~crc);
        }

        #endregion 文字列

        #region 端数処理

        /// <summary>
        /// 小数点以下 digits 桁に端数処理します。
        /// 切り捨て・切り上げは 0 からの絶対値で、四捨五入は 0 から遠い方へ丸めます。
        /// </summary>
        public static decimal Round(decimal value, int digits, FractionRoundType roundType)
        {
            // scale is 10^digits. For digits of 0 or less it stays 1, so RoundDown and RoundUp
            // then work on whole units.
            decimal scale = 1m;
            for (int i = 0; i < digits; i++)
            {
                scale *= 10m;
            }
            switch (roundType)
            {
                case FractionRoundType.RoundDown:
                    // Truncate moves toward zero: at two digits, 1.239 becomes 123.9 → 123 → 1.23,
                    // and -1.239 becomes -1.23.
                    return decimal.Truncate(value * scale) / scale;
                case FractionRoundType.RoundUp:
                    decimal truncated = decimal.Truncate(value * scale);
                    // A value already exact at this scale is returned unchanged, so 1.23 stays
                    // 1.23.
                    if (truncated == value * scale)
                    {
                        return truncated / scale;
                    }
                    // Otherwise one unit is added away from zero: 1.231 gives 123 + 1 = 124 →
                    // 1.24, and -1.231 gives -123 - 1 = -124 → -1.24.
                    return (truncated + (value < 0 ? -1m : 1m)) / scale;
                case FractionRoundType.RoundOff:
                    // Midpoints go away from zero, so 1.235 → 1.24 and -1.235 → -1.24. Math.Round
                    // accepts digits only from 0 to 28.
                    return Math.Round(value, digits, MidpointRounding.AwayFromZero);
                default:
                    throw new ArgumentOutOfRangeException("roundType", "端数処理の方法が指定されていません。");
            }
        }

        /// <summary>小数点以下 digits 桁で切り捨てます。</summary>
        public static decimal RoundDown(decimal value, int digits)
        {
            return Round(value, digits, FractionRoundType.RoundDown);
        }

        #endregion 端数処理

        #region マイナンバー

        /// <summary>
        /// 個人番号 (12 桁) のチェックデジットが正しいかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 検査用数字 = 11 − (Σ Pn × Qn を 11 で割った余り)。余りが 1 以下なら 0。
        /// Pn は検査用数字を除いた右から n 桁目の数字、Qn は n ≤ 6 で n + 1、7 ≤ n で n − 5。
        /// </remarks>
        public static bool CheckPersonMyNumber(string number)
        {
            // Anything other than exactly twelve ASCII digits is rejected, and full-width digits
            // count as invalid.
            if (number == null || number.Length != 12 || !number.All(c => '0' <= c && c <= '9'))
            {
                return false;
            }
            int sum = 0;
            // n counts from the right over the first eleven digits, so index 11 - n runs from 10
            // down to 0. The weights are 2 to 7 for n 1 to 6, and 2 to 6 for n 7 to 11.
            for (int n = 1; n <= 11; n++)
            {
                int p = number[11 - n] - '0';
                int q = n <= 6 ? n + 1 : n - 5;
                sum += p * q;
            }
            int remainder = sum % 11;
            // Worked case 123456789018: the weighted sum is 212, 212 % 11 = 3, and the check is 11
            // - 3 = 8, matching the last digit. Remainders 0 and 1 give 0.
            int check = remainder <= 1 ? 0 : 11 - remainder;
            return check == number[11] - '0';
        }

        /// <summary>
        /// 法人番号 (13 桁) のチェックデジットが正しいかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 先頭の検査用数字 = 9 − (Σ Pn × Qn を 9 で割った余り)。
        /// Pn は検査用数字を除いた右から n 桁目の数字、Qn は n が奇数で 1、偶数で 2。
        /// </remarks>
        public static bool CheckCorporateMyNumber(string number)
        {
            // As with the personal number, anything other than exactly thirteen ASCII digits is
            // rejected.
            if (number == null || number.Length != 13 || !number.All(c => '0' <= c && c <= '9'))
            {
                return false;
            }
            int sum = 0;
            // Index 13 - n runs from 12 down to 1, skipping the leading check digit. The weights
            // alternate 1, 2, starting at the rightmost digit.
            for (int n = 1; n <= 12; n++)
            {
                int p = number[13 - n] - '0';
                int q = n % 2 == 1 ? 1 : 2;
                sum += p * q;
            }
            // The result lies in 1 to 9, so a leading 0 never validates. For 7123456789012 the sum
            // is 74, 74 % 9 = 2, and the check is 9 - 2 = 7.
            int check = 9 - sum % 9;
            return check == number[0] - '0';
        }

        #endregion マイナンバー

        #region 暗号化

        /// <summary>
        /// 組み込みの鍵の素材を返します。
        /// </summary>
        /// <remarks>
        /// この製品独自の値です (元の製品の値ではないので、元の製品で暗号化されたファイルは復号できません)。
        /// key が 0 なら 16 桁、それ以外は 10 桁の 16 進文字列です。
        /// </remarks>
        public static string _fuscated(int index, int key, bool even)
        {
            // The seed depends only on the three arguments, so equal arguments give equal output,
            // and every key derived from it stays the same across runs.
            string seed = string.Format("TORMETO.BaseFramework/{0}/{1}/{2}", index, key, even ? "E" : "O");
            using (SHA256 sha = SHA256.Create())
            {
                string hex = StringTool.ByteArrayToString(sha.ComputeHash(Encoding.UTF8.GetBytes(seed)));
                return hex.Substring(0, key == 0 ? 16 : 10);
            }
        }

        /// <summary>パスワードと初期化ベクタから TripleDES の鍵 (24 バイト) を作成します。</summary>
        public static byte[] CreateTripleDESCryptoKey(byte[] password, byte[] iv)
        {
            // PBKDF2 runs 1000 iterations over the password with the padded IV as salt. The same
            // password and IV therefore always give the same 24-byte key.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, PadSalt(iv), 1000))
            {
                return derive.GetBytes(24);
            }
        }

        private static byte[] PadSalt(byte[] salt)
        {
            // Rfc2898DeriveBytes needs a salt of at least 8 bytes.
            byte[] result = new byte[Math.Max(8, salt == null ? 0 : salt.Length)];
            // A null or shorter salt ends up zero-padded to eight bytes, and a longer one is
            // copied whole.
            if (salt != null)
            {
                Array.Copy(salt, result, salt.Length);
            }
            return result;
        }

        private static byte[] BuiltInKey(int index, int length)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // Both parity variants of _fuscated for the index are concatenated and hashed,
                // giving 32 bytes. length must not exceed 32, or Array.Copy throws.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(_fuscated(index, 0, false) + _fuscated(index, 0, true)));
                byte[] result = new byte[length];
                Array.Copy(hash, result, length);
                return result;
            }
        }

        /// <summary>組み込みの鍵で文字列を TripleDES 暗号化し、Base64 文字列で返します。</summary>
        public static string EncodeByTripleDES(string value)
        {
            // Null and empty become empty without encrypting, and DecodeByTripleDES maps empty
            // back to empty, so the pair round-trips for these inputs.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            // The key comes from index 2 (24 bytes) and the IV from index 3 (8 bytes, the
            // TripleDES block size). DecodeByTripleDES must use the same pair.
            using (TripleDES tdes = TripleDES.Create())
            using (ICryptoTransform encryptor = tdes.CreateEncryptor(BuiltInKey(2, 24), BuiltInKey(3, 8)))
            {
                byte[] plain = Encoding.UTF8.GetBytes(value);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>EncodeByTripleDES で暗号化した文字列を復号します。</summary>
        /// <exception cref="FormatException">Base64 文字列でない場合</exception>
        /// <exception cref="CryptographicException">組み込みの鍵で復号できない場合</exception>
        public static string DecodeByTripleDES(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            using (TripleDES tdes = TripleDES.Create())
            using (ICryptoTransform decryptor = tdes.CreateDecryptor(BuiltInKey(2, 24), BuiltInKey(3, 8)))
            {
                // FromBase64String throws FormatException for non-Base64 input before any
                // decryption starts.
                byte[] cipher = Convert.FromBase64String(value);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        /// <summary>組み込みの鍵で AES (Rijndael) 暗号化します。</summary>
        public static byte[] EncryptByRijndael(byte[] value)
        {
            // Index 4 supplies a 32-byte key and index 5 a 16-byte IV. DecryptByRijndael(byte[])
            // uses the same pair, so changing either breaks existing ciphertext.
            return EncryptByRijndael(value, BuiltInKey(4, 32), BuiltInKey(5, 16));
        }

        /// <summary>組み込みの鍵で AES (Rijndael) 復号します。</summary>
        public static byte[] DecryptByRijndael(byte[] value)
        {
            return DecryptByRijndael(value, BuiltInKey(4, 32), BuiltInKey(5, 16));
        }

        /// <summary>指定した鍵と初期化ベクタで AES (Rijndael) 暗号化します。</summary>
        public static byte[] EncryptByRijndael(byte[] value, byte[] key, byte[] iv)
        {
            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, so iv must
            // be 16 bytes and key 16, 24 or 32 bytes.
            using (RijndaelManaged aes = new RijndaelManaged())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
            {
                // The whole array is processed in one call with padding added, so the output
                // length is a multiple of 16 bytes.
                return encryptor.TransformFinalBlock(value, 0, value.Length);
            }
        }

        /// <summary>指定した鍵と初期化ベクタで AES (Rijndael) 復号します。</summary>
        public static byte[] DecryptByRijndael(byte[] value, byte[] key, byte[] iv)
        {
            using (RijndaelManaged aes = new RijndaelManaged())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
            {
                // Padding is stripped here, so the result has the original plaintext length.
                return decryptor.TransformFinalBlock(value, 0, value.Length);
            }
        }

        private static SymmetricAlgorithm CreateFileCipher(byte[] password)
        {
            RijndaelManaged aes = new RijndaelManaged();
            // The salt is fixed, so one password always yields the same key and IV for every file.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes("TORMETO.File"), 1000))
            {
                // Key and then IV are read from one derived stream in this order. Swapping the two
                // calls would change both values, and files already encrypted would no longer
                // decrypt.
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            // The caller owns the returned algorithm and must dispose it.
            return aes;
        }

        /// <summary>ファイルをパスワードで暗号化して別のファイルに書き出します。</summary>
        public static void EncryptFile(string sourcePath, string destinationPath, byte[] password)
        {
            // The CryptoStream is disposed before output, which writes the final padded block into
            // the file before the file closes.
            using (SymmetricAlgorithm aes = CreateFileCipher(password))
            using (FileStream input = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            using (FileStream output = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                input.CopyTo(crypto);
            }
        }

        /// <summary>EncryptFile で暗号化したファイルを復号して別のファイルに書き出します。</summary>
        public static void DecryptFile(string sourcePath, string destinationPath, byte[] password)
        {
            // The destination is created or truncated before the source is opened, so a missing
            // source still leaves an empty destination file.
            using (FileStream output = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            {
                DecryptFile(sourcePath, output, password);
            }
        }

        /// <summary>
        /// EncryptFile で暗号化したファイルを復号してストリームに書き込み、ストリームを先頭に戻します。
        /// </summary>
        public static void DecryptFile(string sourcePath, Stream destination, byte[] password)
        {
            // destination is not disposed here; ownership stays with the caller.
            using (SymmetricAlgorithm aes = CreateFileCipher(password))
            using (FileStream input = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
            {
                crypto.CopyTo(destination);
            }
            // After flushing, a seekable destination is rewound to position 0 so the caller can
            // read the decrypted data at once. A non-seekable stream stays at its end.
            destination.Flush();
            if (destination.CanSeek)
            {
                destination.Seek(0, SeekOrigin.Begin);
            }
        }

        #endregion 暗号化
    }
}
