using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Obvoto.BaseClasses.WinUI.Localization;

/// <summary>
/// Manages the UI language of the plugin. Primary use is to provide <see cref="Get"/>, <see cref="TryGet"/> and
/// <see cref="GetFormatted"/> which resolve a given key translation for the UI language. Supports fallback to
/// English if no translation (language) file is available for the UI language.
/// <para>
/// The UI language can either be set explicitly using <see cref="LanguageCodeOverride"/>, or the UI language will be
/// determined by processing Windows language settings. Windows language settings are queried through the Windows API
/// to find a translation file for each of the user preferred languages.
/// </para>
/// <para>
/// The implementation supports all common formats for language file names: "en-US.json", "en.json" and just "en".
/// </para>
/// </summary>
public interface ILocalizationManager
{
    /// <summary>
    /// Gets the effective UI language name, e.g. "Great Britain (English)".
    /// </summary>
    string Language { get; }

    /// <summary>
    /// Gets the effective UI language code, e.g. "en-GB", "it-IT", "pt-BR", "zh-CN".
    /// </summary>
    string LanguageCode { get; }

    /// <summary>
    /// Gets the <see cref="CultureInfo"/> for language code <see cref="LanguageCode"/>.
    /// </summary>
    CultureInfo LanguageCulture { get; }

    /// <summary>
    /// Gets or sets an override for the effective language. Set to <c>null</c> or an empty string to let
    /// the plugin language manager determine the effective UI language automatically.
    /// </summary>
    string? LanguageCodeOverride { get; set; }

    /// <summary>
    /// Gets a <see cref="RegionInfo"/> for guessed user region.
    /// </summary>
    RegionInfo Region { get; }

    /// <summary>
    /// Gets a collection of language codes for languages that are supported by installed language files.
    /// </summary>
    ICollection<CultureInfo> Languages { get; }

    /// <summary>
    /// Gets a translation for the current effective language.
    /// </summary>
    /// <param name="key">The key to translate.</param>
    /// <returns>The translation, or the key if no translation was found (and fallback to English is not possible).</returns>
    string Get([AllowNull] string key);

    /// <summary>
    /// Attempts to get a translation for the current effective language.
    /// </summary>
    /// <param name="key">The key to translate.</param>
    /// <param name="translation">Receives the translation.</param>
    /// <returns><c>true</c> if translation was found, <c>false</c> otherwise.</returns>
    bool TryGet([AllowNull] string key, [MaybeNullWhen(false)] out string translation);

    /// <summary>
    /// Gets a translation for the current effective language formatted with the <paramref name="args"/>.
    /// </summary>
    /// <param name="key">The key to translate.</param>
    /// <param name="args">Format arguments.</param>
    /// <returns>The formatted translation, or the <paramref name="key"/> formatted with the <paramref name="args"/> if no translation was found (and fallback to English is not possible).</returns>
    /// <exception cref="ArgumentNullException">Argument <paramref name="args"/> is <c>null</c> or contains only <c>null</c> values.</exception>
    string GetFormatted([AllowNull] string key, params object[] args);
}
