/*
 * Keeps fixed tables of Wave Link device identifiers, each pairing a string Id with a Guid,
 * grouped by role into frozen sets with a count beside most of them. Field initializers build the
 * sets and counts in the order they are written, and then the static constructor merges all nine
 * sets into WaveLinkDeviceIds. FirstOrDefault looks up an entry in that merged set by Id, ignoring
 * case, and falls back to WaveLinkDeviceId.Empty when nothing matches. Everything is built once,
 * on first use of the class.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Definitions;

/// <summary>
/// Wave Link device ID definitions
/// </summary>
internal static class WaveDeviceIdDefinitions
{
    // Virtual Inputs
    internal static readonly FrozenSet<WaveLinkDeviceId> VirtualInputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            // Id is the key that FirstOrDefault compares against. Guid.Parse runs during type
            // initialization, so malformed Guid text in any entry would make the first access to
            // this class throw a TypeInitializationException.
            Id = "PCM_OUT_00_V_00_SD1",
            Guid = Guid.Parse("9257a1d9-fef9-461d-ac30-c9ed212a3844")
        },
        new()
        {
            Id = "PCM_OUT_00_V_02_SD2",
            Guid = Guid.Parse("cdfb455b-b051-4daa-827f-7e0488d8b16a")
        },
        new()
        {
            Id = "PCM_OUT_00_V_04_SD3",
            Guid = Guid.Parse("39e82c41-203c-4d75-a77c-852ec25da0df")
        },
        new()
        {
            Id = "PCM_OUT_00_V_06_SD4",
            Guid = Guid.Parse("4c92f15d-c8d7-44d5-8913-646e4e414b2d")
        },
        new()
        {
            Id = "PCM_OUT_00_V_08_SD5",
            Guid = Guid.Parse("d11c1c9f-32b3-4a6c-b295-5bf055aa199d")
        },
        new()
        {
            Id = "PCM_OUT_00_V_10_SD6",
            Guid = Guid.Parse("3766b923-b957-41d4-bc81-8f54e85477b5")
        },
        new()
        {
            Id = "PCM_OUT_00_V_12_SD7",
            Guid = Guid.Parse("0a7ced45-2740-440a-b03d-a25fcdda0d40")
        },
        new()
        {
            Id = "PCM_OUT_00_V_14_SD8",
            Guid = Guid.Parse("239f8351-cb7d-4ceb-bdbd-937dcb7669c9")
        }
    ]);

    /// <summary>
    /// Static initializers run top to bottom, so this reads the set declared just above and yields
    /// 8. Moving a count line above its set would make it read a still-null field and fail type
    /// initialization.
    /// </summary>
    internal static int VirtualInputDeviceCount = VirtualInputWaveDeviceIds.Count;

    // Mic Pipeline
    internal static readonly FrozenSet<WaveLinkDeviceId> MicPipelineWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            // These entries have the same Id and Guid shape as the virtual inputs, and
            // MicPipelineDeviceCount below evaluates to 4.
            Id = "PCM_OUT_00_V_16_SD9",
            Guid = Guid.Parse("9084d2ac-e158-42f5-8571-92ec663ec890")
        },
        new()
        {
            Id = "PCM_OUT_00_V_18_SD10",
            Guid = Guid.Parse("9c479c7f-0902-47c5-80c6-051d4c6f11cb")
        },
        new()
        {
            Id = "PCM_OUT_00_V_20_SD11",
            Guid = Guid.Parse("a10cfc73-6796-4852-aba4-1f001690f515")
        },
        new()
        {
            Id = "PCM_OUT_00_V_22_SD12",
            Guid = Guid.Parse("d2659717-d967-4e3e-a8b8-da0087bf648d")
        }
    ]);

    internal static int MicPipelineDeviceCount = MicPipelineWaveDeviceIds.Count;

    // WaveCast
    internal static int WaveCastVirtualInputDeviceCount = 2;

    // Virtual Outputs
    internal static readonly FrozenSet<WaveLinkDeviceId> VirtualOutputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            Id = "PCM_IN_01_V_00_SD1",
            Guid = Guid.Parse("176a2e54-23af-496d-87ef-d52ed5c894a7")
        },
        new()
        {
            Id = "PCM_IN_01_V_02_SD2",
            Guid = Guid.Parse("e6204336-aa1e-417d-9dd7-eee6efd3401d")
        },
        new()
        {
            Id = "PCM_IN_01_V_04_SD3",
            Guid = Guid.Parse("3235f673-c10c-456e-8fc0-8b805cbf9886")
        },
        new()
        {
            Id = "PCM_IN_01_V_06_SD4",
            Guid = Guid.Parse("05ea78b2-b1ac-43e2-b695-fbed4f5fbbef")
        },
        new()
        {
            Id = "PCM_IN_01_V_08_SD5",
            Guid = Guid.Parse("7dfbe7e3-3ca2-4f3d-9b91-98fae2644709")
        }
    ]);

    /// <summary>
    /// Evaluates to 5 from the five entries above.
    /// </summary>
    internal static int VirtualOutputDeviceCount = VirtualOutputWaveDeviceIds.Count;

    // Hardware Inputs
    internal static readonly FrozenSet<WaveLinkDeviceId> HardwareInputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            // These Ids are prefixes of the XLR Pro input Ids further down. Lookups compare whole
            // strings, so "PCM_IN_01_C_00_SD1" never matches the "_Pro" entry.
            Id = "PCM_IN_01_C_00_SD1",
            Guid = Guid.Parse("81bc7e1e-bcad-4775-b2c3-08f718d644e7")
        },
        new()
        {
            Id = "PCM_IN_01_C_02_SD2",
            Guid = Guid.Parse("f7603427-df08-4be1-b3f0-94a80e6c4c7c")
        }
    ]);

    /// <summary>
    /// Evaluates to 2.
    /// </summary>
    internal static int HardwareInputWaveDeviceCount = HardwareInputWaveDeviceIds.Count;

    // Hardware Outputs
    internal static readonly FrozenSet<WaveLinkDeviceId> HardwareOutputWaveDeviceIds = FrozenSet.Create(
        new WaveLinkDeviceId
        {
            Id = "PCM_OUT_01_C_00_SD1",
            Guid = Guid.Parse("ba8612fc-c9d2-48c1-8ca6-26ba2e630f56")
        }
    );

    /// <summary>
    /// Evaluates to 1.
    /// </summary>
    internal static int HardwareOutputWaveDeviceCount = HardwareOutputWaveDeviceIds.Count;

    // XLR Pro
    internal static readonly FrozenSet<WaveLinkDeviceId> XlrProInputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            // Only the "_Pro" suffix separates these Ids from the hardware inputs above.
            Id = "PCM_IN_01_C_00_SD1_Pro",
            Guid = Guid.Parse("3355e57f-f2ee-4259-b898-ef1c48b5f589")
        },
        new()
        {
            Id = "PCM_IN_01_C_02_SD2_Pro",
            Guid = Guid.Parse("fc8498ed-0488-4ca5-8213-e4bcc47ca12e")
        },
        new()
        {
            Id = "PCM_IN_01_C_04_SD3_Pro",
            Guid = Guid.Parse("e84c8969-0a77-451b-beb9-bdef666320f8")
        },
        new()
        {
            Id = "PCM_IN_01_C_06_SD4_Pro",
            Guid = Guid.Parse("3d63bf89-d951-4e55-b347-245e2bbafeaf")
        }
    ]);

    /// <summary>
    /// Evaluates to 4.
    /// </summary>
    internal static int XlrProInputWaveDeviceCount = XlrProInputWaveDeviceIds.Count;

    /// <summary>
    /// Ids here share the PCM_OUT_01_C_ prefix with XlrProHardwareOutputWaveDeviceIds but pair each
    /// number with a different suffix. For example, C_00 goes with SD2 here and with SD1 there, so
    /// no Id repeats across the two sets.
    /// </summary>
    internal static readonly FrozenSet<WaveLinkDeviceId> XlrProVirtualInputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            Id = "PCM_OUT_01_C_00_SD2_Pro",
            Guid = Guid.Parse("2c0fd280-088f-40b5-9c9d-63912e6a9c37")
        },
        new()
        {
            Id = "PCM_OUT_01_C_02_SD3_Pro",
            Guid = Guid.Parse("4e4594b7-5746-4845-9668-e7de51471d43")
        },
        new()
        {
            Id = "PCM_OUT_01_C_04_SD4_Pro",
            Guid = Guid.Parse("0b3d35c1-fe69-46bb-bcc4-b1b46b0ae29e")
        },
        new()
        {
            Id = "PCM_OUT_01_C_06_SD5_Pro",
            Guid = Guid.Parse("ea9047cc-c3f1-4f94-a545-5c83145bace3")
        },
        new()
        {
            Id = "PCM_OUT_01_C_08_SD6_Pro",
            Guid = Guid.Parse("182b9995-c9f0-4a71-a81b-296a9b4a61ca")
        },
        new()
        {
            Id = "PCM_OUT_01_C_10_SD7_Pro",
            Guid = Guid.Parse("7fce6ede-192d-4876-9656-ca44e998c33b")
        },
        new()
        {
            Id = "PCM_OUT_01_C_12_SD8_Pro",
            Guid = Guid.Parse("0cf414d9-b015-4d29-9b4e-42458b211320")
        },
        new()
        {
            Id = "PCM_OUT_01_C_14_SD9_Pro",
            Guid = Guid.Parse("75e3f6b8-5b71-44e8-9e15-385666e23de1")
        }
    ]);

    /// <summary>
    /// Evaluates to 8.
    /// </summary>
    internal static int XlrProVirtualInputWaveDeviceCount = XlrProVirtualInputWaveDeviceIds.Count;

    internal static readonly FrozenSet<WaveLinkDeviceId> XlrProVirtualOutputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            Id = "PCM_IN_01_C_08_SD5_Pro",
            Guid = Guid.Parse("3d658571-6960-4d94-a2a0-0cc7889b3a2f")
        },
        new()
        {
            Id = "PCM_IN_01_C_10_SD6_Pro",
            Guid = Guid.Parse("353ef7e5-5d23-479f-aadb-3693395908ce")
        },
        new()
        {
            Id = "PCM_IN_01_C_12_SD7_Pro",
            Guid = Guid.Parse("9089bc2d-bda0-47cf-9174-6ea86a40d5e2")
        },
        new()
        {
            Id = "PCM_IN_01_C_14_SD8_Pro",
            Guid = Guid.Parse("fb2e3f40-3b77-49a3-8b3f-549f6abe523a")
        },
        new()
        {
            Id = "PCM_IN_01_C_16_SD9_Pro",
            Guid = Guid.Parse("161f14a2-ff4d-4a32-82fd-f7c08960d841")
        }
    ]);

    /// <summary>
    /// Evaluates to 5.
    /// </summary>
    internal static int XlrProVirtualOutputWaveDeviceCount = XlrProVirtualOutputWaveDeviceIds.Count;

    internal static readonly FrozenSet<WaveLinkDeviceId> XlrProHardwareOutputWaveDeviceIds = FrozenSet.Create<WaveLinkDeviceId>(
    [
        new()
        {
            Id = "PCM_OUT_01_C_00_SD1_Pro",
            Guid = Guid.Parse("ebd50bc8-a1e4-49cd-b390-1318acdf3748")
        },
        new()
        {
            Id = "PCM_OUT_01_C_02_SD2_Pro",
            Guid = Guid.Parse("c651ab3c-ec46-4866-bf87-356c69a775a8")
        },
        new()
        {
            Id = "PCM_OUT_01_C_04_SD3_Pro",
            Guid = Guid.Parse("aedc6c02-5548-46d0-bfe7-2ade26acf742")
        },
        new()
        {
            Id = "PCM_OUT_01_C_06_SD4_Pro",
            Guid = Guid.Parse("2c31f4d2-cc84-422b-8cf4-da4f144fdf25")
        }
    ]);

    /// <summary>
    /// Evaluates to 4.
    /// </summary>
    internal static int XlrProHardwareOutputWaveDeviceCount = XlrProHardwareOutputWaveDeviceIds.Count;

    // Collection
    internal static readonly FrozenSet<WaveLinkDeviceId> WaveLinkDeviceIds;

    /// <summary>
    /// Runs after every field initializer above, so all nine sets are already non-null when they
    /// are copied. WaveLinkDeviceIds is readonly and can only be assigned here.
    /// </summary>
    static WaveDeviceIdDefinitions()
    {
        // Temporary buffer for concatenating the sets, 8+4+5+2+1+4+8+5+4 = 41 entries in all,
        // though the final set keeps only one of any pair equal under WaveLinkDeviceId's equality.
        // The AddRange order does not carry into lookups, because a FrozenSet does not promise to
        // enumerate in insertion order.
        List<WaveLinkDeviceId> ews = [];
        ews.AddRange(MicPipelineWaveDeviceIds);
        ews.AddRange(VirtualInputWaveDeviceIds);
        ews.AddRange(VirtualOutputWaveDeviceIds);
        ews.AddRange(HardwareInputWaveDeviceIds);
        ews.AddRange(HardwareOutputWaveDeviceIds);
        ews.AddRange(XlrProInputWaveDeviceIds);
        ews.AddRange(XlrProVirtualInputWaveDeviceIds);
        ews.AddRange(XlrProVirtualOutputWaveDeviceIds);
        ews.AddRange(XlrProHardwareOutputWaveDeviceIds);
        WaveLinkDeviceIds = FrozenSet.Create([.. ews]);
    }

    /// <summary>
    /// Scans the merged set linearly with an ordinal, case-insensitive comparison. For example,
    /// "pcm_in_01_c_02_sd2" finds the hardware input whose Id is "PCM_IN_01_C_02_SD2". Every Id
    /// listed here differs from the others even ignoring case, so at most one entry can match. A
    /// null or unknown id matches nothing, since string.Equals returns false for a null argument.
    /// The resulting null is replaced by WaveLinkDeviceId.Empty, so callers never receive null.
    /// </summary>
    internal static WaveLinkDeviceId FirstOrDefault(string id)
    {
        return WaveLinkDeviceIds.FirstOrDefault(d => d.Id.Equals(id, StringComparison.OrdinalIgnoreCase))
        ?? WaveLinkDeviceId.Empty;
    }
}
