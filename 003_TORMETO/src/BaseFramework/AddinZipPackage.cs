/*
 * Packs an add-in's Config and Script folders into a System.IO.Packaging zip and unpacks it into a
 * folder named after the add-in id. AddPart recurses through the folders, stores each file as a
 * part and records its relative path and timestamps in the type string of a package relationship.
 * Decompress reads those relationships back to rebuild the paths and restore the timestamps, and
 * CopyStream moves the bytes both ways.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Packaging;
    using System.Linq;

    public class AddinZipPackage
    {
        /// <summary>
        /// Only Decompress uses it, as the name of the destination folder.
        /// </summary>
        private string m_AddinId;

        public AddinZipPackage(string addinId)
        {
            if (string.IsNullOrEmpty(addinId))
            {
                throw new ArgumentException("addinId に null または空文字列が指定されました。");
            }

            m_AddinId = addinId;
        }

        /// <summary>
        /// ホーム フォルダを圧縮ファイルとしてコンパイルします。
        /// </summary>
        /// <param name="homePath">アドインのホームディレクトリ</param>
        /// <param name="outputPath">圧縮ファイル書き出し先のパス</param>
        /// <exception cref="InvalidOperationException">ホームフォルダとしてルートフォルダが指定された場合</exception>
        public void Compress(string homePath, string outputPath)
        {
            // A null or empty home path returns without creating any output file.
            if (string.IsNullOrEmpty(homePath))
            {
                return;
            }

            var filePaths = new List<FileSystemInfo>();
            var home = new DirectoryInfo(homePath);
            if (home.Equals(home.Root))
            {
                throw new InvalidOperationException(string.Format("アドインの場所としてルートフォルダ '{0}' は指定できません。", homePath));
            }

            // Only folders named Config and Script directly under home are packed; files lying in
            // home itself are left out, and a missing folder adds nothing.
            filePaths.AddRange(home.GetDirectories("Config"));
            filePaths.AddRange(home.GetDirectories("Script"));

            // FileMode.Create replaces any existing file at outputPath.
            using (var package = Package.Open(outputPath, FileMode.Create))
            {
                AddPart(package, home, filePaths);
            }
        }

        /// <summary>
        /// パッケージに対象となるファイルを追加します。
        /// ファイルとして追加する場合は、リレーションにファイル作成日、ファイル最終更新日を、
        /// ディレクトリとして追加する場合は、再帰呼び出しを行い、例物のファイルを追加します
        /// </summary>
        /// <param name="package">Zip パッケージデータ</param>
        /// <param name="home">ホームディレクトリ</param>
        /// <param name="targets">Zipパッケージに保存する対象のファイル/ディレクトリ</param>
        private static void AddPart(Package package, DirectoryInfo home, IList<FileSystemInfo> targets)
        {
            foreach (var file in targets.OfType<FileInfo>())
            {
                // Strips the home path and one separator: home "C:\Addin\A\" is trimmed to
                // "C:\Addin\A", so file "C:\Addin\A\Config\x.ini" becomes "Config\x.ini".
                var fullName = file.FullName.Substring(home.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Length + 1);
                var partUri = PackUriHelper.CreatePartUri(new Uri(fullName, UriKind.Relative));
                // Every file gets the text/plain content type, whatever it holds.
                var part = package.CreatePart(partUri, "text/plain");

                using (var s = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    CopyStream(s, part.GetStream());
                }

                // The relationship type is "relativePath|creationBinary|lastWriteBinary";
                // Decompress splits on '|' and expects exactly this order, and ToBinary keeps the
                // DateTimeKind.
                var info = string.Format("{0}|{1}|{2}", fullName, file.CreationTime.ToBinary(), file.LastWriteTime.ToBinary()); ;
                package.CreateRelationship(part.Uri, TargetMode.Internal, info);
            }

            foreach (var dir in targets.OfType<DirectoryInfo>())
            {
                var nextTargets = new List<FileSystemInfo>();
                nextTargets.AddRange(dir.GetFiles());
                nextTargets.AddRange(dir.GetDirectories());

                // The recursion visits each subfolder's files and deeper folders, so the whole
                // tree under Config and Script is packed.
                AddPart(package, home, nextTargets);
            }
        }

        /// <summary>
        /// パッケージファイルを展開し、ホームファイルに変換します。
        /// </summary>
        /// <param name="packagePath">圧縮ファイルのパス</param>
        /// <param name="outputDirectory">展開先のディレクトリの場所。アドインの名称を付加したフォルダを作成して、その中に展開します。</param>
        /// <exception cref="InvalidOperationException">圧縮ファイルが見つからない場合、展開先のフォルダが存在しない場合</exception>
        public void Decompress(string packagePath, string outputDirectory)
        {
            if (!File.Exists(packagePath))
            {
                throw new InvalidOperationException(string.Format("アドイン圧縮ファイル '{0}' が存在しません。", packagePath));
            }

            if (!Directory.Exists(outputDirectory))
            {
                throw new InvalidOperationException(string.Format("アドイン圧縮ファイルの展開先フォルダ '{0}' が存在しません。", outputDirectory));
            }

            var homePath = Path.Combine(outputDirectory, m_AddinId);
            // An old copy of this add-in's folder is removed first; a TormetoFileIOException from
            // the removal is swallowed, so extraction goes on and overwrites files of the same
            // name.
            if (Directory.Exists(homePath))
            {
                try
                {
                    Tool.DeleteDirectory(homePath, true);
                }
                catch (TormetoFileIOException)
                {
                }
            }

            // The trailing separator keeps a sibling with a longer name out: with home
            // "C:\out\A\", the path "C:\out\AB\x" does not match.
            var homeRoot = Path.GetFullPath(homePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            using (var package = Package.Open(packagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                foreach (var r in package.GetRelationships())
                {
                    var relationshioValues = r.RelationshipType.Split('|');
                    var fullName = relationshioValues[0];;
                    // Int64.Parse throws on a malformed timestamp field.
                    var creationTime = System.Int64.Parse(relationshioValues[1]);
                    var lastWriteTime = System.Int64.Parse(relationshioValues[2]);
                    var part = package.GetPart(r.TargetUri);

                    // GetFullPath resolves ".." segments before the prefix check, so an entry such
                    // as "..\B\x" lands outside homeRoot and stops extraction with an exception.
                    var outputPath = Path.GetFullPath(Path.Combine(homePath, fullName));
                    if (!outputPath.StartsWith(homeRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidOperationException(string.Format("アドイン圧縮ファイルに展開先フォルダ外のパス '{0}' が含まれています。", fullName));
                    }
                    var dir = Path.GetDirectoryName(outputPath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    using (var s = File.Create(outputPath))
                    {
                        CopyStream(part.GetStream(), s);
                    }

                    // Times are set after writing, because writing the content would otherwise
                    // leave the current time as the last write time.
                    File.SetCreationTime(outputPath, DateTime.FromBinary(creationTime));
                    File.SetLastWriteTime(outputPath, DateTime.FromBinary(lastWriteTime));
                }
            }
        }

        private static void CopyStream(Stream source, Stream target)
        {
            // Copies in 4096-byte chunks until Read returns 0; neither stream is flushed or closed
            // here.
            const int BUFFER = 4096;
            byte[] ABytes = new byte[BUFFER];
            int NRead = 0;
            while (0 < (NRead = source.Read(ABytes, 0, BUFFER)))
            {
                target.Write(ABytes, 0, NRead);
            }
        }
    }
}
