/*
 * Keeps a most-recent-first list of profile identifiers, stored as one settings entry at
 * "{BaseKey}:Recent" and loaded lazily into a cached list on first use. Adding removes any entry
 * with the same Guid, puts the identifier at the front and trims the list to MaxRecentCount. Each
 * change rewrites the whole stored list. ProfileStoreBase reaches these methods through its
 * IRecentIdentifierStore checks on load, save and delete.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Models;
using Pellazo.Common.Models.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;

namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// 最近使用したプロファイルも管理する
/// </summary>
/// <typeparam name="TProfile">プロファイルの派生モデル</typeparam>
public abstract class ProfileStoreWithRecentBase<TProfile>
   : ProfileStoreBase<TProfile>, IRecentIdentifierStore
   where TProfile : NamedIdentifierBase, new()
{
   /// <summary>
   /// 最近使用した項目の一覧のキャッシュ
   /// </summary>
   private List<NamedIdentifier>? _recentList;

   /// <summary>
   /// 最近開いたプロファイル数の全体数の規定値
   /// </summary>
   public int MaxRecentCount { get; set; } = 10;

   /// <summary>
   /// プラグイン識別子を指定するコンストラクター
   /// </summary>
   /// <param name="pluginIdentity">プラグイン識別子</param>
   /// <param name="settingsStore">設定を管理するストア</param>
   protected ProfileStoreWithRecentBase(IPluginIdentity pluginIdentity, IPluginSettingsStore settingsStore)
      : base(pluginIdentity, settingsStore)
   {
   }

   /// <summary>
   /// 最近使用した項目の一覧を管理するストアのキー
   /// </summary>
   private string RecentKey => BaseKey + ":Recent";

   /// <summary>
   /// 最近使用した項目の一覧を非同期で取得する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   public async Task<IReadOnlyList<NamedIdentifier>> GetRecentListAsync(
      CancellationToken cancellationToken = default)
      => await LoadRecentListCoreAsync(cancellationToken).ConfigureAwait(false);

   /// <summary>
   /// 項目を最近使用した項目の一覧に加える
   /// </summary>
   /// <param name="identifier">項目</param>
   /// <param name="cancellationToken">取消トークン</param>
   public async Task AddToRecentListAsync(
      NamedIdentifier identifier, CancellationToken cancellationToken = default)
   {
      // 最近使用した項目のリストに含まれているかチェックして含まれている場合は削除しておく
      await RemoveFromRecentListAsync(identifier, cancellationToken)
         .ConfigureAwait(false);

      // The removal above may already have saved once; this call returns the same cached list, now
      // without the old entry.
      var recentList = await LoadRecentListCoreAsync(cancellationToken)
         .ConfigureAwait(false);

      recentList.Insert(0, identifier);

      // Example: with MaxRecentCount 10 and ten entries, inserting makes eleven and
      // RemoveRange(10, 1) drops the oldest entry. With MaxRecentCount 0, the new entry itself is
      // removed.
      if (recentList.Count > MaxRecentCount)
         recentList.RemoveRange(MaxRecentCount, recentList.Count - MaxRecentCount);

      _recentList = recentList;

      await SaveRecentListCoreAsync(cancellationToken).ConfigureAwait(false);
   } // task AddToRecentListAsync

   /// <summary>
   /// プロジェクトを最近使用した項目の一覧から非同期で削除する
   /// </summary>
   /// <param name="identifier">項目</param>
   /// <param name="cancellationToken">取消トークン</param>
   public async Task RemoveFromRecentListAsync(
      NamedIdentifier identifier, CancellationToken cancellationToken = default)
   {
      var recentList = await LoadRecentListCoreAsync(cancellationToken)
         .ConfigureAwait(false);

      // Entries match by Guid alone, so an identifier whose name changed still replaces its old
      // entry.
      var index = recentList.FindIndex(i => i.Guid == identifier.Guid);
      // Nothing is saved when the Guid is not present.
      if (index < 0) return;

      recentList.RemoveAt(index);

      _recentList = recentList;

      await SaveRecentListCoreAsync(cancellationToken).ConfigureAwait(false);
   } // task RemoveFromRecentListAsync

   /// <summary>
   /// 最近使用した項目の一覧を読み込む
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task<List<NamedIdentifier>> LoadRecentListCoreAsync(
      CancellationToken cancellationToken = default)
   {
      // The list is loaded once and then reused. The returned object is the cached list itself, so
      // edits made through it change the cache directly, and GetRecentListAsync hands out that
      // same instance.
      if (_recentList is null)
      {
         var loadedValue = await SettingsStore.LoadAsync<List<NamedIdentifier>>(
            PluginIdentity.Id, RecentKey, cancellationToken);

         // A missing settings entry becomes an empty list.
         _recentList = loadedValue ?? [];
      } // if 初期化されていない場合

      return _recentList;
   } // task LoadRecentListCoreAsync

   /// <summary>
   /// 最近使用した項目の一覧を保存する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   private ValueTask SaveRecentListCoreAsync(CancellationToken cancellationToken = default)
      => SettingsStore.SaveAsync(
         PluginIdentity.Id, RecentKey, _recentList ?? [], cancellationToken);
} // class ProfileStoreWithRecentBase<TProfile>
