/*
 * Wraps HttpClient for JSON REST calls. Derived classes call SendAsync, SendNoContentAsync or
 * their route variants. Those build a request through CreateRequest, which combines a URI from
 * BuildUri, a query flattened from any object, a JSON body, Accept, bearer and custom headers. The
 * request then goes through SendWithRetryAsync, and the response is read or deserialized. Retries
 * cover 408, 429, 5xx and HttpRequestException, with jittered backoff under one linked timeout. A
 * client passed in is never disposed here; one created lazily by the HttpClient getter is owned
 * and disposed by Dispose or by a later setter call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Pellazo.Common.Net.Http;

/// <summary>
/// Small, reusable HTTP client for JSON REST APIs.
/// </summary>
public abstract class RestClientBase : IDisposable
{
    #region constructor

    /// <summary>Initializes a rest client with the base URL, optional bearer token, and optional client.</summary>
    /// <exception cref="ArgumentException">Raised when <paramref name="baseUrl"/> is empty.</exception>
    protected RestClientBase(string baseUrl, string bearerToken = null, HttpClient httpClient = null)
    {
        // Whitespace is rejected because every relative path is resolved against this base URL.
        if (string.IsNullOrWhiteSpace(baseUrl))
        {
            throw new ArgumentException("Base URL must not be empty.", nameof(baseUrl));
        }

        _baseUrl = baseUrl.TrimEnd('/');
        _httpClient = httpClient;
        _disposeHttpClient = false;
        // A blank token is normalized to null, so CreateRequest adds no Authorization header.
        BearerToken = string.IsNullOrWhiteSpace(bearerToken) ? null : bearerToken;
        // Defaults allow 1 request plus 3 retries, each one bounded by a 30 second overall
        // timeout.
        Timeout = TimeSpan.FromSeconds(30);
        InitialRetryDelay = TimeSpan.FromMilliseconds(200);
        MaxRetryDelay = TimeSpan.FromSeconds(2);
        MaxRetries = 3;
    }

    #endregion constructor
    #region operations

    /// <summary>Disposes the underlying HTTP client when it was created here.</summary>
    public void Dispose()
    {
        // Only a client created by the HttpClient getter is disposed; a client passed to the
        // constructor or setter stays owned by the caller.
        GC.SuppressFinalize(this);
        if (_httpClient != null && _disposeHttpClient)
        {
            _httpClient.Dispose();
        }
    }

    /// <summary>Builds the relative or absolute URI used for a request.</summary>
    protected virtual Uri BuildUri(string path, object query)
    {
        // An absolute path bypasses the base URL entirely and only gets the query appended.
        if (Uri.TryCreate(path, UriKind.Absolute, out var absoluteUri) && absoluteUri != null)
        {
            return AppendQuery(absoluteUri, query);
        }

        var baseUri = new Uri(_baseUrl + "/", UriKind.Absolute);
        var relative = new Uri(baseUri, path.TrimStart('/'));
        return AppendQuery(relative, query);
    }

    /// <summary>Flattens a route or query object into query name/value pairs.</summary>
    protected virtual IEnumerable<(string Name, string Value)> FlattenToQueryPairs(
        string prefix,
        object raw,
        int depth)
    {
        // Depth starts at 0 from AppendQuery and grows by one per nested level, so with the
        // default of 8 the ninth level of nesting throws.
        if (depth > MaxQueryFlattenDepth)
        {
            throw Pellazo.Common.Factories.Exceptions.ObjectGraphTooDeep(MaxQueryFlattenDepth);
        }

        // Scalars end the recursion; a scalar with an empty prefix, such as a bare int passed as
        // the whole query, yields nothing because it has no name.
        if (IsSimpleQueryValue(raw))
        {
            var name = prefix;
            if (!string.IsNullOrWhiteSpace(name))
            {
                yield return (name, ConvertToInvariantString(raw));
            }

            yield break;
        }

        // Dictionary keys become names at top level and bracketed suffixes below it, so new { F =
        // dict{"a"=1} } gives "F[a]=1"; null keys and null values are skipped.
        if (raw is IDictionary dictionary)
        {
            foreach (var key in dictionary.Keys)
            {
                if (key == null)
                {
                    continue;
                }

                var value = dictionary[key];
                if (value == null)
                {
                    continue;
                }

                var nextPrefix = string.IsNullOrWhiteSpace(prefix)
                    ? ConvertToInvariantString(key)
                    : $"{prefix}[{ConvertToInvariantString(key)}]";

                foreach (var pair in FlattenToQueryPairs(nextPrefix, value, depth + 1))
                {
                    yield return pair;
                }
            }

            yield break;
        }

        // Strings are already caught as scalars above, and byte arrays are kept out of this branch
        // so they are not expanded element by element.
        if (raw is IEnumerable enumerable && raw is not string && raw is not byte[])
        {
            var index = 0;
            foreach (var item in enumerable)
            {
                if (item == null)
                {
                    // The index still advances past null items, so [1, null, 3] under "Ids" yields
                    // "Ids[0]=1" and "Ids[2]=3", keeping positions stable.
                    ++index;
                    continue;
                }

                var nextPrefix = $"{prefix}[{index.ToString(CultureInfo.InvariantCulture)}]";
                foreach (var pair in FlattenToQueryPairs(nextPrefix, item, depth + 1))
                {
                    yield return pair;
                }

                ++index;
            }

            yield break;
        }

        // Any other object is flattened through its public readable properties, joined with dots:
        // new { Filter = new { Name = "x" } } gives "Filter.Name=x".
        var propertyInfos = raw.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
        for (var i = 0; i < propertyInfos.Length; ++i)
        {
            var propertyInfo = propertyInfos[i];
            // Indexers are skipped because GetValue cannot read them without arguments.
            if (!propertyInfo.CanRead || propertyInfo.GetIndexParameters().Length > 0)
            {
                continue;
            }

            var getMethod = propertyInfo.GetMethod;
            if (getMethod == null || !getMethod.IsPublic)
            {
                continue;
            }

            // Null property values produce no pair at all, so absent filters vanish from the query
            // instead of appearing empty.
            var propertyValue = propertyInfo.GetValue(raw);
            if (propertyValue == null)
            {
                continue;
            }

            var propertyPrefix = string.IsNullOrWhiteSpace(prefix) ? propertyInfo.Name : $"{prefix}.{propertyInfo.Name}";
            foreach (var pair in FlattenToQueryPairs(propertyPrefix, propertyValue, depth + 1))
            {
                yield return pair;
            }
        }
    }

    /// <summary>Determines whether a query value should be serialized as a scalar.</summary>
    protected virtual bool IsSimpleQueryValue(object value)
    {
        // Callers only pass non-null values here: AppendQuery checks the root and each branch of
        // FlattenToQueryPairs skips nulls before recursing.
        var type = Nullable.GetUnderlyingType(value.GetType()) ?? value.GetType();
        if (type.IsEnum)
        {
            return true;
        }

        // Types listed here are written with ConvertToInvariantString; any other type is recursed
        // into as a dictionary, sequence or property bag.
        return type == typeof(string)
               || type == typeof(bool)
               || type == typeof(byte)
               || type == typeof(sbyte)
               || type == typeof(short)
               || type == typeof(ushort)
               || type == typeof(int)
               || type == typeof(uint)
               || type == typeof(long)
               || type == typeof(ulong)
               || type == typeof(float)
               || type == typeof(double)
               || type == typeof(decimal)
               || type == typeof(Guid)
               || type == typeof(DateTime)
               || type == typeof(DateTimeOffset)
               || type == typeof(TimeSpan);
    }

    /// <summary>Determines whether an HTTP response should be retried.</summary>
    protected virtual bool ShouldRetry(HttpResponseMessage response, int attempt)
    {
        // Attempt numbers start at 1, so with MaxRetries 3 attempts 1 to 3 may retry and attempt
        // 4's response is returned as is: at most 4 sends.
        if (attempt > MaxRetries)
        {
            return false;
        }

        // 408 and 429 are treated as transient, together with every 5xx status checked below.
        if (response.StatusCode == HttpStatusCode.RequestTimeout || response.StatusCode == HttpStatusCode.TooManyRequests)
        {
            return true;
        }

        var statusCode = (int)response.StatusCode;
        return statusCode >= 500 && statusCode <= 599;
    }

    /// <summary>Determines whether a transport exception should be retried.</summary>
    protected virtual bool ShouldRetry(Exception ex, int attempt)
    {
        if (attempt > MaxRetries)
        {
            return false;
        }

        // Only transport failures surfaced as HttpRequestException are retried; other exceptions
        // propagate from the retry loop unchanged.
        return ex is HttpRequestException;
    }

    /// <summary>Creates the exception thrown when a response is not successful.</summary>
    protected virtual HttpRequestException CreateHttpRequestException(HttpResponseMessage response, string raw)
    {
        // The status code is carried on the exception so callers can branch on it without parsing
        // the message, which also includes the raw body.
        return new HttpRequestException(
            $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}. Body: {raw}",
            inner: null,
            statusCode: response.StatusCode);
    }

    /// <summary>Sends a request and deserializes the response as JSON.</summary>
    protected async Task<T> SendAsync<T>(
        HttpMethod method,
        string path,
        object query = null,
        object body = null,
        CancellationToken cancellationToken = default)
    {
        using var request = CreateRequest(method, path, query, body);
        using var response = await SendWithRetryAsync(request, cancellationToken);
        // The body is read before the status check so a failure message can include it.
        var raw = response.Content == null ? null : await response.Content.ReadAsStringAsync(cancellationToken);
        if (ThrowOnNonSuccessStatusCode && !response.IsSuccessStatusCode)
        {
            throw CreateHttpRequestException(response, raw);
        }

        // String results bypass JSON and return the raw body, with a missing body turned into an
        // empty string rather than null.
        if (typeof(T) == typeof(string))
        {
            return (T)(object)(raw ?? string.Empty);
        }

        // An empty or whitespace body gives default(T), such as null for classes or 0 for int,
        // instead of a JSON parse error.
        if (string.IsNullOrWhiteSpace(raw))
        {
            return default;
        }

        // When ThrowOnNonSuccessStatusCode is overridden to false, an error response body is also
        // deserialized into T here.
        return JsonSerializer.Deserialize<T>(raw, JsonOptions);
    }

    /// <summary>Sends a request to a route using the common controller/route convention.</summary>
    protected async Task<T> SendToRouteAsync<T>(
        HttpMethod method,
        string controller,
        object route,
        object query = null,
        object body = null,
        CancellationToken cancellationToken = default)
    {
        // The route is formatted by string interpolation, so route 5 gives "orders/5"; it uses
        // current-culture formatting, not ConvertToInvariantString.
        var actualPath = route == null ? controller : $"{controller}/{route}";
        return await SendAsync<T>(method, actualPath, query, body, cancellationToken);
    }

    /// <summary>Sends a request that can be successful even without a response body.</summary>
    protected async Task<bool> SendNoContentAsync(
        HttpMethod method,
        string path,
        object query = null,
        object body = null,
        CancellationToken cancellationToken = default)
    {
        using var request = CreateRequest(method, path, query, body);
        using var response = await SendWithRetryAsync(request, cancellationToken);
        // 204 and 404 are decided before the success check, so a 404 returns false even when
        // non-success responses are set to throw.
        if (response.StatusCode == HttpStatusCode.NoContent)
        {
            return true;
        }

        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return false;
        }

        // The body is read only on this failure path, for the exception message; successful
        // no-content responses are never read.
        if (ThrowOnNonSuccessStatusCode && !response.IsSuccessStatusCode)
        {
            var raw = response.Content == null ? null : await response.Content.ReadAsStringAsync(cancellationToken);
            throw CreateHttpRequestException(response, raw);
        }

        // Any other 2xx, such as 200 with a body, also counts as success.
        return response.IsSuccessStatusCode;
    }

    /// <summary>Sends a no-content request using the common controller/route convention.</summary>
    protected async Task<bool> SendNoContentToRouteAsync(
        HttpMethod method,
        string controller,
        object route,
        object query = null,
        object body = null,
        CancellationToken cancellationToken = default)
    {
        var actualPath = route == null ? controller : $"{controller}/{route}";
        return await SendNoContentAsync(method, actualPath, query, body, cancellationToken);
    }

    /// <summary>Creates an HTTP request with JSON headers and optional content.</summary>
    protected HttpRequestMessage CreateRequest(HttpMethod method, string path, object query, object body)
    {
        // A null method or blank path fails here, before any URI is built or request allocated.
        ArgumentNullException.ThrowIfNull(method);
        Pellazo.Common.Factories.Exceptions.ThrowIfNullOrWhiteSpace(path, nameof(path), nameof(CreateRequest));

        var requestUri = BuildUri(path, query);
        var request = new HttpRequestMessage(method, requestUri);
        if (body != null)
        {
            // HttpContent is sent as given, a string is assumed to already be JSON, and anything
            // else is serialized with JsonOptions, which gives camelCase names under the web
            // defaults.
            request.Content = body switch
            {
                HttpContent httpContent => httpContent,
                string text => new StringContent(text, Encoding.UTF8, MediaTypeJson),
                _ => new StringContent(JsonSerializer.Serialize(body, JsonOptions), Encoding.UTF8, MediaTypeJson)
            };
        }

        // Accept is reset so each request asks for exactly application/json.
        request.Headers.Accept.Clear();
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeJson));
        if (!string.IsNullOrWhiteSpace(BearerToken))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue(AuthSchemeBearer, BearerToken);
        }

        // Custom headers are added after Authorization without validation; TryAddWithoutValidation
        // appends rather than replaces when a header name already exists.
        foreach (var header in CustomRequestHeaders)
        {
            request.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }

        // Runs last so a subclass can adjust anything set above.
        CustomizeRequest(request);
        return request;
    }

    /// <summary>Converts a value to a stable invariant-culture string.</summary>
    protected static string ConvertToInvariantString(object value)
    {
        // DateTime and DateTimeOffset use the round-trip "O" format, which keeps fractional
        // seconds and kind or offset in ISO 8601 form.
        if (value is DateTime dateTime)
        {
            return dateTime.ToString(DateTimeFormatString, CultureInfo.InvariantCulture);
        }

        if (value is DateTimeOffset dateTimeOffset)
        {
            return dateTimeOffset.ToString(DateTimeFormatString, CultureInfo.InvariantCulture);
        }

        // Numbers, enums, Guid and TimeSpan format through IFormattable with the invariant
        // culture, so 1.5 is always "1.5" regardless of machine locale.
        if (value is IFormattable formattable)
        {
            return formattable.ToString(null, CultureInfo.InvariantCulture) ?? string.Empty;
        }

        // Values that are not IFormattable, such as strings, fall back to ToString.
        return value.ToString() ?? string.Empty;
    }

    #endregion operations
    #region private

    /// <summary>Appends query values to a URI.</summary>
    private Uri AppendQuery(Uri uri, object query)
    {
        if (query == null)
        {
            return uri;
        }

        var pairs = new List<KeyValuePair<string, string>>();
        // Pairs are filtered again so only named, non-null values reach the encoder.
        foreach (var (name, value) in FlattenToQueryPairs(string.Empty, query, 0))
        {
            if (string.IsNullOrWhiteSpace(name) || value == null)
            {
                continue;
            }

            pairs.Add(new KeyValuePair<string, string>(name, value));
        }

        var queryString = BuildQueryStringFromPairs(pairs);
        // When the object produced no pairs, the URI is returned unchanged instead of gaining an
        // empty "?".
        if (string.IsNullOrWhiteSpace(queryString))
        {
            return uri;
        }

        // An existing query is kept and the new pairs appended after it: "?a=1" plus "b=2" gives
        // "?a=1&b=2".
        var builder = new UriBuilder(uri)
        {
            Query = string.IsNullOrWhiteSpace(uri.Query)
                ? queryString
                : uri.Query.TrimStart('?') + "&" + queryString
        };
        return builder.Uri;
    }

    /// <summary>Sends an HTTP request and retries transient failures.</summary>
    private async Task<HttpResponseMessage> SendWithRetryAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // One timeout source covers the whole loop, so Timeout bounds all attempts together rather
        // than each attempt.
        using var timeoutCts = CreateTimeoutCts(cancellationToken);
        var effective = timeoutCts?.Token ?? cancellationToken;
        for (var attempt = 1; ; ++attempt)
        {
            // The first attempt sends the caller's request; later attempts send a fresh copy,
            // since a sent HttpRequestMessage cannot be sent again.
            var toSend = attempt == 1 ? request : await CloneHttpRequestMessageAsync(request);
            try
            {
                // ResponseHeadersRead returns once headers arrive, leaving the body for the caller
                // to read from the returned response.
                var response = await HttpClient.SendAsync(toSend, HttpCompletionOption.ResponseHeadersRead, effective);
                // The response goes back to the caller, who owns and disposes it; a retried
                // response is disposed here first to free its connection.
                if (!ShouldRetry(response, attempt))
                {
                    return response;
                }

                response.Dispose();
            }
            catch (OperationCanceledException) when (effective.IsCancellationRequested)
            {
                // Cancellation from the caller or the timeout ends the loop immediately; an
                // OperationCanceledException raised without that token being cancelled falls to
                // the filter below.
                throw;
            }
            catch (Exception ex) when (ShouldRetry(ex, attempt))
            {
            }

            // The backoff delay observes only the caller's token, not the linked timeout token.
            await Task.Delay(ComputeRetryDelay(attempt), cancellationToken);
            // Only clones are disposed here; the original request stays owned by the calling
            // method's using block.
            if (attempt > 1)
            {
                toSend.Dispose();
            }
        }
    }

    /// <summary>Creates a timeout-linked cancellation token source when timeout is enabled.</summary>
    private CancellationTokenSource CreateTimeoutCts(CancellationToken cancellationToken)
    {
        // A zero or negative Timeout disables the linked source, and the caller's token is used
        // alone.
        if (Timeout <= TimeSpan.Zero)
        {
            return null;
        }

        // Linking keeps caller cancellation in effect while CancelAfter adds the timeout on top.
        var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        cts.CancelAfter(Timeout);
        return cts;
    }

    /// <summary>Computes the retry delay with jitter and exponential backoff.</summary>
    private TimeSpan ComputeRetryDelay(int attempt)
    {
        // Attempts 1 and 2 both use the initial delay; doubling starts at attempt 3, so defaults
        // give about 200, 200 and 400 ms, never above MaxRetryDelay of 2000 ms.
        var retryStep = Math.Max(0, attempt - 2);
        if (retryStep == 0)
        {
            return Jitter(InitialRetryDelay);
        }

        var factor = Math.Pow(2, retryStep);
        return Jitter(TimeSpan.FromMilliseconds(Math.Min(
            InitialRetryDelay.TotalMilliseconds * factor,
            MaxRetryDelay.TotalMilliseconds)));
    }

    /// <summary>Builds URL-encoded query string from name/value pairs.</summary>
    private static string BuildQueryStringFromPairs(IEnumerable<KeyValuePair<string, string>> pairs)
    {
        var builder = new StringBuilder();
        foreach (var (name, value) in pairs)
        {
            if (string.IsNullOrWhiteSpace(name) || value == null)
            {
                continue;
            }

            if (builder.Length > 0)
            {
                builder.Append('&');
            }

            builder.Append(Uri.EscapeDataString(name));
            builder.Append('=');
            builder.Append(Uri.EscapeDataString(value));
        }

        return builder.ToString();
    }

    /// <summary>Applies bounded jitter around a delay.</summary>
    private static TimeSpan Jitter(TimeSpan delay)
    {
        var ms = delay.TotalMilliseconds;
        // The factor falls in [0.8, 1.2), so a 200 ms delay becomes 160 to 240 ms, spreading out
        // retries from many clients.
        var factor = 0.8 + (Random.Shared.NextDouble() * 0.4);
        return TimeSpan.FromMilliseconds(ms * factor);
    }

    /// <summary>
    /// Copies method, URI, version, headers, options and content so a retry can send an equivalent
    /// request.
    /// </summary>
    private static async Task<HttpRequestMessage> CloneHttpRequestMessageAsync(HttpRequestMessage request)
    {
        var clone = new HttpRequestMessage(request.Method, request.RequestUri)
        {
            Version = request.Version,
            VersionPolicy = request.VersionPolicy
        };

        foreach (var header in request.Headers)
        {
            clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }

        foreach (var option in request.Options)
        {
            clone.Options.Set(new HttpRequestOptionsKey<object>(option.Key), option.Value);
        }

        if (request.Content != null)
        {
            // The content is buffered into memory and wrapped in a new StreamContent, and its
            // content headers such as Content-Type are copied across.
            var ms = new MemoryStream();
            await request.Content.CopyToAsync(ms);
            ms.Position = 0;

            var streamContent = new StreamContent(ms);
            foreach (var header in request.Content.Headers)
            {
                streamContent.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            clone.Content = streamContent;
        }

        return clone;
    }

    /// <summary>Ensures the URI path ends with a slash.</summary>
    private static Uri EnsureTrailingSlash(Uri uri)
    {
        // BaseAddress needs a trailing slash for relative URIs to resolve under the last path
        // segment instead of replacing it.
        var raw = uri.ToString();
        return raw.EndsWith('/') ? uri : new Uri(raw + "/", UriKind.Absolute);
    }

    #endregion private
    #region fields

    /// <summary>Bearer authentication scheme name.</summary>
    public const string AuthSchemeBearer = "Bearer";

    /// <summary>Default JSON media type.</summary>
    public const string MediaTypeJson = "application/json";

    /// <summary>Round-trip friendly DateTime formatting.</summary>
    public const string DateTimeFormatString = "O";

    private readonly string _baseUrl;
    /// <summary>
    /// Null until either the constructor or setter provides a client, or the getter creates one.
    /// </summary>
    private HttpClient _httpClient;
    /// <summary>
    /// True only while the current client was created by the getter; it decides whether Dispose or
    /// the setter disposes it.
    /// </summary>
    private bool _disposeHttpClient;

    #endregion fields
    #region properties

    /// <summary>Base URL without a trailing slash.</summary>
    protected string BaseUrl => _baseUrl;

    /// <summary>Configured HTTP client.</summary>
    public HttpClient HttpClient
    {
        get
        {
            // Lazily creates an owned client the first time it is needed.
            if (_httpClient == null)
            {
                _httpClient = new HttpClient();
                _disposeHttpClient = true;
            }

            // BaseAddress is set only on an owned client, so a supplied client keeps its own
            // configuration; requests here always use absolute URIs anyway.
            if (_disposeHttpClient && _httpClient.BaseAddress == null)
            {
                _httpClient.BaseAddress = EnsureTrailingSlash(new Uri(_baseUrl, UriKind.Absolute));
            }

            return _httpClient;
        }
        set
        {
            ArgumentNullException.ThrowIfNull(value);
            // Replacing the client disposes the previous one only if it was owned, and the new one
            // is never owned.
            if (_httpClient != null && _disposeHttpClient)
            {
                _httpClient.Dispose();
            }

            _httpClient = value;
            _disposeHttpClient = false;
        }
    }

    /// <summary>Optional bearer token.</summary>
    public string BearerToken { get; set; }

    /// <summary>Request timeout applied through a linked cancellation token.</summary>
    public TimeSpan Timeout { get; set; }

    /// <summary>Initial retry delay before jitter and exponential backoff.</summary>
    public TimeSpan InitialRetryDelay { get; set; }

    /// <summary>Maximum retry delay cap.</summary>
    public TimeSpan MaxRetryDelay { get; set; }

    /// <summary>Maximum number of additional retry attempts after the first request.</summary>
    public int MaxRetries { get; set; }

    /// <summary>Whether non-success HTTP responses should throw.</summary>
    protected virtual bool ThrowOnNonSuccessStatusCode => true;

    /// <summary>Maximum query flattening depth.</summary>
    protected virtual int MaxQueryFlattenDepth => 8;

    /// <summary>Additional headers applied to each request.</summary>
    public Dictionary<string, string> CustomRequestHeaders { get; } = new Dictionary<string, string>();

    /// <summary>JSON serializer options used for request and response bodies.</summary>
    protected virtual JsonSerializerOptions JsonOptions { get; } = new JsonSerializerOptions(JsonSerializerDefaults.Web)
    {
        PropertyNameCaseInsensitive = true
    };

    /// <summary>Hook to customize each request before it is sent.</summary>
    protected virtual void CustomizeRequest(HttpRequestMessage request) { }

    #endregion properties
}
