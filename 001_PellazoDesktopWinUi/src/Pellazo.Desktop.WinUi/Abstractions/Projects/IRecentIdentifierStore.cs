using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Models;

namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// 最近使用した項目を管理するストアのインターフェース
/// </summary>
public interface IRecentIdentifierStore
{
   /// <summary>
   /// 最近使用した項目の一覧を非同期で取得する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   Task<IReadOnlyList<NamedIdentifier>> GetRecentListAsync(CancellationToken cancellationToken = default);

   /// <summary>
   /// 項目を最近使用した項目の一覧に非同期で加える
   /// </summary>
   /// <param name="identifier">項目</param>
   /// <param name="cancellationToken">取消トークン</param>
   Task AddToRecentListAsync(NamedIdentifier identifier, CancellationToken cancellationToken = default);

   /// <summary>
   /// 項目を最近使用した項目の一覧から非同期で削除する
   /// </summary>
   /// <param name="identifier">項目</param>
   /// <param name="cancellationToken">取消トークン</param>
   Task RemoveFromRecentListAsync(NamedIdentifier identifier, CancellationToken cancellationToken = default);
} // interface IRecentIdentifierStore
