// C# side of the native BririVel library (the voice-sync matcher): SWIG's P/Invoke class, written
// the way the wrappers call it. The native library itself is not part of this source and is not
// rebuilt; where it is absent, each call throws DllNotFoundException.
using System.Runtime.InteropServices;

namespace Obvoto.BririVel {

/// <summary>
/// Each import below is a static extern bound by EntryPoint to a CSharp_-prefixed export of the
/// library named LibraryName. Native objects come back as IntPtr and go back in as HandleRef, which
/// keeps the managed wrapper from being collected while a call runs. Strings marked LPUTF8Str cross
/// the boundary as UTF-8 in both directions.
/// </summary>
class BririVelPINVOKE {
  /// <summary>
  /// Every import resolves against this one name, so renaming the native binary means changing only
  /// this constant.
  /// </summary>
  private const string LibraryName = "BririVel";

  /// <summary>
  /// An exception that the native side recorded during a call; the wrapper rethrows it once the
  /// call has returned.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so a thread can retrieve only an exception that
    /// the same thread set.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Counts pending exceptions across all threads. When no thread has one, Pending and Retrieve
    /// can answer without looking at the thread's slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only if some thread has an exception pending and this thread's slot holds one. If
    /// thread A has set one and thread B asks, the count is 1 but B's slot is null, so the answer
    /// is false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// A second Set on the same thread before Retrieve throws instead of overwriting. The earlier
    /// exception appears in the message and the new one is the inner exception, and the count is
    /// not raised.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code is missing and thus not rethrown (" + pendingException.ToString() + ")", e);
      // The slot is filled before the shared count goes up; the count changes only under
      // exceptionsLock.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Clears this thread's slot and lowers the count only if this thread had an exception.
    /// Otherwise it returns null and leaves the count alone: for example, with a count of 1 held by
    /// another thread, it returns null and the count stays 1.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// new_StringVector returns a raw pointer to a native vector, and delete_StringVector frees it.
  /// Every other StringVector call takes that pointer wrapped in a HandleRef.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_StringVector")]
  public static extern IntPtr new_StringVector();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_StringVector")]
  public static extern void delete_StringVector(HandleRef jarg1);

  /// <summary>
  /// The size comes back as uint, while getitemcopy takes an int index.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_size")]
  public static extern uint StringVector_size(HandleRef jarg1);

