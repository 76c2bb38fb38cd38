// Stand-in for the native types of the UPS device layer (CEventGenerator, CUPSData, CEvents) that
// UIControl holds through the unsafe pointers CInitComms declares. Module1 allocates them in
// unmanaged memory and fills them from the simulated UPS's state file.
using System.Runtime.InteropServices;

/// <summary>
/// The open connection to the UPS. One UPS is simulated, so it only records whether it is open.
/// </summary>
public struct CEventGenerator
{
    public int open;
}

/// <summary>
/// The device data block. CEventMgr reads the two support flags at byte 16 and byte 96.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 100)]
public struct CUPSData
{
    [FieldOffset(16)]
    public int acPresentSupported;

    [FieldOffset(96)]
    public int selfTestSupported;
}

/// <summary>
/// The events that happened since the last poll, as codes.
/// </summary>
public unsafe struct CEvents
{
    public const int Capacity = 32;
    public const int LostUtlPwr = 1;
    public const int GainedUtlPwr = 2;
    public const int BattDisconnected = 3;
    public const int BattConnected = 4;
    public const int LostComm = 5;
    public const int GainedComm = 6;
    public const int OnOverload = 7;
    public const int OffOverload = 8;
    public const int GreenModeOn = 9;
    public const int GreenModeOff = 10;
    public const int SelfTestPassed = 11;
    public const int SelfTestFailed = 12;

    public int count;
    public fixed int codes[Capacity];
}
