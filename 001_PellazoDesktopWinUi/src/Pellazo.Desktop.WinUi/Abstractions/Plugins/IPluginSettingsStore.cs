using System;
using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Desktop.WinUi.Abstractions.Plugins;

/// <summary>
/// プラグインの設定ストアを提供する
/// </summary>
public interface IPluginSettingsStore
{
   /// <summary>
   /// 設定から指定の型の値を取得する
   /// </summary>
   /// <typeparam name="T">指定の型</typeparam>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">取得したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>キーが存在しない場合は<see langword="null"/></returns>
   ValueTask<T?> LoadAsync<T>(
      string pluginId, string key, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定から指定の型の値を取得する
   /// </summary>
   /// <param name="type">指定の型</param>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">取得したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>キーが存在しない場合は<see langword="null"/></returns>
   ValueTask<Object?> LoadAsync(
      Type type, string pluginId, string key, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定に指定の型の値を保存する
   /// </summary>
   /// <typeparam name="T">指定の型</typeparam>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">保存したい値のキー</param>
   /// <param name="value">値</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask SaveAsync<T>(
      string pluginId, string key, T value, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定に指定の型の値を保存する
   /// </summary>
   /// <param name="type">指定の型</param>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">保存したい値のキー</param>
   /// <param name="value">値</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask SaveAsync(
      Type type, string pluginId, string key, Object value, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定から指定の値を削除する
   /// </summary>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">削除したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask DeleteAsync(
      string pluginId, string key, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定から指定のプラグインに属する、指定の型に一致する秘密情報を取得する
   /// </summary>
   /// <typeparam name="T">指定の型</typeparam>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">取得したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>キーが存在しない場合は<see langword="null"/></returns>
   ValueTask<T?> LoadSecretAsync<T>(
      string pluginId, string key, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定から指定のプラグインに属する、指定の型に一致する秘密情報を取得する
   /// </summary>
   /// <param name="type">指定の型</param>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">取得したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   /// <returns>キーが存在しない場合は<see langword="null"/></returns>
   ValueTask<Object?> LoadSecretAsync(
      Type type, string pluginId, string key, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定に指定のプラグインに属し、指定の型に一致する秘密情報を保存する
   /// </summary>
   /// <typeparam name="T">指定の型</typeparam>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">保存したい値のキー</param>
   /// <param name="value">値</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask SaveSecretAsync<T>(
      string pluginId, string key, T value, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定に指定のプラグインに属し、指定の型に一致する秘密情報を保存する
   /// </summary>
   /// <param name="type">指定の型</param>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">保存したい値のキー</param>
   /// <param name="value">値</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask SaveSecretAsync(
      Type type, string pluginId, string key, Object value, CancellationToken cancellationToken = default);

   /// <summary>
   /// 設定から指定のプラグインに属する秘密情報を削除する
   /// </summary>
   /// <param name="pluginId">プラグインの一意な識別子を指定する</param>
   /// <param name="key">削除したい値のキー</param>
   /// <param name="cancellationToken">取消トークン</param>
   ValueTask DeleteSecretAsync(
      string pluginId, string key, CancellationToken cancellationToken = default);
} // interface IPluginSettingsStore
