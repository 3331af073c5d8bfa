/*
 * Keeps one encrypted token file per chat platform in the app data directory. Save turns the token
 * into JSON, encrypts it with DPAPI for the current Windows user, and then writes the bytes while
 * holding the write lock. Load reads the bytes under the read lock, then decrypts and parses them
 * after releasing it. A stored file that cannot be decrypted or parsed is removed through Delete.
 * Failures are logged and not rethrown, so Save and Delete return quietly and Load returns null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes.Enums;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Auth;

/// <summary>
/// Persists per-platform OAuth tokens encrypted with DPAPI (user scope). Tokens stay on this machine and
/// are bound to the signed-in Windows user.
/// </summary>
internal sealed class DpapiTokenStorageService(IApplicationConfiguration appConfig, ILogger<DpapiTokenStorageService> logger) : ITokenStorageService, IDisposable
{
    private readonly string _directory = appConfig.AppDataDirectory;
    /// <summary>
    /// Concurrent Loads can read together, while Save and Delete get exclusive access to the files.
    /// </summary>
    private readonly ReaderWriterLockSlim _lock = new();

    /// <summary>
    /// Each platform gets its own file, named from its provider key plus "_token.dat", so a second
    /// Save for the same platform overwrites the first.
    /// </summary>
    private string TokenFilePath(ChatPlatform provider) => Path.Combine(_directory, $"{provider.ToProviderKey()}_token.dat");

    public void Save(ChatPlatform provider, PersistedToken token)
    {
        byte[] encrypted;
        try
        {
            var json = JsonSerializer.Serialize(token);
            var protectedData = ProtectedData.Protect(Encoding.UTF8.GetBytes(json), null, DataProtectionScope.CurrentUser);
            encrypted = protectedData;
        }
        catch (Exception ex) when (ex is JsonException or CryptographicException)
        {
            logger.LogError(ex, "Failed to serialize/encrypt token for {Provider}", provider);
            return;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Unexpected error preparing token for {Provider}", provider);
            return;
        }

        // Serialization and encryption finish before the lock is taken, so the lock covers only
        // the file write.
        _lock.EnterWriteLock();
        try
        {
            File.WriteAllBytes(TokenFilePath(provider), encrypted);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to persist token for {Provider}", provider);
        }
        finally
        {
            _lock.ExitWriteLock();
        }
    }

    public PersistedToken? Load(ChatPlatform provider)
    {
        var path = TokenFilePath(provider);
        byte[] bytes;
        _lock.EnterReadLock();
        try
        {
            if (!File.Exists(path))
            {
                return null;
            }

            bytes = File.ReadAllBytes(path);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to read token file for {Provider}", provider);
            return null;
        }
        finally
        {
            _lock.ExitReadLock();
        }

        try
        {
            // Decryption runs after the read lock is released, so the Delete below can take the
            // write lock without a recursive lock entry.
            var decrypted = ProtectedData.Unprotect(bytes, null, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize<PersistedToken>(Encoding.UTF8.GetString(decrypted));
        }
        catch (Exception ex) when (ex is CryptographicException or JsonException)
        {
            logger.LogWarning(ex, "Stored token for {Provider} is unreadable; discarding", provider);
            // Once the bad file is gone, later Loads find no file and return null without logging
            // this warning again.
            Delete(provider);
            return null;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Unexpected error loading token for {Provider}", provider);
            return null;
        }
    }

    public void Delete(ChatPlatform provider)
    {
        var path = TokenFilePath(provider);
        _lock.EnterWriteLock();
        try
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to delete token file for {Provider}", provider);
        }
        finally
        {
            _lock.ExitWriteLock();
        }
    }

    public void Dispose() => _lock.Dispose();
}
