using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Windows.Storage.Pickers;

namespace Pellazo.Desktop.WinUi.Services.Contracts;

/// <summary>
/// ダイアログ表示サービス
/// </summary>
public interface IDialogService
{
   /// <summary>
   /// ウィンドウのウィンドウハンドルを初期化する
   /// </summary>
   /// <param name="hWnd">ウィンドウハンドル</param>
   void InitializeWindowHandle(nint hWnd);

   /// <summary>
   /// XAML ルートを提供するデリゲートを設定する
   /// </summary>
   /// <param name="provider">XamlRootを取得するデリゲート</param>
   void SetXamlRootProvider(Func<XamlRoot> provider);

   /// <summary>
   /// 情報系のダイアログを非同期で表示する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="content">メッセージ</param>
   Task ShowInformationDialogAsync(string title, string content);

   /// <summary>
   /// 問い合わせ系のダイアログを非同期で表示する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="content">メッセージ</param>
   Task<bool?> ShowQuestionDialogAsync(string title, string content);

   /// <summary>
   /// 警告系のダイアログを非同期で表示する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="content">メッセージ</param>
   /// <param name="hasCancelButton">キャンセルボタンを表示する場合は<see langword="true"/>、そうでない場合は<see langword="false"/></param>
   Task<bool> ShowWarningDialogAsync(string title, string content, bool hasCancelButton = false);

   /// <summary>
   /// エラー系のダイアログを非同期で表示する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="content">メッセージ</param>
   Task ShowErrorDialogAsync(string title, string content);

   /// <summary>
   /// 例外系のダイアログを非同期で表示する
   /// </summary>
   /// <param name="ex">表示する例外</param>
   Task ShowExceptionDialogAsync(Exception ex);

   /// <summary>
   /// ファイル選択ダイアログを非同期で表示する
   /// </summary>
   /// <param name="suggestedStartLocation">
   /// 一番最初に開く位置。規定値は<see cref="PickerLocationId.ComputerFolder"/>
   /// </param>
   /// <param name="viewMode">
   /// 結果一覧の表示方法。規定値は<see cref="PickerViewMode.Thumbnail"/>
   /// </param>
   /// <param name="fileTypeFilters">
   /// 表示するファイルの種類を指定する。規定値は<see langword="null"/>。
   /// <see langword="null"/> の場合は全てのファイルを対象とする
   /// </param>
   /// <param name="hWnd">
   /// 親ウィンドウのウィンドウハンドル。規定値は<c>0</c>。
   /// 本関数を利用する前に <see cref="InitializeWindowHandle"/> によりウィンドウハンドルを設定し、
   /// <c>0</c> を設定する
   /// </param>
   /// <returns>ファイルパス</returns>
   Task<string?> ShowFilePickerAsync(PickerLocationId suggestedStartLocation = PickerLocationId.ComputerFolder,
      PickerViewMode viewMode = PickerViewMode.Thumbnail, IEnumerable<string>? fileTypeFilters = default, nint hWnd = 0);

   /// <summary>
   /// フォルダ選択ダイアログを非同期で表示する
   /// </summary>
   /// <param name="suggestedStartLocation">
   /// 一番最初に開く位置。規定値は<see cref="PickerLocationId.ComputerFolder"/>
   /// </param>
   /// <param name="hWnd">
   /// 親ウィンドウのウィンドウハンドル。規定値は<c>0</c>。
   /// 本関数を利用する前に <see cref="InitializeWindowHandle"/> によりウィンドウハンドルを設定し、
   /// <c>0</c> を設定する
   /// </param>
   /// <returns>フォルダパス</returns>
   Task<string?> ShowFolderPickerAsync(
      PickerLocationId suggestedStartLocation = PickerLocationId.ComputerFolder, nint hWnd = 0);

   /// <summary>
   /// リストボックスから単一項目を選択するダイアログを非同期で表示する
   /// </summary>
   /// <typeparam name="TKey">キーチェーンの型</typeparam>
   /// <typeparam name="TValue">値の型</typeparam>
   /// <param name="title">タイトル</param>
   /// <param name="header">リストボックスの見出し</param>
   /// <param name="content">説明</param>
   /// <param name="items">リストボックスに表示するアイテムのディクショナリ</param>
   /// <returns>入力された値がタプル型で返され、入力結果がキャンセルされた場合は<see langword="default"/></returns>
   Task<(bool Result, TKey Value)> ShowListBoxDialogAsync<TKey, TValue>(
      string title, string header, string content, IReadOnlyDictionary<TKey, TValue> items)
      where TKey : notnull;

   /// <summary>
   /// リストボックスから単一項目を選択するダイアログを非同期で表示する
   /// </summary>
   /// <typeparam name="TKey">キーチェーンの型</typeparam>
   /// <typeparam name="TValue">値の型</typeparam>
   /// <param name="title">タイトル</param>
   /// <param name="header">リストボックスの見出し</param>
   /// <param name="content">説明</param>
   /// <param name="items">リストボックスに表示するアイテムのディクショナリ</param>
   /// <param name="selectedValue">既定値として選択状態になっている項目</param>
   /// <returns>入力された値がタプル型で返され、入力結果がキャンセルされた場合は<see langword="default"/></returns>
   Task<(bool Result, TKey Value)> ShowListBoxDialogAsync<TKey, TValue>(
      string title, string header, string content, IReadOnlyDictionary<TKey, TValue> items, TKey selectedValue)
      where TKey : notnull;

   /// <summary>
   /// リストボックスから単一項目を選択するダイアログを非同期で表示する
   /// </summary>
   /// <typeparam name="TKey">キーチェーンの型</typeparam>
   /// <typeparam name="TValue">値の型</typeparam>
   /// <param name="title">タイトル</param>
   /// <param name="header">リストボックスの見出し</param>
   /// <param name="content">説明</param>
   /// <param name="items">リストボックスに表示するアイテムのディクショナリ</param>
   /// <param name="selectedValue">
   /// 既定値として選択状態になっている項目。<paramref name="hasSelection"/> が <see langword="false"/> の場合は無視
   /// </param>
   /// <param name="hasSelection">
   /// 既定値を含める場合は <see langword="true"/> 、そうでない場合は <see langword="false"/>
   /// </param>
   /// <returns>入力された値がタプル型で返され、入力結果がキャンセルされた場合は<see langword="default"/></returns>
   Task<(bool Result, TKey Value)> ShowListBoxDialogInternalAsync<TKey, TValue>(
      string title, string header, string content, IReadOnlyDictionary<TKey, TValue> items,
      TKey selectedValue, bool hasSelection)
      where TKey : notnull;

   /// <summary>
   /// テキストボックスの入力を促すダイアログを非同期で提供する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="header">テキストボックスの見出し</param>
   /// <param name="content">説明</param>
   /// <param name="initialValue">初期値</param>
   /// <returns>入力された値。入力結果がキャンセルされた場合は<see langword="null"/></returns>
   Task<string?> ShowTextBoxDialogAsync(
      string title, string header, string content, string? initialValue = null);

   /// <summary>
   /// 指定のコンテンツを含めたダイアログを非同期に表示する
   /// </summary>
   /// <param name="title">タイトル</param>
   /// <param name="content">内容。<see cref="UIElement"/> 型にキャストされるため、<see cref="UIElement"/> 派生型以外を指定すると例外が起こる</param>
   /// <returns>OKボタンが押された場合は <see langword="true"/>、そうでない場合は <see langword="false"/></returns>
   Task<bool> ShowContentDialogAsync(string title, object content);
}