  /// <summary>
  /// Returns a managed string built from the item's UTF-8 text.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_getitemcopy")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string StringVector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The managed string is converted to UTF-8 for the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_StringVector_Add")]
  public static extern void StringVector_Add(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  /// <summary>
  /// TokenVector follows the same new and delete pattern as StringVector, with empty and Clear
  /// added.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_TokenVector")]
  public static extern IntPtr new_TokenVector();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_TokenVector")]
  public static extern void delete_TokenVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TokenVector_size")]
  public static extern uint TokenVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TokenVector_empty")]
  public static extern bool TokenVector_empty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TokenVector_Clear")]
  public static extern void TokenVector_Clear(HandleRef jarg1);

  /// <summary>
  /// Returns an IntPtr to a token object instead of a string, for the caller to wrap.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_TokenVector_getitemcopy")]
  public static extern IntPtr TokenVector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes the token to add as a HandleRef.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_TokenVector_Add")]
  public static extern void TokenVector_Add(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// tallarex_token_string has three fields, index, type and value, and each field has a set and
  /// get pair below.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_tallarex_token_string")]
  public static extern IntPtr new_tallarex_token_string();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_tallarex_token_string")]
  public static extern void delete_tallarex_token_string(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_index_set")]
  public static extern void tallarex_token_string_index_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_index_get")]
  public static extern int tallarex_token_string_index_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_type_set")]
  public static extern void tallarex_token_string_type_set(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_type_get")]
  public static extern int tallarex_token_string_type_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_value_set")]
  public static extern void tallarex_token_string_value_set(HandleRef jarg1, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_string_value_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string tallarex_token_string_value_get(HandleRef jarg1);

  /// <summary>
  /// tallarex_match_result_string has getters only here (is_match, score, match_index, value,
  /// type), so its fields can be read from this side but not set.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_tallarex_match_result_string")]
  public static extern IntPtr new_tallarex_match_result_string();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_tallarex_match_result_string")]
  public static extern void delete_tallarex_match_result_string(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_result_string_is_match_get")]
  public static extern bool tallarex_match_result_string_is_match_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_result_string_score_get")]
  public static extern int tallarex_match_result_string_score_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_result_string_match_index_get")]
  public static extern uint tallarex_match_result_string_match_index_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_result_string_value_get")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string tallarex_match_result_string_value_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_result_string_type_get")]
  public static extern int tallarex_match_result_string_type_get(HandleRef jarg1);

  /// <summary>
  /// tallarex_match_thresholds has five double fields, each with a setter and a getter. Their names
  /// match the TALLAREX_DEFAULT_* getters at the end.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_tallarex_match_thresholds")]
  public static extern IntPtr new_tallarex_match_thresholds();

  [DllImport(LibraryName, EntryPoint="CSharp_delete_tallarex_match_thresholds")]
  public static extern void delete_tallarex_match_thresholds(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_match_set")]
  public static extern void tallarex_match_thresholds_token_match_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_match_get")]
  public static extern double tallarex_match_thresholds_token_match_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_match_short_set")]
  public static extern void tallarex_match_thresholds_token_match_short_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_match_short_get")]
  public static extern double tallarex_match_thresholds_token_match_short_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_line_match_set")]
  public static extern void tallarex_match_thresholds_line_match_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_line_match_get")]
  public static extern double tallarex_match_thresholds_line_match_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_position_decay_set")]
  public static extern void tallarex_match_thresholds_token_position_decay_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_position_decay_get")]
  public static extern double tallarex_match_thresholds_token_position_decay_get(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_distance_decay_set")]
  public static extern void tallarex_match_thresholds_token_distance_decay_set(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_match_thresholds_token_distance_decay_get")]
  public static extern double tallarex_match_thresholds_token_distance_decay_get(HandleRef jarg1);

  /// <summary>
  /// Each operation from tokenize down to default_matching_tokens_alloc returns an int, and
  /// tallarex_result_string further down takes an int and returns text.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_tokenize")]
  public static extern int tokenize([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_tokenize_list")]
  public static extern int tokenize_list(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// match_tokens and match_tokens_vector have the same signature: a UTF-8 string, a handle, three
  /// doubles and a second handle.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_match_tokens")]
  public static extern int match_tokens([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

  [DllImport(LibraryName, EntryPoint="CSharp_match_tokens_vector")]
  public static extern int match_tokens_vector([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

  /// <summary>
  /// match_line takes one double instead of three.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_match_line")]
  public static extern int match_line([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

  /// <summary>
  /// Each default_matching variant after this one adds parameters: a third handle, then a fourth,
  /// and the _for_language variant adds a UTF-8 string between its handles.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_default_matching")]
  public static extern int default_matching([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_default_matching_tokens")]
  public static extern int default_matching_tokens([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_default_matching_tokens_with_thresholds")]
  public static extern int default_matching_tokens_with_thresholds([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_default_matching_tokens_for_language")]
  public static extern int default_matching_tokens_for_language([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.LPUTF8Str)] string jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// Takes a handle, a uint count and a second handle.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_token_list_from_words")]
  public static extern int tallarex_token_list_from_words(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  /// <summary>
  /// Like default_matching_tokens, but with a uint between the second and third handles.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_default_matching_tokens_alloc")]
  public static extern int default_matching_tokens_alloc([MarshalAs(UnmanagedType.LPUTF8Str)] string jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, HandleRef jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_result_string")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string tallarex_result_string(int jarg1);

  /// <summary>
  /// Returns the library's version text as a managed string.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_tallarex_version_string")]
  [return: MarshalAs(UnmanagedType.LPUTF8Str)]
  public static extern string tallarex_version_string();

  /// <summary>
  /// These getters read the library's default constants at call time. The focus line count is an
  /// int and the rest are doubles, one for each tallarex_match_thresholds field name.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_FOCUS_LINE_COUNT_get")]
  public static extern int TALLAREX_DEFAULT_FOCUS_LINE_COUNT_get();

  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD_get")]
  public static extern double TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD_get();

  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD_get")]
  public static extern double TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD_get();

  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD_get")]
  public static extern double TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD_get();

  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_TOKEN_POSITION_DECAY_get")]
  public static extern double TALLAREX_DEFAULT_TOKEN_POSITION_DECAY_get();

  [DllImport(LibraryName, EntryPoint="CSharp_TALLAREX_DEFAULT_TOKEN_DISTANCE_DECAY_get")]
  public static extern double TALLAREX_DEFAULT_TOKEN_DISTANCE_DECAY_get();
}

}
