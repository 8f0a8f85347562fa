/*
 * Tests pin what the shared types must keep for the native engine: the fixed numbers and gaps of
 * the identifier enums, the one-bit descriptor flags, the 24-byte coordinate layout, the zero
 * member of the option and outcome enums, and the two callback delegates called through unmanaged
 * function pointers. Each test stands alone. The callback tests keep their delegates reachable
 * until the pointer calls are done.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper;
using GppProxy;
using Xunit;

public class SharedTypesTests
{
    /// <summary>
    /// Gives each member's number as an int, in the ascending order that Enum.GetValues returns, so
    /// for MGPP_OBJECT_TYPE it yields 0 to 4, 6 to 10, then 13.
    /// </summary>
    static int[] Numbers<T>() where T : struct, Enum => Enum.GetValues<T>().Select(v => Convert.ToInt32(v)).ToArray();

    [Fact]
    public void IdentifiersKeepTheirFixedNumbersAndHoles()
    {
        Assert.Equal(Enumerable.Range(0, 6), Numbers<MRawDataType>());
        Assert.Equal(Enumerable.Range(0, 18), Numbers<MRawFileType>());
        Assert.Equal(Enumerable.Range(0, 8), Numbers<MGppRinexFormat>());
        Assert.Equal(Enumerable.Range(0, 6), Numbers<MSystemType>());
        // Numbers 5, 11 and 12 are left out, so each remaining member keeps the number the engine
        // expects.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 6, 7, 8, 9, 10, 13 }, Numbers<MGPP_OBJECT_TYPE>());
        Assert.Equal(MGPP_OBJECT_TYPE.GPP_OBJECT_BLADE_PROC, (MGPP_OBJECT_TYPE)13);
        Assert.Equal(5, (int)MRawDataType.T02);
        Assert.DoesNotContain(new[] { 5, 11, 12 }, n => Enum.IsDefined((MGPP_OBJECT_TYPE)n));
    }

    [Fact]
    public void DescriptorFieldsAreDistinctBitsOfOneMask()
    {
        var all = Numbers<MGpsDescriptorFields>();
        // Each member has exactly one set bit.
        Assert.All(all, bit => Assert.Equal(1, int.PopCount(bit)));
        // Together the members cover bits 0 to 15, so the OR of all of them is 0xFFFF.
        Assert.Equal(0xFFFF, all.Aggregate((a, b) => a | b));
        var mask = MGpsDescriptorFields.TOW_RECORD | MGpsDescriptorFields.WLF_RECORD;
        Assert.Equal(MGpsDescriptorFields.WLF_RECORD, mask & MGpsDescriptorFields.WLF_RECORD);
        // FTR_RECORD was not OR-ed into the mask, so the AND leaves 0.
        Assert.Equal(0, (int)(mask & MGpsDescriptorFields.FTR_RECORD));
    }

    [Fact]
    public void CoordIsThreeDoublesInTwentyFourBytes()
    {
        var coord = new MGpsCoord { x = 1.5, y = -2.25, z = 3e6 };
        Assert.Equal(24, Marshal.SizeOf<MGpsCoord>());
        IntPtr mem = Marshal.AllocHGlobal(24);
        try
        {
            Marshal.StructureToPtr(coord, mem, false);
            // Reads 8 bytes at the offset and reinterprets them as a double, so x, y and z must
            // sit at 0, 8 and 16 with no padding.
            double At(int offset) => BitConverter.Int64BitsToDouble(Marshal.ReadInt64(mem, offset));
            Assert.Equal((1.5, -2.25, 3e6), (At(0), At(8), At(16)));
            Assert.Equal(coord, Marshal.PtrToStructure<MGpsCoord>(mem));
        }
        finally
        {
            Marshal.FreeHGlobal(mem);
        }
    }

    [Fact]
    public void OptionsAndOutcomesReadFromNumbersWithZeroAsNoValue()
    {
        Assert.Equal(ProcessingEphemerisType.Automatic, (ProcessingEphemerisType)0);
        Assert.Equal(ConstraintType.Invalid, (ConstraintType)0);
        Assert.Equal(ProcessSolutionType.Invalid, (ProcessSolutionType)0);
        Assert.Equal(InternalProcessorStatus.StatusInvalid, (InternalProcessorStatus)0);
        // A default struct holds zero in Status, which reads as Invalid.
        Assert.Equal(PointOccupationStatus.Invalid, default(PointOccupationInfo).Status);
        Assert.Equal(ProcessingEphemerisType.Precise, (ProcessingEphemerisType)2);
        Assert.Equal(ConstraintType.VSFB, (ConstraintType)4);
        Assert.Equal(ProcessSolutionType.IFlex, (ProcessSolutionType)6);
        Assert.Equal(InternalProcessorStatus.NoIonoModel, (InternalProcessorStatus)14);
        Assert.Equal(PointOccupationStatus.BadPosition, (PointOccupationStatus)5);
    }

    [Fact]
    public unsafe void ProgressCallbackAnswersNativeCodeWithOneByte()
    {
        string phase = null;
        // Answers true below 100, so 40 gives 1 and 100 gives 0.
        BaseLineProgressDelegate progress = (p, percent) => { phase = p; return percent < 100; };
        var call = (delegate* unmanaged<IntPtr, int, byte>)Marshal.GetFunctionPointerForDelegate(progress);
        IntPtr name = Marshal.StringToCoTaskMemUTF8("Float solution");
        try
        {
            Assert.Equal(1, call(name, 40));
            Assert.Equal("Float solution", phase);
            Assert.Equal(0, call(name, 100));
        }
        finally
        {
            Marshal.FreeCoTaskMem(name);
        }
        // Keeps the delegate reachable so its function pointer stays valid through both calls
        // above.
        GC.KeepAlive(progress);
        var result = typeof(BaseLineProgressDelegate).GetMethod("Invoke").ReturnParameter;
        // Checks that the bool return is marshaled as one unsigned byte, matching the byte in the
        // pointer type.
        Assert.Equal(UnmanagedType.U1, result.GetCustomAttribute<MarshalAsAttribute>().Value);
    }

    [Fact]
    public unsafe void PositionCallbackReceivesTheWholeOccupation()
    {
        var sent = new PointOccupationInfo
        {
            Status = PointOccupationStatus.TooFewSats,
            Occupation = new StaticOccupation { StartTime = 100.5, EndTime = 700.25, NumPositions = 4000000000 }
        };
        PointOccupationInfo received = default;
        SetPositionInfoDelegate positionInfo = info => received = info;
        var call = (delegate* unmanaged<PointOccupationInfo, void>)Marshal.GetFunctionPointerForDelegate(positionInfo);
        call(sent);
        // Struct equality compares every field, so the whole occupation must arrive intact.
        Assert.Equal(sent, received);
        GC.KeepAlive(positionInfo);
    }
}
