/*
 * Saves, loads and deletes a list of cookies through an injected file storage cache, all under one
 * shared key.
 */
using System.Collections.Generic;
using System.Net;
using GalroNex.Pantheon.Core.Common.Abstractions;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class CookieService : ICookieService
{
	/// <summary>
	/// Given at construction; every method reaches storage only through this cache, always using
	/// StorageKeys.Cookie.
	/// </summary>
	private readonly IFileStorageCache storageCache;

	public CookieService(IFileStorageCache fileStorageCache) => storageCache = fileStorageCache;

	public void DeleteSavedCookies() => storageCache.Remove(StorageKeys.Cookie);

	/// <summary>
	/// Null when nothing has been saved under the cookie key.
	/// </summary>
	public List<Cookie>? GetCookies() => storageCache.Get<List<Cookie>>(StorageKeys.Cookie);

	/// <summary>
	/// Stores the list under the same key that GetCookies reads and DeleteSavedCookies removes.
	/// </summary>
	public void SaveCookies(List<Cookie> cookies) => storageCache.Set(StorageKeys.Cookie, cookies);
}
