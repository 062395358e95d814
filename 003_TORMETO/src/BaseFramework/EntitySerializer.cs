/*
 * Defines a contract for turning an object into a byte array and back, and implements it with
 * BinaryFormatter over an in-memory stream.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Entity 直列化クラス
    /// </summary>
    public abstract class EntitySerializer
    {
        /// <summary>
        /// Entityの正規化を行う
        /// </summary>
        public abstract byte[] Serialize(Type type, object entity);

        /// <summary>
        /// Entityを復元する
        /// </summary>
        public abstract object Deserialize(Type type, byte[] target);
    }

    /// <summary>
    /// Entity BinaryFormatter 直列化クラス
    /// </summary>
    public class EntitySerializer_BinaryFormatter : EntitySerializer
    {
        /// <summary>
        /// One formatter is kept per instance and reused by both Serialize and Deserialize; neither
        /// method consults its type argument.
        /// </summary>
        private IFormatter m_Formatter = new BinaryFormatter();

        /// <summary>
        /// Entity を正規化する。
        /// </summary>
        public override byte[] Serialize(Type type, object entity)
        {
            using (Stream newStream = new MemoryStream())
            {
                m_Formatter.Serialize(newStream, entity);
                newStream.Position = 0;

                // After rewinding, one Read fills an array sized to the stream's length, since a
                // MemoryStream returns all requested bytes in a single call.
                byte[] ary = new byte[newStream.Length];
                newStream.Read(ary, 0, ary.Length);

                return ary;
            }
        }

        /// <summary>
        /// Entity を正規化したのを復元する。
        /// </summary>
        public override object Deserialize(Type type, byte[] target)
        {
            using (Stream correctingStream = new MemoryStream())
            {
                // The bytes are copied into a fresh stream and rewound so deserialization starts
                // at the first byte; a null target throws at target.Length.
                correctingStream.Write(target, 0, target.Length);
                correctingStream.Position = 0;
                return m_Formatter.Deserialize(correctingStream);
            }
        }
    }
}
