/*
 * Persists profiles of type TProfile through IPluginSettingsStore under the plugin's Id. Each
 * included property is kept as its own settings entry, and a shared list holds the Guid and name
 * identifiers. Keys come from the runtime class name: the list lives at "{BaseKey}:List" and each
 * property at "{BaseKey}:{guid}:{PropertyName}", so a store class named ServerStore keeps Port of
 * profile g at "ServerStore:g:Port". Properties marked with ProfileSecretAttribute go through the
 * secret load, save and delete calls, and the rest go through the plain ones. Every core operation
 * first makes sure the identifier list is cached, and loaded or saved profiles are kept in a
 * per-Guid cache. The public methods also update the recent list when the derived store implements
 * IRecentIdentifierStore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Factories;
using Pellazo.Common.Models;
using Pellazo.Common.Models.Abstractions;
using Pellazo.Common.Reflection;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Attributes;

namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// プロファイルストアの基底クラス。プロファイルの一覧取得、名前取得、読み込み、保存、削除を提供する
/// </summary>
/// <typeparam name="TProfile">プロファイルの派生モデル</typeparam>
public abstract class ProfileStoreBase<TProfile> : IProfileStore<TProfile>
   where TProfile : NamedIdentifierBase, new()
{
   /// <summary>
   /// プロファイル識別子を管理するストアのキー
   /// </summary>
   private string ListKey => BaseKey + ":List";

   /// <summary>
   /// プラグイン識別子を指定するコンストラクター
   /// </summary>
   /// <param name="pluginIdentity">アプリケーションに関する情報</param>
   /// <param name="settingsStore">設定を管理するストア</param>
   protected ProfileStoreBase(IPluginIdentity pluginIdentity, IPluginSettingsStore settingsStore)
   {
      // Both dependencies are stored as given, with no null check here.
      PluginIdentity = pluginIdentity;
      SettingsStore = settingsStore;
   }

   /// <summary>
   /// プラグイン識別子を取得する
   /// </summary>
   protected readonly IPluginIdentity PluginIdentity;

   /// <summary>
   /// プロファイルを管理するストアを取得する
   /// </summary>
   protected readonly IPluginSettingsStore SettingsStore;

   /// <summary>
   /// プロファイルの秘密情報を示す属性の型
   /// </summary>
   protected readonly Type ProfileSecretAttributeType
      = typeof(ProfileSecretAttribute);

   /// <summary>
   /// プロファイルストアのキー接頭辞を取得する
   /// </summary>
   protected string BaseKey
      => GetType().Name;

   /// <summary>
   /// プロファイルの一覧のキャッシュ
   /// </summary>
   private Dictionary<Guid, NamedIdentifier>? _listCache;

   /// <summary>
   /// プロファイルのキャッシュ
   /// </summary>
   private readonly Dictionary<Guid, TProfile> _profileCache = [];

   /// <summary>
   /// プロファイルの一覧のキャッシュの読み込みを直列化するセマフォ
   /// </summary>
   private readonly SemaphoreSlim _listCacheLock = new(1, 1);

   /// <summary>
   /// プロファイルの一覧を非同期で取得する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイルの一覧</returns>
   public async Task<IReadOnlyList<NamedIdentifier>> GetProfileListAsync(CancellationToken cancellationToken = default)
      => await LoadProfileListCoreAsync(cancellationToken);

   /// <summary>
   /// プロファイルの名前を非同期で取得する
   /// </summary>
   /// <param name="guid">識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイルの名前</returns>
   public Task<string> GetProfileNameAsync(Guid guid, CancellationToken cancellationToken = default)
      => GetProfileNameCoreAsync(guid, cancellationToken);

   /// <summary>
   /// プロファイルを非同期で読み込む
   /// </summary>
   /// <param name="guid">識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイル</returns>
   public async Task<TProfile> LoadProfileAsync(Guid guid, CancellationToken cancellationToken = default)
   {
      // LoadCoreAsync throws when the Guid is not in the identifier list, so an unknown profile
      // never reaches the recent list.
      var profile = await LoadCoreAsync(guid, cancellationToken).ConfigureAwait(false);

      // 最近使用した項目のストアにも加える
      if (this is IRecentIdentifierStore recentIdentifierStore)
         await recentIdentifierStore
         .AddToRecentListAsync(profile.GetIdentifier(), cancellationToken).ConfigureAwait(false);

      return profile;
   } // func LoadProfileAsync

   /// <summary>
   /// プロファイルを非同期で保存する
   /// </summary>
   /// <param name="profile">プロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   public async Task SaveProfileAsync(
      TProfile profile, CancellationToken cancellationToken = default)
   {
      // Saving counts as use: after the properties and the list are written, the identifier with
      // the profile's current name moves to the front of the recent list.
      await SaveCoreAsync(profile, cancellationToken).ConfigureAwait(false);

      // 最近使用した項目のストアにも加える
      if (this is IRecentIdentifierStore recentIdentifierStore)
         await recentIdentifierStore
         .AddToRecentListAsync(profile.GetIdentifier(), cancellationToken).ConfigureAwait(false);
   } // func SaveProfileAsync

   /// <summary>
   /// プロファイルを非同期で削除する
   /// </summary>
   /// <param name="profile">削除するプロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   public async Task DeleteProfileAsync(TProfile profile, CancellationToken cancellationToken = default)
   {
      // The recent entry is removed even when DeleteCoreAsync returned early because the Guid was
      // not listed.
      await DeleteCoreAsync(profile, cancellationToken).ConfigureAwait(false);

      // 最近使用した項目のストアと関連付けがあれば削除する
      if (this is IRecentIdentifierStore recentIdentifierStore)
         await recentIdentifierStore
         .RemoveFromRecentListAsync(profile.GetIdentifier(), cancellationToken).ConfigureAwait(false);
   } // task DeleteProfileAsync

   /// <summary>
   /// プロファイルを読み込む
   /// </summary>
   /// <param name="guid">読み込むプロファイルの識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>プロファイル</returns>
   protected async Task<TProfile> LoadCoreAsync(Guid guid, CancellationToken cancellationToken = default)
   {
      // The list must be cached before the name lookup below. A cached profile is returned as the
      // same instance, so changes a caller makes to it are seen by later loads even without a
      // save.
      await LoadProfileListCacheAsync(cancellationToken);

      if (_profileCache.TryGetValue(guid, out var profile)) return profile;

      // プロファイルのキー接頭辞を生成する
      var profileBaseKey = GetProfileBaseKey(guid);

      // The name comes from the identifier list, not from a stored property, and the lookup throws
      // for an unlisted Guid before any property is read.
      profile = new TProfile { Guid = guid, Name = await GetProfileNameAsync(guid, cancellationToken) };

      var properties = GetIncludedProperties();

      foreach (var property in properties)
      {
         // SaveCoreAsync and DeleteCoreAsync build the identical key from the same parts; changing
         // the format in one place alone would leave stored values unreachable.
         var propertyKey = profileBaseKey + ":" + property.Name;

         // 秘密情報の場合
         if (Attribute.IsDefined(property, ProfileSecretAttributeType, true))
         {
            // Attribute.IsDefined with inherit true also finds the secret attribute when it is
            // declared on an overridden base property.
            var propertyValue = await SettingsStore.LoadSecretAsync(
               property.PropertyType, PluginIdentity.Id, propertyKey, cancellationToken);

            // A missing key loads as null and is assigned as is; for a value-type property,
            // reflection stores the type's default value.
            property.SetValue(profile, propertyValue);
         } // if 秘密情報の場合
         // 秘密情報ではない場合
         else
         {
            var propertyValue = await SettingsStore.LoadAsync(
               property.PropertyType, PluginIdentity.Id, propertyKey, cancellationToken);

            property.SetValue(profile, propertyValue);
         } // if 秘密情報ではない場合
      } // foreach

      // プロファイルの識別子をキャッシュに加えて読み込んだプロファイルを返す
      _profileCache[guid] = profile;

      return profile;
   } // task LoadCoreAsync

   /// <summary>
   /// プロファイルを保存する
   /// </summary>
   /// <param name="profile">プロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task SaveCoreAsync(TProfile profile, CancellationToken cancellationToken = default)
   {
      // プロファイルのキー接頭辞を生成する
      var profileBaseKey = GetProfileBaseKey(profile.Guid);

      // Save walks the same property set as load, so a property round-trips only if it passes the
      // include and exclude attribute filter in GetIncludedProperties.
      var properties = GetIncludedProperties();

      foreach (var property in properties)
      {
         var propertyKey = profileBaseKey + ":" + property.Name;
         var isSecret = Attribute.IsDefined(property, ProfileSecretAttributeType, true);
         // GetValue may return null, and that null is passed to the store unchanged.
         var propertyValue = property.GetValue(profile);

         // 秘密情報の場合
         if (isSecret)
         {
            await SettingsStore.SaveSecretAsync(property.PropertyType,
               PluginIdentity.Id, propertyKey, propertyValue, cancellationToken);
         } // if 秘密情報の場合
         // 秘密情報ではない場合
         else
         {
            await SettingsStore.SaveAsync(property.PropertyType,
               PluginIdentity.Id, propertyKey, propertyValue, cancellationToken);
         } // if 秘密情報ではない場合
      } // foreach

      // プロファイルの一覧を読み込み、プロファイルの識別子を変更して保存する
      await LoadProfileListCacheAsync(cancellationToken);
      // Assigning by Guid adds a new profile or replaces an existing entry, so a renamed profile
      // shows its new name in the list after saving.
      _listCache![profile.Guid] = profile.GetIdentifier();
      // The whole list is rewritten, and only after all property values are written, so a failure
      // during the property writes leaves the stored list as it was.
      await SaveListCacheAsync(cancellationToken);

      // 保存したプロファイルをキャッシュに加える
      _profileCache[profile.Guid] = profile;
   } // task SaveCoreAsync

   /// <summary>
   /// プロファイルを削除する
   /// </summary>
   /// <param name="profile">プロファイル</param>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task DeleteCoreAsync(TProfile profile, CancellationToken cancellationToken = default)
   {
      // プロファイルのキー接頭辞を生成する
      var profileBaseKey = GetProfileBaseKey(profile.Guid);

      // When the Guid is absent from the list, the delete ends here and leaves its property
      // entries and any cached profile in place.
      await LoadProfileListCacheAsync(cancellationToken);

      // ディクショナリから指定の識別子が無い場合は終了する
      if (!_listCache!.ContainsKey(profile.Guid)) return;

      // プロファイルの識別子を削除して一覧を保存する
      _listCache.Remove(profile.Guid);

      // The list is saved before the property entries are deleted, so the profile drops out of the
      // list even if a later property delete fails.
      await SaveListCacheAsync(cancellationToken);

      var properties = GetIncludedProperties();

      foreach (var property in properties)
      {
         // Keys match those written by SaveCoreAsync, and the secret check picks the matching
         // delete call for each property.
         var key = profileBaseKey + ":" + property.Name;

         // 秘密情報の場合
         if (Attribute.IsDefined(property, ProfileSecretAttributeType, true))
            await SettingsStore.DeleteSecretAsync(PluginIdentity.Id, key, cancellationToken);

         // 秘密情報ではない場合
         else
            await SettingsStore.DeleteAsync(PluginIdentity.Id, key, cancellationToken);
      } // foreach

      // プロファイルの識別子をキャッシュから削除する
      _profileCache.Remove(profile.Guid);
   } // task DeleteCoreAsync

   /// <summary>
   /// プロファイルの一覧を読み込む
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task<List<NamedIdentifier>> LoadProfileListCoreAsync(
      CancellationToken cancellationToken = default)
   {
      await LoadProfileListCacheAsync(cancellationToken);

      // A new list is built from the dictionary values, so callers cannot change the cache through
      // it; the order is whatever the dictionary enumerates.
      return [.. _listCache!.Values];
   } // task LoadProfileListCoreAsync

   /// <summary>
   /// プロファイルの名前を取得する
   /// </summary>
   /// <param name="guid">プロファイルの識別子</param>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task<string> GetProfileNameCoreAsync(
      Guid guid, CancellationToken cancellationToken = default)
   {
      // An unknown Guid throws the element-not-found exception from Exceptions instead of
      // returning null or an empty name.
      await LoadProfileListCacheAsync(cancellationToken);

      // プロファイルの識別子が一覧にない場合は例外
      if (!_listCache!.TryGetValue(guid, out var identifier))
         throw Exceptions.ElementNotFound(guid);

      return identifier.Name;
   } // task GetProfileNameCoreAsync

   /// <summary>
   /// プロファイルの一覧のキャッシュを非同期で読み込む
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   [MemberNotNull(nameof(_listCache))]
   protected async Task LoadProfileListCacheAsync(CancellationToken cancellationToken = default)
   {
      // This is double-checked initialisation: the outer test skips the semaphore once the cache
      // exists, and the inner test stops a second waiter from loading again after the first one
      // finished.
      if (_listCache is null)
      {
         // If cancellation fires while waiting, WaitAsync throws before the try block, so Release
         // runs only after the semaphore was actually acquired.
         await _listCacheLock.WaitAsync(cancellationToken);
         try
         {
            if (_listCache is null)
            {
               // A missing list entry yields an empty list, so a new store starts with no
               // profiles.
               var identifiers = await SettingsStore.LoadAsync<List<NamedIdentifier>>(
                  PluginIdentity.Id, ListKey, cancellationToken) ?? [];

               // ToDictionary throws ArgumentException if the stored list holds two entries with
               // the same Guid.
               _listCache = identifiers.ToDictionary(l => l.Guid);
            }
         }
         finally
         {
            _listCacheLock.Release();
         }
      } // if 初期化されていない場合
   } // task LoadProfileListCacheAsync

   /// <summary>
   /// プロジェクトの接頭キーを取得する
   /// </summary>
   /// <param name="guid">識別子</param>
   protected string GetProfileBaseKey(Guid guid)
      => $"{BaseKey}:{guid}";

   /// <summary>
   /// プロファイルに含めるプロパティを取得する
   /// </summary>
   protected IReadOnlyList<PropertyInfo> GetIncludedProperties()
      => typeof(TProfile)
      .GetPublicReadWriteProperties(typeof(ProfileIncludeAttribute), typeof(ProfileExcludeAttribute), IncludeAttributeMode.Any);

   /// <summary>
   /// プロファイルの一覧を保存する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   protected async Task SaveListCacheAsync(CancellationToken cancellationToken = default)
   {
      // Nothing is written while the cache has never been loaded, which keeps an unloaded store
      // from overwriting the stored list with an empty one.
      if (_listCache is null) return;

      // The values are copied into a list that is fixed at this moment, and that copy is what gets
      // saved.
      var identifiers = _listCache.Values.ToList();

      await SettingsStore.SaveAsync(
         PluginIdentity.Id, ListKey, identifiers, cancellationToken);
   } // task SaveListCacheAsync
} // class ProfileStoreBase<TProfile>
