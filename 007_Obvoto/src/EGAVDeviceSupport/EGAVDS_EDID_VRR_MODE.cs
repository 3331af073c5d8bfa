/*
 * Three values for the EDID VRR mode: auto is 0, on is 1 and off is 2.
 */
namespace Obvoto.EGAVDeviceSupport {

public enum EGAVDS_EDID_VRR_MODE {
  EGAVDS_EDID_VRR_MODE_AUTO = 0,
  EGAVDS_EDID_VRR_MODE_ON = 1,
  EGAVDS_EDID_VRR_MODE_OFF = 2
}

}
