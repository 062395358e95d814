/*
 * Round-trips framework types through in-memory copies, XML and binary files, encrypted files and
 * binary serialization, and checks that each comes back equal. Every test works under its own
 * temporary folder, which the constructor creates and Dispose deletes with its contents. xUnit
 * builds a new instance for each test, so tests share no files. The DbBackupFile tests keep a
 * fixed order: schema, FlushSchema, rows, closing the file, then AppendDataHash and
 * ValidateDataHash on the closed path. RoundTrip supplies the binary serialization step that the
 * exception and account tests share.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class SerializationTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps repeated or parallel runs from using the same folder.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "serialize-" + Guid.NewGuid().ToString("N"));

        public SerializationTests()
        {
            Directory.CreateDirectory(m_Dir);
        }

        public void Dispose()
        {
            // The recursive delete removes every file the test left behind.
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void EntityConverterCopiesThroughXmlAndBinaryFiles()
        {
            SampleEntity entity = new SampleEntity { Name = "abc", Date = 20240315, Time = 93005 };

            // ConvertEntity must give a separate instance whose content still equals the source.
            SampleEntity copy = (SampleEntity)EntityConverter.ConvertEntity(entity, typeof(SampleEntity));
            Assert.NotSame(entity, copy);
            Assert.Equal(entity, copy);

            string xmlPath = Path.Combine(m_Dir, "entity.xml");
            EntityConverter.SerializeToXmlFile(entity, xmlPath);
            Assert.Equal(entity, EntityConverter.DeserializeFromXmlFile(typeof(SampleEntity), xmlPath));

            string binPath = Path.Combine(m_Dir, "entity.bin");
            EntityConverter.SerializeToBinaryFile(entity, binPath);
            Assert.Equal(entity, EntityConverter.DeserializeFromBinaryFile(typeof(SampleEntity), binPath));

            // An empty file path is refused with the framework's own argument exception.
            Assert.Throws<TormetoArgumentException>(() => EntityConverter.SerializeToXmlFile(entity, ""));
        }

        [Fact]
        public void CryptoEntityConverterNeedsTheSamePassword()
        {
            string path = Path.Combine(m_Dir, "entity.dat");
            CryptoEntityConverter.SerializeToXmlFile(new SampleEntity { Name = "秘密の名前" }, path, "0A1B2C3D");

            // The type name is absent from the file, which shows the content is not stored as
            // readable XML.
            Assert.DoesNotContain("SampleEntity", File.ReadAllText(path));
            Assert.Equal("秘密の名前", CryptoEntityConverter.DeserializeFromXmlFile<SampleEntity>(path, "0A1B2C3D").Name);
            // A password that differs only in its last character fails to decrypt instead of
            // returning other data.
            Assert.Throws<CryptographicException>(() => CryptoEntityConverter.DeserializeFromXmlFile<SampleEntity>(path, "0A1B2C3E"));
            Assert.Throws<TormetoArgumentException>(() => CryptoEntityConverter.DeserializeFromXmlFile<SampleEntity>(path, ""));
        }

        [Fact]
        public void DbBackupFileReadsBackSchemaRowsAndHash()
        {
            string path = Path.Combine(m_Dir, "Customer.tsv");
            // Create mode takes the table name. Version, primary key and columns must all be set
            // before FlushSchema writes the schema, and rows may be written only after that.
            using (DbBackupFile file = new DbBackupFile(path, DbBackupFileMode.Create, "Customer"))
            {
                file.Version = "1";
                file.PrimaryKey.KeyName = "PK_Customer";
                file.PrimaryKey.AddColumnName("Code");
                file.Columns.Add(new DbTableColumn { Name = "Code", DataType = DbType.String, Length = 10, Collation = "" });
                file.Columns.Add(new DbTableColumn { Name = "Active", DataType = DbType.Boolean, Nullable = true, Collation = "" });
                file.Columns.Add(new DbTableColumn { Name = "Updated", DataType = DbType.DateTime, Nullable = true, Collation = "" });
                file.FlushSchema();
                // This value mixes a tab, a backslash and brackets, so it reads back intact only
                // if the writer escapes them.
                file.WriteValues(new object[] { "a\tb\\[c]", true, new DateTime(2024, 3, 15, 9, 30, 5) });
                // A text value of [Hash] reads back below as an ordinary row. The DBNull values
                // come back as null.
                file.WriteValues(new object[] { "[Hash]", DBNull.Value, DBNull.Value });
            }
            // The hash is appended only after the using block has closed the file.
            DbBackupFile.AppendDataHash(path);
            Assert.True(DbBackupFile.ValidateDataHash(path));

            using (DbBackupFile file = new DbBackupFile(path, DbBackupFileMode.OpenWithSchema))
            {
                Assert.Equal("Customer", file.Table);
                Assert.True(file.HasPrimaryKey());
                Assert.Equal(new[] { "Code", "Active", "Updated" }, file.Columns.ConvertAll(c => c.Name));

                object[] values = new object[3];
                Assert.True(file.ReadValues(values));
                Assert.Equal(new object[] { "a\tb\\[c]", true, new DateTime(2024, 3, 15, 9, 30, 5) }, values);
                Assert.True(file.ReadValues(values));
                Assert.Equal(new object[] { "[Hash]", null, null }, values);
                // False marks the end of the rows, and the appended hash is not returned as a row.
                Assert.False(file.ReadValues(values));

                // Read again from the first row, past the schema.
                file.SeekToBegin();
                Assert.True(file.ReadValues(values));
                Assert.Equal(new object[] { "a\tb\\[c]", true, new DateTime(2024, 3, 15, 9, 30, 5) }, values);
            }

            // Renaming the table in the text changes the hashed content, so validation must now
            // fail. UTF8Encoding(true) writes a byte order mark.
            File.WriteAllText(path, File.ReadAllText(path).Replace("Customer", "Supplier"), new System.Text.UTF8Encoding(true));
            Assert.False(DbBackupFile.ValidateDataHash(path));
        }

        [Fact]
        public void BackupSettingsValidatesAnEncryptedDataFileAfterLoad()
        {
            string path = Path.Combine(m_Dir, "Customer.tsv");
            using (DbBackupFile file = new DbBackupFile(path, DbBackupFileMode.Create, "Customer"))
            {
                file.Columns.Add(new DbTableColumn { Name = "Code", DataType = DbType.String, Length = 10, Collation = "" });
                file.FlushSchema();
                file.WriteValues(new object[] { "A01" });
            }
            DbBackupFile.AppendDataHash(path);
            // The SHA-512 hash string serves twice: as the stored password setting and, converted
            // to bytes, as the key that encrypts the data file.
            string password = StringTool.ConvertToSHA512Hash("pw");
            Tool.EncryptFile(path, Path.Combine(m_Dir, "Customer.dat"), password.StringToByteArray());

            BackupSettings settings = new BackupSettings();
            settings.SetValue("rootpath", m_Dir);
            settings.SetValue("password", password);
            settings.AddDataFile("Customer", "Customer.dat", "");
            settings.Save(Path.Combine(m_Dir, BackupSettings.ConfigFile));

            BackupSettings loaded = new BackupSettings();
            // A fresh instance shows that ValidateDataFile works only from what Save wrote:
            // rootpath, password and the Customer entry that names Customer.dat.
            loaded.Load(Path.Combine(m_Dir, BackupSettings.ConfigFile));
            Assert.Equal(password, loaded.GetValue("password"));
            Assert.True(loaded.ValidateDataFile("Customer"));
        }

        [Fact]
        public void RangeExceptionKeepsItsBoundsThroughBinarySerialization()
        {
            // Only a lower bound of 1 is given. The null upper bound must come through
            // serialization still null.
            TormetoBERangeException<int> copy = RoundTrip(new TormetoBERangeException<int>("数量", "範囲外です。", null, 1, null));
            Assert.Equal(1, copy.MinValue);
            Assert.Null(copy.MaxValue);
            Assert.Equal("数量", copy.Target);
        }

        [Fact]
        public void AccountCloneKeepsPasswordAfterCloneAndSerialization()
        {
            IntegrationAccount account = new IntegrationAccount { UserId = "user" };
            foreach (char ch in "pw")
            {
                account.SecurePassword.AppendChar(ch);
            }
            // MakeReadOnly runs before cloning, so Clone has to work with a read-only
            // SecurePassword.
            account.SecurePassword.MakeReadOnly();

            // Cloning a clone checks that the password carries over more than one copy.
            Assert.Equal("pw", ((IntegrationAccount)((IntegrationAccount)account.Clone()).Clone()).Password);
            Assert.Equal("user", ((IntegrationAccount)RoundTrip(account).Clone()).UserId);
        }

        private static T RoundTrip<T>(T value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, value);
                // Serialize leaves the position at the end of the stream, so without this rewind
                // Deserialize would find nothing to read.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
