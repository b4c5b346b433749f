using System;
using Microsoft.UI.Xaml.Controls;
using Pellazo.Desktop.WinUi.Services.Contracts;

namespace Pellazo.Desktop.WinUi.Abstractions.Plugins;

/// <summary>
/// GUIアプリ向けプラグインのエントリーポイント。
/// </summary>
/// <remarks>
/// - プラグインは DLL 形式で公開され、Toolbox のプラグインは <see cref="IPlugin"/> を実装する。
/// - Toolbox側は <see cref="IPlugin"/>、<see cref="IPluginNavigationItem"/>、<see cref="IPluginIdentity"/> のみを参照し、
///   Pageの実装や依存関係にはアクセスせずに実行時にコントロールを解決できる。
/// </remarks>
/// <example>
/// 最小限のプラグインが Toolbox 側に読み込まれた場合
/// <code>
/// public sealed class MyPlugin : IPlugin
/// {
///     /// <summary>
///     /// プラグインの識別子として非同期ストアを使用する。
///     /// </summary>
///     public string Id { get; } = "asynctoolsample.desktop.winui3.plugin";
///
///     /// <summary>
///     /// プラグインの表示名を返す。
///     /// </summary>
///     public string DisplayName { get; } = "Async Tool Plugin Sample";
///
///     /// <summary>
///     /// プラグインの作者情報を返す。
///     /// GitHub リポジトリのURLでもよい。
///     /// </summary>
///     public string Author { get; } = "Some people";
///
///     /// <summary>
///     /// プラグインの説明を返す。
///     /// </summary>
///     public string Description { get; } = "非同期の使用例を示すサンプルプラグイン。";
///
///     /// <summary>
///     /// プラグインのバージョンを返す。
///     /// </summary>
///     public Version Version { get; } = new(1, 0, 0);
///
///     /// <summary>
///     /// 動作保証する Toolbox の最小バージョン。
///     /// </summary>
///     public Version MinToolboxVersion { get; } = new(10, 26);
///
///     /// <summary>
///     /// 動作保証する Toolbox の最大バージョン。null の場合は上限を設けない。
///     /// </summary>
///     public Version? MaxToolboxVersion { get; }
///
///     /// <summary>
///     /// サンプルページにナビゲーションするためのメニューの根を返す。
///     /// </summary>
///     public IPluginNavigationItem RootNavigationItem { get; } = new MyPluginNavItem();
///
///     /// <summary>
///     /// プラグインの初期化を行う。
///     /// </summary>
///     /// <param name="settingsStore">プラグイン固有の設定ストア。</param>
///     /// <param name="dialogService">ダイアログ表示サービス。</param>
///     public void Initialize(IPluginSettingsStore settingsStore, IDialogService dialogService)
///     {
///         // 例: ここで設定の読み込みやサービスの開始などを行う
///         // _settingsStore = settingsStore;
///         // _dialogService = dialogService;
///     }
///
///     /// <summary>
///     /// プラグイン内の Page インスタンスを生成して返す。
///     /// </summary>
///     /// <param name="pageType">生成したい Page の型。</param>
///     /// <returns>生成した Page インスタンス。</returns>
///     public Page CreatePage(Type pageType)
///     {
///         // 例: 型で分岐してインスタンスを生成し、必要であれば依存を注入
///         return pageType.Name switch
///         {
///             nameof(MyPluginPage) => new MyPluginPage(_settingsStore, _dialogService),
///             _ => throw new NotSupportedException("未知のページ型が指定されました。")
///         };
///     }
/// }
/// </code>
/// </example>
public interface IPlugin
{
   /// <summary>
   /// プラグインの一意な識別子を取得する。
   /// </summary>
   /// <remarks>
   /// リバースドメイン形式（例: com.example.plugin.sample.a）を推奨する。
   /// </remarks>
   string Id { get; }

   /// <summary>
   /// プラグインの表示名を取得する。
   /// </summary>
   string DisplayName { get; }

   /// <summary>
   /// プラグインの作者を取得する。
   /// </summary>
   string Author { get; }

   /// <summary>
   /// プラグインの説明を取得する。
   /// </summary>
   string Description { get; }

   /// <summary>
   /// プラグインのバージョンを取得する。
   /// </summary>
   Version Version { get; }

   /// <summary>
   /// プラグインが動作保証する Toolbox の最小バージョンを取得する。
   /// </summary>
   Version MinToolboxVersion { get; }

   /// <summary>
   /// プラグインが動作保証する Toolbox の最大バージョンを取得する。
   /// </summary>
   /// <value>
   /// 最大バージョンを指定しない場合は null。
   /// </value>
   Version? MaxToolboxVersion { get; }

   /// <summary>
   /// プラグインが提供するコントロールのルートナビゲーション項目を取得する。
   /// </summary>
   /// <remarks>
   /// ルートナビゲーションの <see cref="IPluginNavigationItem.Children"/> には、
   /// ナビゲーションメニューに表示するコントロールを格納する。
   /// </remarks>
   IPluginNavigationItem RootNavigationItem { get; }

   /// <summary>
   /// プラグインの初期化を行う。
   /// </summary>
   /// <param name="settingsStore">プラグイン固有の設定ストア。</param>
   /// <param name="dialogService">ダイアログ表示サービス。</param>
   /// <remarks>
   /// この関数は、Toolbox がプラグインを読み込んだ直後に一度だけ呼び出される。
   /// 以降の処理では、引数で渡された <c><paramref name="settingsStore"/></c> と
   /// <c><paramref name="dialogService"/></c> を必要に応じて使用する。
   /// </remarks>
   void Initialize(IPluginSettingsStore settingsStore, IDialogService dialogService);

   /// <summary>
   /// 指定した <see cref="Type"/> のページ（Page）を生成して返す。
   /// </summary>
   /// <param name="pageType">生成するページの型。</param>
   /// <returns>生成したページのインスタンス。</returns>
   /// <remarks>
   /// - 生成しようとしている Type が想定外の場合は失敗してよい。
   /// - 生成後のライフサイクルはプラグイン側の責務とする。
   /// </remarks>
   Page CreatePage(Type pageType);
}
