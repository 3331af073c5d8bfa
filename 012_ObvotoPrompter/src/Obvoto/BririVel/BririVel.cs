/*
 * Exposes static C# entry points into a native tokenizing and matching library through
 * BririVelPINVOKE. Each wrapper turns its vector, threshold and result objects into native handles
 * with getCPtr, calls the native function of the same name and casts the returned int to
 * tallarex_result. Tokens and match results come back through the caller-supplied out objects, not
 * the return value. Most wrappers then rethrow any exception the native layer left pending. The
 * two functions taking SWIGTYPE pointer wrappers and the two string getters skip that check. The
 * default constants are read from native getters once, when the class is initialized.
 */
namespace Obvoto.BririVel {

public class BririVel {
  /// <summary>
  /// Tokenizes a single string into out_token. The pending-exception check runs right after the
  /// native call, so a native failure surfaces as a managed throw instead of a returned status.
  /// </summary>
  public static tallarex_result tokenize(string input, TokenVector out_token) {
    int ret = BririVelPINVOKE.tokenize(input, TokenVector.getCPtr(out_token));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Same as tokenize, but the input is a StringVector, so a list of strings fills one TokenVector.
  /// </summary>
  public static tallarex_result tokenize_list(StringVector input, TokenVector out_token) {
    int ret = BririVelPINVOKE.tokenize_list(StringVector.getCPtr(input), TokenVector.getCPtr(out_token));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Matches input against reference lines given as plain strings. The two thresholds and the
  /// position decay factor are passed to native code unchanged, with no range checks here.
  /// </summary>
  public static tallarex_result match_tokens(string input, StringVector reference, double match_threshold, double match_short_threshold, double position_decay_factor, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.match_tokens(input, StringVector.getCPtr(reference), match_threshold, match_short_threshold, position_decay_factor, tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Same as match_tokens, but the reference is already a TokenVector, such as one filled by
  /// tokenize or tokenize_list, so it can be tokenized once and reused across calls.
  /// </summary>
  public static tallarex_result match_tokens_vector(string input, TokenVector reference_tokens, double match_threshold, double match_short_threshold, double position_decay_factor, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.match_tokens_vector(input, TokenVector.getCPtr(reference_tokens), match_threshold, match_short_threshold, position_decay_factor, tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Line-level match that takes only one threshold, unlike the token variants.
  /// </summary>
  public static tallarex_result match_line(string input, StringVector reference, double match_threshold, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.match_line(input, StringVector.getCPtr(reference), match_threshold, tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Passes no thresholds, so the values used are chosen on the native side.
  /// </summary>
  public static tallarex_result default_matching(string input, StringVector reference, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.default_matching(input, StringVector.getCPtr(reference), tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Takes the reference as both pre-built tokens and the original lines, and passes both handles
  /// through.
  /// </summary>
  public static tallarex_result default_matching_tokens(string input, TokenVector reference_tokens, StringVector reference_lines, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.default_matching_tokens(input, TokenVector.getCPtr(reference_tokens), StringVector.getCPtr(reference_lines), tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Replaces the fixed defaults with a tallarex_match_thresholds object that the caller supplies.
  /// </summary>
  public static tallarex_result default_matching_tokens_with_thresholds(string input, TokenVector reference_tokens, tallarex_match_thresholds thresholds, StringVector reference_lines, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.default_matching_tokens_with_thresholds(input, TokenVector.getCPtr(reference_tokens), tallarex_match_thresholds.getCPtr(thresholds), StringVector.getCPtr(reference_lines), tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Adds a language string, marshalled as is, beside the thresholds object.
  /// </summary>
  public static tallarex_result default_matching_tokens_for_language(string input, TokenVector reference_tokens, tallarex_match_thresholds thresholds, string language, StringVector reference_lines, tallarex_match_result_string out_match_result) {
    int ret = BririVelPINVOKE.default_matching_tokens_for_language(input, TokenVector.getCPtr(reference_tokens), tallarex_match_thresholds.getCPtr(thresholds), language, StringVector.getCPtr(reference_lines), tallarex_match_result_string.getCPtr(out_match_result));
    if (BririVelPINVOKE.SWIGPendingException.Pending) throw BririVelPINVOKE.SWIGPendingException.Retrieve();
    return (tallarex_result)ret;
  }

  /// <summary>
  /// Returns the cast status directly with no pending-exception check. out_tokens is a
  /// pointer-to-pointer wrapper, so the native side can store a newly built token list through it.
  /// </summary>
  public static tallarex_result tallarex_token_list_from_words(SWIGTYPE_p_p_char words, uint count, SWIGTYPE_p_p_tallarex_token_list out_tokens) {
    tallarex_result ret = (tallarex_result)BririVelPINVOKE.tallarex_token_list_from_words(SWIGTYPE_p_p_char.getCPtr(words), count, SWIGTYPE_p_p_tallarex_token_list.getCPtr(out_tokens));
    return ret;
  }

  /// <summary>
  /// Raw-pointer counterpart of default_matching_tokens. reference_lines_length gives the count of
  /// entries behind reference_lines, and the result is stored through the out_match_result
  /// pointer-to-pointer.
  /// </summary>
  public static tallarex_result default_matching_tokens_alloc(string input, SWIGTYPE_p_tallarex_token_list reference_tokens, SWIGTYPE_p_p_char reference_lines, uint reference_lines_length, SWIGTYPE_p_p_tallarex_match_result out_match_result) {
    tallarex_result ret = (tallarex_result)BririVelPINVOKE.default_matching_tokens_alloc(input, SWIGTYPE_p_tallarex_token_list.getCPtr(reference_tokens), SWIGTYPE_p_p_char.getCPtr(reference_lines), reference_lines_length, SWIGTYPE_p_p_tallarex_match_result.getCPtr(out_match_result));
    return ret;
  }

  /// <summary>
  /// Turns a status into text by passing its int value to the native lookup.
  /// </summary>
  public static string tallarex_result_string(tallarex_result result) {
    string ret = BririVelPINVOKE.tallarex_result_string((int)result);
    return ret;
  }

  public static string tallarex_version_string() {
    string ret = BririVelPINVOKE.tallarex_version_string();
    return ret;
  }

  /// <summary>
  /// Evaluated once, when the class is initialized, so these values stay fixed for the life of the
  /// process.
  /// </summary>
  public static readonly int TALLAREX_DEFAULT_FOCUS_LINE_COUNT = BririVelPINVOKE.TALLAREX_DEFAULT_FOCUS_LINE_COUNT_get();
  public static readonly double TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD = BririVelPINVOKE.TALLAREX_DEFAULT_TOKEN_MATCH_THRESHOLD_get();
  public static readonly double TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD = BririVelPINVOKE.TALLAREX_DEFAULT_TOKEN_MATCH_SHORT_THRESHOLD_get();
  public static readonly double TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD = BririVelPINVOKE.TALLAREX_DEFAULT_LINE_MATCH_THRESHOLD_get();
  public static readonly double TALLAREX_DEFAULT_TOKEN_POSITION_DECAY = BririVelPINVOKE.TALLAREX_DEFAULT_TOKEN_POSITION_DECAY_get();
  public static readonly double TALLAREX_DEFAULT_TOKEN_DISTANCE_DECAY = BririVelPINVOKE.TALLAREX_DEFAULT_TOKEN_DISTANCE_DECAY_get();
}

}
