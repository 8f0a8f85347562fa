using System;
using System.Runtime.InteropServices;

namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
    /// <summary>
    /// Member values are explicit from 0 to 2, and Automatic is 0, so a default-initialized field
    /// or a zeroed value reads as Automatic.
    /// </summary>
    public enum ProcessingEphemerisType
    {
        /// <summary>
        ///  Automatic will use the broadcast ephemeris from Nav Raw data, if that is not avialable and option is also off, 
        ///  it will pull the precise ephemeris from the BAse.
        /// </summary>
        Automatic = 0,
        /// <summary>
        ///  This will specifically use only Broadcast Ephemeris
        /// </summary>
        Broadcast = 1,
        /// <summary>
        ///  This will specifically pull only Precise Ephemeris from the releavnt source. 
        /// </summary>
        Precise = 2
    } // End of ProcessingEphemerisType enumeration

    /// <summary>
    /// The structure represents the SV signal IDs and the ignore time window via 
    /// start and end in GPS Weeks and Seconds in GPS Weeks.The GPS time will be represented in proper manner in Native(C++ code)
    ///
    /// </summary>
    public struct SvIgnoreWindows
    {
        /// <summary>
        /// This is SV Id. It has to be unique. It has to be within the range of SV Ids. Please see the MSatAreaType( HPPnavSatArea.h).
        /// This will not verify whether the given SV Id is in the prescribed Id. Just functionality represents 
        /// </summary>
        public Int32 m_SvId;
        /// <summary>
        /// represents the number of count of Time Windows specified in  the m_SvIgnoreWindows data structure. Just passing part is all processintg engineer needs to do!!!!
        /// </summary>
        public Int32 m_SvIgnoreWindowCount;
        /// <summary>
        /// represents the number of time windows there are where the receiver could not track this SV. We just want to model that as a duration of unability to track a SV.
        /// </summary>
        public SvIgnoreWindow[] m_SvIgnoreWindows;

        /// <summary>
        /// A window is given as a start and an end, each a week plus seconds within that week. The
        /// week fields let a window cross a week boundary; with the end week one past the start
        /// week, the end seconds can be smaller than the start seconds.
        /// </summary>
        public struct SvIgnoreWindow
        {
            /// <summary>
            /// represents the full GPS Week for start of the tracking ignore window end.
            /// </summary>
            public Int32 mGPSWeekStart;
            /// <summary>
            /// represents the GPS seconds in GPS week for the start of the tracking ignore window.
            /// </summary>
            public Double mGPSSecondsStart;
            /// <summary>
            /// represents the full GPS Week for end of the tracking ignore window end.
            /// </summary>
            public Int32 mGPSWeekEnd;
            /// <summary>
            /// represents the GPS seconds in GPS week for the end of the tracking ignore window.
            /// </summary>
            public Double mGPSSecondsEnd;
        } // End of  SvIgnoreWindow data structure
    }   // End of SvIgnoreWindows

    /// <summary>
    /// Invalid is 0, so an unset or zeroed value reads as Invalid. The values from 1 to 5 rise with
    /// the quality of the solution.
    /// </summary>
    public enum ProcessSolutionType
    {
        /// <summary>
        /// Invalid solution type signifies  that it is not correct - either corrections are invalid,
        /// server is not available or not reachable, etc.. 
        /// 
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Autonomous solution type will only be applicable, if corrections are not available/invalid/got time out.
        /// </summary>
        Autonomous = 1,
        /// <summary>
        /// SBAS solution type will be applicable, if corrections are not available/invalid/got time out, but the receiver is supposedto receive/listen
        /// to corrections from the satellites.
        /// </summary>
        SBAS = 2,
        /// <summary>
        /// DGPS based solution needs to meet TWO criteria - first it has to have the undifferenced Position-Velocity-Time, also it has to achieve the 
        /// accuracy of decimeter levels.
        /// </summary>
        DGPS = 3,
        /// <summary>
        ///  VRS Float - needs to meet both Position-Velocity-Time with Covariance and also decimeter levels of accuracy. 
        /// </summary>
        Float = 4,
        /// <summary>
        /// VRS FIXED  - needs either to sub meter or centimeter level of accuracy -consisistent to receiver capability! 
        /// </summary>
        Fixed = 5,
        /// <summary>
        /// None of the above conditons fit
        /// </summary>
        IFlex = 6
    }  // End of the Process Solution Type

    /// <summary>
    /// Start and end are doubles with no stated week, and NumPositions is unsigned, so zero is the
    /// lowest count it can hold.
    /// </summary>
    public struct StaticOccupation
    {
        /// <summary>
        /// Start time in GPS of the static occpuation
        /// </summary>
        public Double StartTime;
        /// <summary>
        /// End time of the static occpuation
        /// </summary>
        public Double EndTime;
        /// <summary>
        /// Number of positions used in the static occupation
        /// </summary>
        public UInt32 NumPositions;
    }

    /// <summary>
    /// The Boolean result is marshalled as a single byte, so native code sees a one-byte bool
    /// rather than the default four-byte one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate Boolean BaseLineProgressDelegate(String procphase, Int32 donepercent);

    /// <summary>
    /// Receives one PointOccupationInfo per call, by value or by reference depending on how that
    /// type is declared.
    /// </summary>
    public delegate void SetPositionInfoDelegate(PointOccupationInfo ptInfo);

    /// <summary>
    /// The outcome of one point occupation: its status and its static occupation. It is a struct,
    /// so SetPositionInfoDelegate receives it by value.
    /// </summary>
    public struct PointOccupationInfo
    {
        /// <summary>
        /// Status of the point occupation
        /// </summary>
        public PointOccupationStatus Status;
        /// <summary>
        /// The static occupation of the point
        /// </summary>
        public StaticOccupation Occupation;
    }

    /// <summary>
    /// Invalid is 0, so a zeroed status reads as Invalid rather than Ok; Ok is 1.
    /// </summary>
    public enum PointOccupationStatus
    {
        Invalid = 0,
        Ok = 1,
        NotProcessed = 2,
        NoDataFound = 3,
        TooFewSats = 4,
        BadPosition = 5
    }

    /// <summary>
    /// StatusInvalid is 0 and Ok is 1, so a zeroed status is never success. Values are explicit up
    /// to 14 and are compared by number.
    /// </summary>
    public enum InternalProcessorStatus
    {
        StatusInvalid = 0,
        Ok = 1,
        Aborted = 2,
        BadParameters = 3,
        MissingRef = 4,
        MissingRover = 5,
        Missing_Eph = 6,
        BadRef = 7,
        BadRover = 8,
        BadEph = 9,
        NoCommonData = 10,
        NoEphemeris = 11,
        NoMemory = 12,
        SHException = 13,
        NoIonoModel = 14
    }

    /// <summary>
    /// This will identify whether the processing proceeds in the XYZ or NEU direction - constraints are applied accordingly.
    /// </summary>
    public enum ConstraintType
    {
        /// <summary>
        /// Invalid constraints.
        /// </summary>
        Invalid = 0,
        /// <summary>
        ///  Full 3D processing of constraints
        /// </summary>
        Full_3D = 1,
        /// <summary>
        /// Horizontal constraints only
        /// </summary>
        Horizontal = 2,
        /// <summary>
        /// Vertical constraints only.
        /// </summary>
        Vertical = 3,
        /// <summary>
        /// Vertical Support from Below constraints only.
        /// </summary>
        VSFB = 4
    }
}
