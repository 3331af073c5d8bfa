using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Extensions;

public static class CollectionAndHttpExtensions
{
    /// <summary>Adds the items one by one (an ObservableCollection raises one Add per item).</summary>
    public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
    {
        ArgumentNullException.ThrowIfNull(collection);
        ArgumentNullException.ThrowIfNull(items);
        if (collection is List<T> list)
        {
            list.AddRange(items);
            return;
        }

        foreach (var item in items)
        {
            collection.Add(item);
        }
    }

    /// <summary>The items that are not null.</summary>
    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T?> items) where T : class
    {
        ArgumentNullException.ThrowIfNull(items);
        foreach (var item in items)
        {
            if (item is not null) yield return item;
        }
    }

    /// <summary>The values that are not null.</summary>
    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T?> items) where T : struct
    {
        ArgumentNullException.ThrowIfNull(items);
        foreach (var item in items)
        {
            if (item.HasValue) yield return item.Value;
        }
    }

    /// <summary>
    /// Like <see cref="HttpResponseMessage.EnsureSuccessStatusCode"/>, but the thrown
    /// <see cref="HttpRequestException"/> carries the status code and its message the response body
    /// (first 4096 characters).
    /// </summary>
    public static async Task EnsureSuccessStatusCodeWithBodyAsync(this HttpResponseMessage response, CancellationToken ct = default)
    {
        ArgumentNullException.ThrowIfNull(response);
        if (response.IsSuccessStatusCode)
        {
            return;
        }

        throw await response.ToHttpRequestExceptionAsync(ct).ConfigureAwait(false);
    }

    /// <summary>The failure of a response as an exception: its status code, reason and (the start of) its body.</summary>
    public static async Task<HttpRequestException> ToHttpRequestExceptionAsync(this HttpResponseMessage response, CancellationToken ct = default)
    {
        ArgumentNullException.ThrowIfNull(response);
        string body;
        try
        {
            body = response.Content is null ? string.Empty : await response.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
        }
        catch (Exception e) when (e is HttpRequestException or InvalidOperationException)
        {
            body = string.Empty;
        }

        if (body.Length > 4096) body = body[..4096];
        return new HttpRequestException(
            $"Response status code does not indicate success: {(int)response.StatusCode} ({response.ReasonPhrase}). Body: {body}",
            null,
            response.StatusCode);
    }
}
