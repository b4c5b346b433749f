using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Models;
using Pellazo.Common.Models.Abstractions;

namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// プロファイルストアのインターフェース
/// </summary>
/// <typeparam name="TProfile">プロファイルの派生モデル</typeparam>
public interface IProfileStore<TProfile>
   where TProfile : NamedIdentifierBase
{
   /// <summary>
   /// プロファイルの識別子と名前の一覧を非同期で取得する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイルの一覧</returns>
   Task<IReadOnlyList<NamedIdentifier>> GetProfileListAsync(CancellationToken cancellationToken = default);

   /// <summary>
   /// プロファイルの名前を非同期で取得する
   /// </summary>
   /// <param name="guid">識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイルの名前</returns>
   Task<string> GetProfileNameAsync(Guid guid, CancellationToken cancellationToken = default);

   /// <summary>
   /// プロファイルを非同期で読み込む
   /// </summary>
   /// <param name="guid">識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイル</returns>
   Task<TProfile> LoadProfileAsync(Guid guid, CancellationToken cancellationToken = default);

   /// <summary>
   /// プロファイルを非同期で保存する
   /// </summary>
   /// <param name="profile">プロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   Task SaveProfileAsync(TProfile profile, CancellationToken cancellationToken = default);

   /// <summary>
   /// プロファイルを非同期で削除する
   /// </summary>
   /// <param name="profile">削除するプロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   Task DeleteProfileAsync(TProfile profile, CancellationToken cancellationToken = default);
}
