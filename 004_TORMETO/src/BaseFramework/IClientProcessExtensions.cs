/*
 * Builds a caller ID string that identifies a client process as acting under a built-in user. It
 * checks the arguments, loads that user for the receiver's application ID and lets the loaded user
 * compose the ID from the client's caller ID, logon data area and application alias.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <see cref="IClientProcess"/> に対する拡張メソッドを定義します。
    /// </summary>
    public static class IClientProcessExtensions
    {
        /// <summary>
        /// 組み込みユーザーとしての呼出し履歴を生成する
        /// </summary>
        /// <param name="clientInfo">クライアント情報</param>
        /// <param name="userId">組み込みユーザーID</param>
        /// <returns>組み込みユーザーの呼出し履歴</returns>
        public static string CreateCallerIdAsBuiltinUser( this IClientProcess clientInfo, string userId )
        {
            if ( clientInfo == null )
            {
                throw new ArgumentNullException( nameof( clientInfo ) );
            }

            // An empty user ID is rejected in the same way as null, with ArgumentNullException.
            if ( string.IsNullOrEmpty( userId ) )
            {
                throw new ArgumentNullException( nameof( userId ) );
            }

            // Only IDs that BECommonSystemUser recognises as built-in are accepted; other IDs
            // throw before any loading.
            if ( ! BECommonSystemUser.IsBuiltinUserId( userId ) )
            {
                throw new ArgumentException( $"ユーザーID '{userId}' は組み込みユーザーではありません。" );
            }

            // The cast with as yields null when the loaded user is not a BECommonBuiltinUser, and
            // that case is reported below like a failed load.
            var beUser = BECommonSystemUser.LoadBuiltin( clientInfo.CallReceiver.AppId, userId ) as BECommonBuiltinUser;
            if ( beUser == null )
            {
                throw new InvalidOperationException( $"組み込みユーザー '{userId}' の読み込みに失敗しました。" );
            }

            return beUser.CreateCallerId( clientInfo.CallerId, clientInfo.CallReceiver.LogOnDataArea, clientInfo.CallReceiver.AppAlias );
        }
    }
}
