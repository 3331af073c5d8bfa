/*
 * Builds, once per process, the Google.Protobuf file descriptor for the live chat listing messages
 * and exposes it through Descriptor for reflection and parsing. The static constructor joins the
 * embedded Base64 chunks and decodes them into descriptor bytes. It then passes those bytes to
 * FileDescriptor.FromGeneratedCode, together with the Duration well-known descriptor as the single
 * dependency and a tree of GeneratedClrTypeInfo entries. That tree ties each schema message, by
 * position, to its C# type, its static Parser and its property names, nested the same way the C#
 * types nest. The runtime runs the static constructor before the first read of Descriptor, so
 * callers never see an unset descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Obvoto.Prompter.Models.Chat.YouTube.Protos {

  /// <summary>
  /// A static holder with no instance state. Its only shared state is the private descriptor field,
  /// written by the static constructor and read through Descriptor. Initialisation happens once, so
  /// any mismatch between the type list in the constructor and the message classes surfaces at
  /// first access, not later. After that, every use of this class throws
  /// TypeInitializationException, and the runtime never retries the constructor.
  /// </summary>
  public static class StreamListReflection {

    #region Descriptor
    /// <summary>
    /// Returns the descriptor assembled by the static constructor. It is never null when read,
    /// because the type initializer must finish before this getter runs. If the initializer threw,
    /// for example on a malformed Base64 chunk or on a property list that does not fit the schema,
    /// each read here throws TypeInitializationException instead. That failure lasts for the life
    /// of the process. Callers can use the result to enumerate message types, fields and enums by
    /// name.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // A plain read with no locking or lazy check. The field is assigned in one place, the static
      // constructor, so every caller gets the same descriptor instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor, assigned once, as the last step of the static constructor. An
    /// exception thrown before that assignment, such as from FromBase64String or FromGeneratedCode,
    /// leaves it null. In that case the class fails to initialise, so no caller can read that null
    /// through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per process, before the first access to any static member. The runtime
    /// holds back other threads touching the class until it finishes, so building the descriptor
    /// needs no locks of its own. The steps must stay in this order: the bytes have to be decoded
    /// before FromGeneratedCode can parse them. Reading DurationReflection.Descriptor in the
    /// dependency array also runs that class's own initialisation first, if it has not run yet.
    /// </summary>
    static StreamListReflection() {
      // string.Concat joins the quoted chunks with no separator, and FromBase64String turns the
      // joined text into the serialized descriptor bytes that FromGeneratedCode expects. Where the
      // chunks are split does not affect the result. Editing any single character changes the
      // decoded bytes, though. Text whose length or characters are not valid Base64 makes
      // FromBase64String throw FormatException, which aborts class initialisation. The padding at
      // the end of the last chunk must stay there.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFzdHJlYW1fbGlzdC5wcm90bxIOeW91dHViZS5hcGkudjMaHmdvb2dsZS9w",
            "cm90b2J1Zi9kdXJhdGlvbi5wcm90byKRAQoaTGl2ZUNoYXRNZXNzYWdlTGlz",
            "dFJlcXVlc3QSFAoMbGl2ZV9jaGF0X2lkGAEgASgJEgoKAmhsGAIgASgJEhoK",
            "EnByb2ZpbGVfaW1hZ2Vfc2l6ZRgDIAEoDRITCgttYXhfcmVzdWx0cxhiIAEo",
            "DRISCgpwYWdlX3Rva2VuGGMgASgJEgwKBHBhcnQYZCADKAkihQIKG0xpdmVD",
            "aGF0TWVzc2FnZUxpc3RSZXNwb25zZRINCgRraW5kGMgBIAEoCRINCgRldGFn",
            "GMkBIAEoCRISCgpvZmZsaW5lX2F0GAIgASgJEiwKCXBhZ2VfaW5mbxjsByAB",
            "KAsyGC55b3V0dWJlLmFwaS52My5QYWdlSW5mbxIZCg9uZXh0X3BhZ2VfdG9r",
            "ZW4Y+pEGIAEoCRIvCgVpdGVtcxjvByADKAsyHy55b3V0dWJlLmFwaS52My5M",
            "aXZlQ2hhdE1lc3NhZ2USOgoQYWN0aXZlX3BvbGxfaXRlbRjwByABKAsyHy55",
            "b3V0dWJlLmFwaS52My5MaXZlQ2hhdE1lc3NhZ2UiugEKD0xpdmVDaGF0TWVz",
            "c2FnZRINCgRraW5kGMgBIAEoCRINCgRldGFnGMkBIAEoCRIKCgJpZBhlIAEo",
            "CRI3CgdzbmlwcGV0GAIgASgLMiYueW91dHViZS5hcGkudjMuTGl2ZUNoYXRN",
            "ZXNzYWdlU25pcHBldBJECg5hdXRob3JfZGV0YWlscxgDIAEoCzIsLnlvdXR1",
            "YmUuYXBpLnYzLkxpdmVDaGF0TWVzc2FnZUF1dGhvckRldGFpbHMi2QEKHExp",
            "dmVDaGF0TWVzc2FnZUF1dGhvckRldGFpbHMSEwoKY2hhbm5lbF9pZBj1TiAB",
            "KAkSEwoLY2hhbm5lbF91cmwYZiABKAkSFAoMZGlzcGxheV9uYW1lGGcgASgJ",
            "EhkKEXByb2ZpbGVfaW1hZ2VfdXJsGGggASgJEhMKC2lzX3ZlcmlmaWVkGAQg",
            "ASgIEhUKDWlzX2NoYXRfb3duZXIYBSABKAgSFwoPaXNfY2hhdF9zcG9uc29y",
            "GAYgASgIEhkKEWlzX2NoYXRfbW9kZXJhdG9yGAcgASgIIokNChZMaXZlQ2hh",
            "dE1lc3NhZ2VTbmlwcGV0EkUKBHR5cGUYASABKA4yNy55b3V0dWJlLmFwaS52",
            "My5MaXZlQ2hhdE1lc3NhZ2VTbmlwcGV0LlR5cGVXcmFwcGVyLlR5cGUSFQoM",
            "bGl2ZV9jaGF0X2lkGMkBIAEoCRIaChFhdXRob3JfY2hhbm5lbF9pZBitAiAB",
            "KAkSFAoMcHVibGlzaGVkX2F0GAQgASgJEhsKE2hhc19kaXNwbGF5X2NvbnRl",
            "bnQYESABKAgSFwoPZGlzcGxheV9tZXNzYWdlGBAgASgJEkoKFHRleHRfbWVz",
            "c2FnZV9kZXRhaWxzGBMgASgLMioueW91dHViZS5hcGkudjMuTGl2ZUNoYXRU",
            "ZXh0TWVzc2FnZURldGFpbHNIABJQChdtZXNzYWdlX2RlbGV0ZWRfZGV0YWls",
            "cxgUIAEoCzItLnlvdXR1YmUuYXBpLnYzLkxpdmVDaGF0TWVzc2FnZURlbGV0",
            "ZWREZXRhaWxzSAASVAoZbWVzc2FnZV9yZXRyYWN0ZWRfZGV0YWlscxgVIAEo",
            "CzIvLnlvdXR1YmUuYXBpLnYzLkxpdmVDaGF0TWVzc2FnZVJldHJhY3RlZERl",
            "dGFpbHNIABJPChN1c2VyX2Jhbm5lZF9kZXRhaWxzGBYgASgLMjAueW91dHVi",
            "ZS5hcGkudjMuTGl2ZUNoYXRVc2VyQmFubmVkTWVzc2FnZURldGFpbHNIABJG",
            "ChJzdXBlcl9jaGF0X2RldGFpbHMYGyABKAsyKC55b3V0dWJlLmFwaS52My5M",
            "aXZlQ2hhdFN1cGVyQ2hhdERldGFpbHNIABJMChVzdXBlcl9zdGlja2VyX2Rl",
            "dGFpbHMYHCABKAsyKy55b3V0dWJlLmFwaS52My5MaXZlQ2hhdFN1cGVyU3Rp",
            "Y2tlckRldGFpbHNIABJIChNuZXdfc3BvbnNvcl9kZXRhaWxzGB0gASgLMiku",
            "eW91dHViZS5hcGkudjMuTGl2ZUNoYXROZXdTcG9uc29yRGV0YWlsc0gAElsK",
            "HW1lbWJlcl9taWxlc3RvbmVfY2hhdF9kZXRhaWxzGB4gASgLMjIueW91dHVi",
            "ZS5hcGkudjMuTGl2ZUNoYXRNZW1iZXJNaWxlc3RvbmVDaGF0RGV0YWlsc0gA",
            "ElYKGm1lbWJlcnNoaXBfZ2lmdGluZ19kZXRhaWxzGB8gASgLMjAueW91dHVi",
            "ZS5hcGkudjMuTGl2ZUNoYXRNZW1iZXJzaGlwR2lmdGluZ0RldGFpbHNIABJh",
            "CiBnaWZ0X21lbWJlcnNoaXBfcmVjZWl2ZWRfZGV0YWlscxggIAEoCzI1Lnlv",
            "dXR1YmUuYXBpLnYzLkxpdmVDaGF0R2lmdE1lbWJlcnNoaXBSZWNlaXZlZERl",
            "dGFpbHNIABI7Cgxwb2xsX2RldGFpbHMYISABKAsyIy55b3V0dWJlLmFwaS52",
            "My5MaXZlQ2hhdFBvbGxEZXRhaWxzSAASOwoMZ2lmdF9kZXRhaWxzGCIgASgL",
            "MiMueW91dHViZS5hcGkudjMuTGl2ZUNoYXRHaWZ0RGV0YWlsc0gAGtwDCgtU",
            "eXBlV3JhcHBlciLMAwoEVHlwZRIQCgxJTlZBTElEX1RZUEUQABIWChJURVhU",
            "X01FU1NBR0VfRVZFTlQQARINCglUT01CU1RPTkUQAhIVChFGQU5fRlVORElO",
            "R19FVkVOVBADEhQKEENIQVRfRU5ERURfRVZFTlQQBBIjCh9TUE9OU09SX09O",
            "TFlfTU9ERV9TVEFSVEVEX0VWRU5UEAUSIQodU1BPTlNPUl9PTkxZX01PREVf",
            "RU5ERURfRVZFTlQQBhIVChFORVdfU1BPTlNPUl9FVkVOVBAHEhkKFU1FU1NB",
            "R0VfREVMRVRFRF9FVkVOVBAIEhsKF01FU1NBR0VfUkVUUkFDVEVEX0VWRU5U",
            "EAkSFQoRVVNFUl9CQU5ORURfRVZFTlQQChIUChBTVVBFUl9DSEFUX0VWRU5U",
            "EA8SFwoTU1VQRVJfU1RJQ0tFUl9FVkVOVBAQEh8KG01FTUJFUl9NSUxFU1RP",
            "TkVfQ0hBVF9FVkVOVBAREhwKGE1FTUJFUlNISVBfR0lGVElOR19FVkVOVBAS",
            "EiIKHkdJRlRfTUVNQkVSU0hJUF9SRUNFSVZFRF9FVkVOVBATEg4KClBPTExf",
            "RVZFTlQQFBIOCgpHSUZUX0VWRU5UEBVCEwoRZGlzcGxheWVkX2NvbnRlbnQi",
            "MgoaTGl2ZUNoYXRUZXh0TWVzc2FnZURldGFpbHMSFAoMbWVzc2FnZV90ZXh0",
            "GAEgASgJIjsKHUxpdmVDaGF0TWVzc2FnZURlbGV0ZWREZXRhaWxzEhoKEmRl",
            "bGV0ZWRfbWVzc2FnZV9pZBhlIAEoCSJACh9MaXZlQ2hhdE1lc3NhZ2VSZXRy",
            "YWN0ZWREZXRhaWxzEh0KFHJldHJhY3RlZF9tZXNzYWdlX2lkGMkBIAEoCSKa",
            "AgogTGl2ZUNoYXRVc2VyQmFubmVkTWVzc2FnZURldGFpbHMSQgoTYmFubmVk",
            "X3VzZXJfZGV0YWlscxgBIAEoCzIlLnlvdXR1YmUuYXBpLnYzLkNoYW5uZWxQ",
            "cm9maWxlRGV0YWlscxJZCghiYW5fdHlwZRgCIAEoDjJHLnlvdXR1YmUuYXBp",
            "LnYzLkxpdmVDaGF0VXNlckJhbm5lZE1lc3NhZ2VEZXRhaWxzLkJhblR5cGVX",
            "cmFwcGVyLkJhblR5cGUSHAoUYmFuX2R1cmF0aW9uX3NlY29uZHMYBCABKAQa",
            "OQoOQmFuVHlwZVdyYXBwZXIiJwoHQmFuVHlwZRINCglQRVJNQU5FTlQQARIN",
            "CglURU1QT1JBUlkQAiKGAQoYTGl2ZUNoYXRTdXBlckNoYXREZXRhaWxzEhUK",
            "DWFtb3VudF9taWNyb3MYASABKAQSEAoIY3VycmVuY3kYAiABKAkSHQoVYW1v",
            "dW50X2Rpc3BsYXlfc3RyaW5nGAMgASgJEhQKDHVzZXJfY29tbWVudBgEIAEo",
            "CRIMCgR0aWVyGAUgASgNIrkBChtMaXZlQ2hhdFN1cGVyU3RpY2tlckRldGFp",
            "bHMSFQoNYW1vdW50X21pY3JvcxgBIAEoBBIQCghjdXJyZW5jeRgCIAEoCRId",
            "ChVhbW91bnRfZGlzcGxheV9zdHJpbmcYAyABKAkSDAoEdGllchgEIAEoDRJE",
            "ChZzdXBlcl9zdGlja2VyX21ldGFkYXRhGAUgASgLMiQueW91dHViZS5hcGku",
            "djMuU3VwZXJTdGlja2VyTWV0YWRhdGEiSgoZTGl2ZUNoYXROZXdTcG9uc29y",
            "RGV0YWlscxIZChFtZW1iZXJfbGV2ZWxfbmFtZRgBIAEoCRISCgppc191cGdy",
            "YWRlGAIgASgIImsKIkxpdmVDaGF0TWVtYmVyTWlsZXN0b25lQ2hhdERldGFp",
            "bHMSGQoRbWVtYmVyX2xldmVsX25hbWUYASABKAkSFAoMbWVtYmVyX21vbnRo",
            "GAIgASgNEhQKDHVzZXJfY29tbWVudBgDIAEoCSJnCiBMaXZlQ2hhdE1lbWJl",
            "cnNoaXBHaWZ0aW5nRGV0YWlscxIeChZnaWZ0X21lbWJlcnNoaXBzX2NvdW50",
            "GAEgASgFEiMKG2dpZnRfbWVtYmVyc2hpcHNfbGV2ZWxfbmFtZRgCIAEoCSKP",
            "AQolTGl2ZUNoYXRHaWZ0TWVtYmVyc2hpcFJlY2VpdmVkRGV0YWlscxIZChFt",
            "ZW1iZXJfbGV2ZWxfbmFtZRgBIAEoCRIZChFnaWZ0ZXJfY2hhbm5lbF9pZBgC",
            "IAEoCRIwCihhc3NvY2lhdGVkX21lbWJlcnNoaXBfZ2lmdGluZ19tZXNzYWdl",
            "X2lkGAMgASgJIpsDChNMaXZlQ2hhdFBvbGxEZXRhaWxzEkIKCG1ldGFkYXRh",
            "GAEgASgLMjAueW91dHViZS5hcGkudjMuTGl2ZUNoYXRQb2xsRGV0YWlscy5Q",
            "b2xsTWV0YWRhdGESUAoGc3RhdHVzGAIgASgOMkAueW91dHViZS5hcGkudjMu",
            "TGl2ZUNoYXRQb2xsRGV0YWlscy5Qb2xsU3RhdHVzV3JhcHBlci5Qb2xsU3Rh",
            "dHVzGqUBCgxQb2xsTWV0YWRhdGESFQoNcXVlc3Rpb25fdGV4dBgBIAEoCRJM",
            "CgdvcHRpb25zGAIgAygLMjsueW91dHViZS5hcGkudjMuTGl2ZUNoYXRQb2xs",
            "RGV0YWlscy5Qb2xsTWV0YWRhdGEuUG9sbE9wdGlvbhowCgpQb2xsT3B0aW9u",
            "EhMKC29wdGlvbl90ZXh0GAEgASgJEg0KBXRhbGx5GAIgASgDGkYKEVBvbGxT",
            "dGF0dXNXcmFwcGVyIjEKClBvbGxTdGF0dXMSCwoHVU5LTk9XThAAEgoKBkFD",
            "VElWRRABEgoKBkNMT1NFRBACItcBChNMaXZlQ2hhdEdpZnREZXRhaWxzEhEK",
            "CWdpZnRfbmFtZRgBIAEoCRIwCg1naWZ0X2R1cmF0aW9uGAIgASgLMhkuZ29v",
            "Z2xlLnByb3RvYnVmLkR1cmF0aW9uEhUKDWpld2Vsc19hbW91bnQYAyABKAUS",
            "EAoIZ2lmdF91cmwYBCABKAkSEAoIYWx0X3RleHQYBSABKAkSEAoIbGFuZ3Vh",
            "Z2UYBiABKAkSGQoRaGFzX3Zpc3VhbF9lZmZlY3QYByABKAgSEwoLY29tYm9f",
            "Y291bnQYCCABKAUicQoVQ2hhbm5lbFByb2ZpbGVEZXRhaWxzEhIKCmNoYW5u",
            "ZWxfaWQYZSABKAkSEwoLY2hhbm5lbF91cmwYAiABKAkSFAoMZGlzcGxheV9u",
            "YW1lGAMgASgJEhkKEXByb2ZpbGVfaW1hZ2VfdXJsGAQgASgJIjsKCFBhZ2VJ",
            "bmZvEhUKDXRvdGFsX3Jlc3VsdHMYASABKAUSGAoQcmVzdWx0c19wZXJfcGFn",
            "ZRgCIAEoBSJXChRTdXBlclN0aWNrZXJNZXRhZGF0YRISCgpzdGlja2VyX2lk",
            "GAEgASgJEhAKCGFsdF90ZXh0GAIgASgJEhkKEWFsdF90ZXh0X2xhbmd1YWdl",
            "GAMgASgJMokBChxWM0RhdGFMaXZlQ2hhdE1lc3NhZ2VTZXJ2aWNlEmkKClN0",
            "cmVhbUxpc3QSKi55b3V0dWJlLmFwaS52My5MaXZlQ2hhdE1lc3NhZ2VMaXN0",
            "UmVxdWVzdBorLnlvdXR1YmUuYXBpLnYzLkxpdmVDaGF0TWVzc2FnZUxpc3RS",
            "ZXNwb25zZSIAMAFCLaoCKkVsZ2F0by5Qcm9tcHRlci5Nb2RlbHMuQ2hhdC5Z",
            "b3V0dWJlLlByb3Rvcw=="));
      // Builds the descriptor from the bytes, the dependency array, and a root
      // GeneratedClrTypeInfo whose two leading nulls mean no top-level enums and no extensions.
      // Each child entry pairs, by position, a schema message with its C# type, Parser and
      // property names in field order. For example, the request entry names six properties, so its
      // message must define six fields in that order. LiveChatMessageSnippet also names its oneof,
      // DisplayedContent. TypeWrapper, BanTypeWrapper and PollStatusWrapper pass null property
      // names and carry one enum type each. PollDetails nests PollMetadata, which nests
      // PollOption.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.DurationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageListRequest), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageListRequest.Parser, new[]{ "LiveChatId", "Hl", "ProfileImageSize", "MaxResults", "PageToken", "Part" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageListResponse), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageListResponse.Parser, new[]{ "Kind", "Etag", "OfflineAt", "PageInfo", "NextPageToken", "Items", "ActivePollItem" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessage), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessage.Parser, new[]{ "Kind", "Etag", "Id", "Snippet", "AuthorDetails" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageAuthorDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageAuthorDetails.Parser, new[]{ "ChannelId", "ChannelUrl", "DisplayName", "ProfileImageUrl", "IsVerified", "IsChatOwner", "IsChatSponsor", "IsChatModerator" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet.Parser, new[]{ "Type", "LiveChatId", "AuthorChannelId", "PublishedAt", "HasDisplayContent", "DisplayMessage", "TextMessageDetails", "MessageDeletedDetails", "MessageRetractedDetails", "UserBannedDetails", "SuperChatDetails", "SuperStickerDetails", "NewSponsorDetails", "MemberMilestoneChatDetails", "MembershipGiftingDetails", "GiftMembershipReceivedDetails", "PollDetails", "GiftDetails" }, new[]{ "DisplayedContent" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet.Types.TypeWrapper), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet.Types.TypeWrapper.Parser, null, null, new[]{ typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet.Types.TypeWrapper.Types.Type) }, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatTextMessageDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatTextMessageDetails.Parser, new[]{ "MessageText" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageDeletedDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageDeletedDetails.Parser, new[]{ "DeletedMessageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageRetractedDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageRetractedDetails.Parser, new[]{ "RetractedMessageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatUserBannedMessageDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatUserBannedMessageDetails.Parser, new[]{ "BannedUserDetails", "BanType", "BanDurationSeconds" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatUserBannedMessageDetails.Types.BanTypeWrapper), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatUserBannedMessageDetails.Types.BanTypeWrapper.Parser, null, null, new[]{ typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatUserBannedMessageDetails.Types.BanTypeWrapper.Types.BanType) }, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatSuperChatDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatSuperChatDetails.Parser, new[]{ "AmountMicros", "Currency", "AmountDisplayString", "UserComment", "Tier" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatSuperStickerDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatSuperStickerDetails.Parser, new[]{ "AmountMicros", "Currency", "AmountDisplayString", "Tier", "SuperStickerMetadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatNewSponsorDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatNewSponsorDetails.Parser, new[]{ "MemberLevelName", "IsUpgrade" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMemberMilestoneChatDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMemberMilestoneChatDetails.Parser, new[]{ "MemberLevelName", "MemberMonth", "UserComment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMembershipGiftingDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMembershipGiftingDetails.Parser, new[]{ "GiftMembershipsCount", "GiftMembershipsLevelName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatGiftMembershipReceivedDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatGiftMembershipReceivedDetails.Parser, new[]{ "MemberLevelName", "GifterChannelId", "AssociatedMembershipGiftingMessageId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Parser, new[]{ "Metadata", "Status" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollMetadata), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollMetadata.Parser, new[]{ "QuestionText", "Options" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollMetadata.Types.PollOption), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollMetadata.Types.PollOption.Parser, new[]{ "OptionText", "Tally" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollStatusWrapper), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollStatusWrapper.Parser, null, null, new[]{ typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatPollDetails.Types.PollStatusWrapper.Types.PollStatus) }, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatGiftDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatGiftDetails.Parser, new[]{ "GiftName", "GiftDuration", "JewelsAmount", "GiftUrl", "AltText", "Language", "HasVisualEffect", "ComboCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.ChannelProfileDetails), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.ChannelProfileDetails.Parser, new[]{ "ChannelId", "ChannelUrl", "DisplayName", "ProfileImageUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.PageInfo), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.PageInfo.Parser, new[]{ "TotalResults", "ResultsPerPage" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.YouTube.Protos.SuperStickerMetadata), global::Obvoto.Prompter.Models.Chat.YouTube.Protos.SuperStickerMetadata.Parser, new[]{ "StickerId", "AltText", "AltTextLanguage" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
