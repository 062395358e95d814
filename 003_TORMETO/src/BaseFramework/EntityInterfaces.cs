using System;

namespace TORMETO.BaseFramework
{
    /// <summary>整数の ID を持つエンティティ</summary>
    public interface IEntityId
    {
        /// <summary>ID</summary>
        int Id { get; set; }
    }

    /// <summary>整数の ID で識別されるマスタエンティティ</summary>
    public interface IMasterIntId
    {
    }

    /// <summary>文字列の ID で識別されるマスタエンティティ</summary>
    public interface IMasterStringId
    {
        /// <summary>ID</summary>
        string Id { get; set; }
    }

    /// <summary>コードを持つマスタエンティティ</summary>
    public interface IMasterCode
    {
        /// <summary>コード</summary>
        string Code { get; }
    }

    /// <summary>表示名を持つマスタエンティティ</summary>
    public interface IMasterEntity
    {
        /// <summary>表示用の名称</summary>
        string DisplayEntity { get; }
    }

    /// <summary>標準的なマスタエンティティ</summary>
    public interface IStandardMasterEntity
    {
    }

    /// <summary>更新日時を持つエンティティ</summary>
    public interface IEntityUpdateTime
    {
    }

    /// <summary>複合キーを持つエンティティ</summary>
    public interface IEntityMultipleKey
    {
    }

    /// <summary>独自の比較を行うオブジェクト (CustomEquatableEntityAttribute で指定)</summary>
    public interface ICustomEquatable
    {
        /// <summary>対象と等しいかどうかを返します。</summary>
        bool CustomizedEquals(object target);
    }

    /// <summary>独自の複製を行うオブジェクト (CustomClonableEntityAttribute で指定)</summary>
    public interface ICustomClonable
    {
        /// <summary>複製を返します。</summary>
        object CustomizedClone();
    }

    /// <summary>タブ区切りテキストとの相互変換ができるオブジェクト</summary>
    public interface ITextCompatible
    {
        /// <summary>テキストの値の並びに変換します。</summary>
        string[] ToTextFormat();

        /// <summary>テキストの値の並びから読み込みます。</summary>
        void Parse(string[] args);
    }

    /// <summary>キャッシュ付きリスト (CachedList&lt;T&gt;) の型を表すインターフェース</summary>
    public interface ICachedList
    {
    }
}
