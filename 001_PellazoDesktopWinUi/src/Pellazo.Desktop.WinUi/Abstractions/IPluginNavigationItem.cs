using System;
using System.Collections.Generic;
using Pellazo.Desktop.WinUi.Models;

namespace Pellazo.Desktop.WinUi.Abstractions;

/// <summary>
/// プラグインのナビゲーション項目を表す。
/// </summary>
public interface IPluginNavigationItem
{
   /// <summary>
   /// 項目を識別するキー。同一プラグイン内で一意であることが望ましい。
   /// </summary>
   string Key { get; }

   /// <summary>
   /// ナビゲーションUIに表示するタイトル。
   /// </summary>
   string Title { get; }

   /// <summary>
   /// ナビゲーションUIで使用する <see cref="Microsoft.UI.Xaml.Controls.FontIcon"/> の定義。
   /// </summary>
   /// <remarks>
   /// UI層では、この定義を用いて実際の <see cref="Microsoft.UI.Xaml.Controls.FontIcon"/> を生成する。
   /// </remarks>
   FontIconDefinition FontIcon { get; }

   /// <summary>
   /// 項目に対応する <see cref="Microsoft.UI.Xaml.Controls.Page"/> の <see cref="Type"/>。
   /// </summary>
   Type? PageType { get; }

   /// <summary>
   /// 項目が有効（選択・実行可能）であるかどうかを示す値。
   /// </summary>
   bool IsEnabled { get; }

   /// <summary>
   /// 子項目の一覧。
   /// </summary>
   /// <remarks>
   /// 子項目を持つ項目は、UI層でナビゲーションメニューのサブメニューなどとして展開される。
   /// </remarks>
   IReadOnlyList<IPluginNavigationItem> Children { get; }
}
