/*
 * Adds a current-profile slot on top of the recent-aware store and announces each change of it
 * through the messenger as a CurrentProfileChangedMessage. The parameterless save and delete act
 * on that current profile and reuse the inherited overloads, so the recent list is updated the
 * same way.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Pellazo.Common.Models.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Messaging;

namespace Pellazo.Desktop.WinUi.Abstractions.Projects;

/// <summary>
/// 現在のプロジェクトも管理するプロジェクトストアの基底クラス
/// </summary>
/// <param name="pluginIdentity">プラグイン識別子</param>
/// <param name="settingsStore">設定を管理するストア</param>
/// <param name="messenger">メッセンジャー</param>
/// <typeparam name="TProfile">プロジェクトの派生モデル</typeparam>
public abstract class ProfileStoreWithRecentAndCurrentBase<TProfile>(
   IPluginIdentity pluginIdentity, IPluginSettingsStore settingsStore, IMessenger messenger)
   : ProfileStoreWithRecentBase<TProfile>(pluginIdentity, settingsStore),
   ICurrentProfileAccessor<TProfile>
   where TProfile : NamedIdentifierBase, new()
{
   /// <summary>
   /// メッセンジャーを取得する
   /// </summary>
   protected readonly IMessenger Messenger = messenger;

   /// <summary>
   /// 現在のプロファイルのキャッシュ
   /// </summary>
   private TProfile? _currentProfile;

   /// <summary>
   /// 現在のプロファイルを取得または設定する
   /// </summary>
   public TProfile? CurrentProfile
   {
      get => _currentProfile;
      set
      {
         // Only reference identity is compared: assigning the same instance sends nothing, while a
         // different but equal instance, or null, still sends a message.
         if (ReferenceEquals(_currentProfile, value)) return;

         _currentProfile = value;

         // The field is set before sending, so receivers that read CurrentProfile see the new
         // value.
         Messenger.Send(new CurrentProfileChangedMessage<TProfile>(value));
      } // set CurrentProfile
   } // P TProfile CurrentProfile

   /// <summary>
   /// 現在のプロファイルを持っているかどうかを示す値を取得する
   /// </summary>
   public bool HasCurrentProfile
      => CurrentProfile is not null;

   /// <summary>
   /// 現在選択中のプロファイルを保存する
   /// </summary>
   /// <param name="cancellationToken">取消トークン</param>
   public Task SaveProfileAsync(CancellationToken cancellationToken = default)
   {
      // Throws ArgumentNullException when no profile is current.
      ArgumentNullException.ThrowIfNull(CurrentProfile);

      return SaveProfileAsync(CurrentProfile, cancellationToken);
   } // task SaveProfileAsync

   /// <summary>
   /// 現在選択中のプロファイルを非同期で削除する
   /// </summary>
   public Task DeleteProfileAsync(CancellationToken cancellationToken = default)
   {
      ArgumentNullException.ThrowIfNull(CurrentProfile);

      // Deleting does not clear CurrentProfile, which still refers to the deleted instance
      // afterwards.
      return DeleteProfileAsync(CurrentProfile, cancellationToken);
   } // task DeleteProfileAsync
} // class ProfileStoreWithRecentAndCurrentBase<TProfile>
