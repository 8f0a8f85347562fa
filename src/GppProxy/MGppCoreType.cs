using System;
using System.Runtime.InteropServices;


namespace GppProxy
{
    /// <summary>
    /// The supported raw data types
    /// </summary>
    public enum MRawDataType
    {
        /// <summary>
        /// Ashtech raw data
        /// </summary>
        ASHTECH = 0,
        /// <summary>
        /// Rinex raw data
        /// </summary>
        RINEX = 1,
        /// <summary>
        /// RTCM30 raw data
        /// </summary>
        RTCM30 = 2,
        /// <summary>
        /// QUARK raw data
        /// </summary>
        QUARK = 3,
        /// <summary>
        /// SIRF
        /// </summary>
        SIRF = 4,
        /// <summary>
        /// Value 5 follows SIRF and extends the raw data list; the numbering is explicit, so a new
        /// member must take the next free value rather than be inserted.
        /// </summary>
        T02 = 5
    }

    /// <summary>
    /// The supported raw file types
    /// </summary>
    public enum MRawFileType
    {
        /// <summary>
        /// Values are explicit and consecutive from 0; existing numbers must not be reordered,
        /// since each member is identified by its integer value.
        /// </summary>
        BFILE = 0,
        EFILE = 1,
        SFILE = 2,
        DFILE = 3,
        WFILE = 4,
        IONFILE = 5,
        OBSFILE = 6,
        NAVFILE = 7,
        NAVGFILE = 8,
        NAVHFILE = 9,
        NAVEFILE = 10,
        METFILE = 11,
        SBASFILE = 12,
        COMPOBSFILE = 13,
        EXTOBSFILE = 14,
        RTCM30FILE = 15,
        QUARKFILE = 16,
        SIRFFILE = 17
    }

    /// <summary>
    /// The supported Rinex format
    /// </summary>
    public enum MGppRinexFormat
    {
        /// <summary>
        /// Rinex ver 2.10
        /// </summary>
        GPP_RINEX_210 = 0,
        /// <summary>
        /// Rinex ver 2.11
        /// </summary>
        GPP_RINEX_211 = 1,
        /// <summary>
        /// Rinex ver 2.12
        /// </summary>
        GPP_RINEX_212 = 2,
        /// <summary>
        /// Rinex ver 3.00
        /// </summary>
        GPP_RINEX_300 = 3,
        /// <summary>
        /// Rinex ver 3.01
        /// </summary>
        GPP_RINEX_301 = 4,
        /// <summary>
        /// Rinex ver 3.02
        /// </summary>
        GPP_RINEX_302 = 5,
        /// <summary>
        /// Rinex ver 3.03
        /// </summary>
        GPP_RINEX_303 = 6,
        /// <summary>
        /// Rinex ver 3.04
        /// </summary>
        GPP_RINEX_304 = 7
    }

    /// <summary>
    /// The supported Object Types. An Engine can be a processor or a converter
    /// </summary>
    public enum MGPP_OBJECT_TYPE
    {
        /// <summary>
        /// Value 5 is skipped, and so are 11 and 12, so the numbering is not contiguous; code that
        /// loops over a range or indexes an array by these values must allow for the holes.
        /// </summary>
        GPP_OBJECT_RAW_FILE = 0,
        GPP_OBJECT_RINEX_FILE = 1,
        GPP_OBJECT_RTCM_FILE = 2,
        GPP_OBJECT_QUARK_FILE = 3,
        GPP_OBJECT_SIRF_FILE = 4,
        GPP_OBJECT_PPP_PROC = 6,
        GPP_OBJECT_DIF_PROC = 7,
        GPP_OBJECT_VRS_PROC = 8,
        GPP_OBJECT_PRE_PROC = 9,
        GPP_OBJECT_FORMAT_CONVERTOR = 10,
        GPP_OBJECT_BLADE_PROC = 13
    };

    /// <summary>
    /// The supported systems
    /// </summary>
    public enum MSystemType
    {
        /// <summary>
        /// Values are explicit and run from 0 to 5; adding a system means taking value 6 and
        /// leaving the existing numbers unchanged.
        /// </summary>
        GPP_GPS = 0,
        GPP_GLONASS = 1,
        GPP_GALILEO = 2,
        GPP_SBAS = 3,
        GPP_QZSS = 4,
        GPP_BDS = 5
    }
    /// <summary>
    /// The supported descriptor fields for faking out Rinex 2.11s into 3.0s
    /// </summary>
    public enum MGpsDescriptorFields
    {
        /// <summary>
        /// Each member is a distinct single bit, so members can be OR-ed into one mask and tested
        /// with AND. The enum has no Flags attribute, so a combined value prints as a number.
        /// </summary>
        TOW_RECORD = 0x01,
        FTR_RECORD = 0x02,
        ANT_RECORD = 0x04,
        MET_RECORD = 0x08,
        CMT_RECORD = 0x10,
        RID_RECORD = 0x20,
        ANI_RECORD = 0x40,
        OPR_RECORD = 0x80,
        PGM_RECORD = 0x100,
        OBS_RECORD = 0x200,
        INB_RECORD = 0x400,
        APP_RECORD = 0x800,
        PRN_RECORD = 0x1000,
        LSN_RECORD = 0x2000,
        INT_RECORD = 0x4000,
        WLF_RECORD = 0x8000
    };

    /// <summary>
    /// Structure for coordinates;
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct MGpsCoord
    {
        /// <summary>
        /// x
        /// </summary>
        public double x;
        /// <summary>
        /// y
        /// </summary>
        public double y;
        /// <summary>
        /// z
        /// </summary>
        public double z;
    }
}
