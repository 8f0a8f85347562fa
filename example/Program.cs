// Shows each job of the two libraries once. The native engine is not part of this project:
// where a job needs its side, this program plays it in a few lines.
using System;
using System.Runtime.InteropServices;
using Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper;
using GppProxy;

// Identifiers pass to and from the engine by number.
Console.WriteLine($"identifiers: RINEX={(int)MRawDataType.RINEX} 15={(MRawFileType)15} GPP_RINEX_304={(int)MGppRinexFormat.GPP_RINEX_304} 13={(MGPP_OBJECT_TYPE)13} GPP_BDS={(int)MSystemType.GPP_BDS}");
Console.WriteLine($"hole: 5 is a defined MGPP_OBJECT_TYPE: {Enum.IsDefined((MGPP_OBJECT_TYPE)5)}");

// Descriptor fields OR-ed into one mask and tested with AND.
var mask = MGpsDescriptorFields.TOW_RECORD | MGpsDescriptorFields.ANT_RECORD | MGpsDescriptorFields.WLF_RECORD;
Console.WriteLine($"descriptor mask={mask} has ANT={(mask & MGpsDescriptorFields.ANT_RECORD) != 0} has MET={(mask & MGpsDescriptorFields.MET_RECORD) != 0}");

// A coord written to unmanaged memory and read back.
var coord = new MGpsCoord { x = -2694685.473, y = -4293642.366, z = 3857878.924 };
IntPtr mem = Marshal.AllocHGlobal(Marshal.SizeOf<MGpsCoord>());
Marshal.StructureToPtr(coord, mem, false);
var back = Marshal.PtrToStructure<MGpsCoord>(mem);
Marshal.FreeHGlobal(mem);
Console.WriteLine($"coord: {Marshal.SizeOf<MGpsCoord>()} bytes, read back x={back.x} y={back.y} z={back.z}");

// Options and outcomes read from numbers; zero reads as the first member.
Console.WriteLine($"options and outcomes: 0={(ProcessingEphemerisType)0}/{(ConstraintType)0}/{(ProcessSolutionType)0}/{(InternalProcessorStatus)0}/{(PointOccupationStatus)0} 2={(ProcessingEphemerisType)2} 5={(ProcessSolutionType)5} 11={(InternalProcessorStatus)11}");

// One SV ignore window that crosses a week boundary.
var ignore = new SvIgnoreWindows
{
    m_SvId = 12,
    m_SvIgnoreWindowCount = 1,
    m_SvIgnoreWindows = new[]
    {
        new SvIgnoreWindows.SvIgnoreWindow { mGPSWeekStart = 2400, mGPSSecondsStart = 604000, mGPSWeekEnd = 2401, mGPSSecondsEnd = 300 }
    }
};
var w = ignore.m_SvIgnoreWindows[0];
Console.WriteLine($"ignore window: SV {ignore.m_SvId}, {ignore.m_SvIgnoreWindowCount} window: week {w.mGPSWeekStart} {w.mGPSSecondsStart}s to week {w.mGPSWeekEnd} {w.mGPSSecondsEnd}s");

// The delegates handed over as function pointers and called as native code would.
BaseLineProgressDelegate progress = (phase, percent) =>
{
    Console.WriteLine($"progress callback got {phase} {percent}%");
    return percent < 100;
};
SetPositionInfoDelegate positionInfo = info => Console.WriteLine(
    $"position callback got {info.Status}, {info.Occupation.StartTime} to {info.Occupation.EndTime}, {info.Occupation.NumPositions} positions");
unsafe
{
    var callProgress = (delegate* unmanaged<IntPtr, int, byte>)Marshal.GetFunctionPointerForDelegate(progress);
    IntPtr phaseName = Marshal.StringToCoTaskMemUTF8("Baseline processing");
    Console.WriteLine($"progress at 50%: result byte {callProgress(phaseName, 50)} (go on)");
    Console.WriteLine($"progress at 100%: result byte {callProgress(phaseName, 100)} (stop)");
    Marshal.FreeCoTaskMem(phaseName);

    var callPositionInfo = (delegate* unmanaged<PointOccupationInfo, void>)Marshal.GetFunctionPointerForDelegate(positionInfo);
    callPositionInfo(new PointOccupationInfo
    {
        Status = PointOccupationStatus.Ok,
        Occupation = new StaticOccupation { StartTime = 345600, EndTime = 349200, NumPositions = 3600 }
    });
}
GC.KeepAlive(progress);
GC.KeepAlive(positionInfo);
