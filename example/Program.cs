/*
 * Cuts the input into frames the marshalled size of DevData.ComDataStruct, copies each frame from
 * one pinned array into that struct, and prints one line per channel. The pin is released when the
 * loop ends or throws.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CellTEST;

// Reads FILE as back-to-back 75-byte status frames, as the tester sends them, and prints
// each frame's channels in order 1 to 4. Bytes after the last whole frame are left alone.
byte[] bytes = File.ReadAllBytes(args[0]);
// The frame size comes from the marshalled struct layout, which the tests check is 75 bytes.
int size = Marshal.SizeOf<DevData.ComDataStruct>();
GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
try
{
    // Stops before a partial frame: a 160-byte file gives frames 0 and 1 (150 bytes), skips 10
    // bytes, and a file shorter than one frame prints nothing.
    for (int frame = 0; (frame + 1) * size <= bytes.Length; frame++)
    {
        DevData.ComDataStruct d = Marshal.PtrToStructure<DevData.ComDataStruct>(pin.AddrOfPinnedObject() + frame * size);
        // The struct holds each kind of field in channel order 4, 3, 1, 2, so these tuples put the
        // fields back into order 1 to 4.
        var channels = new[]
        {
            (1, d.mode1, d.setcurrent_1, d.actcurrent_1, d.offlinevoltage_1, d.voltage_1, d.chargemha_1, d.channeltime_1, d.channelintres_1),
            (2, d.mode2, d.setcurrent_2, d.actcurrent_2, d.offlinevoltage_2, d.voltage_2, d.chargemha_2, d.channeltime_2, d.channelintres_2),
            (3, d.mode3, d.setcurrent_3, d.actcurrent_3, d.offlinevoltage_3, d.voltage_3, d.chargemha_3, d.channeltime_3, d.channelintres_3),
            (4, d.mode4, d.setcurrent_4, d.actcurrent_4, d.offlinevoltage_4, d.voltage_4, d.chargemha_4, d.channeltime_4, d.channelintres_4),
        };
        foreach (var (channel, mode, setcurrent, actcurrent, offlinevoltage, voltage, chargemha, channeltime, channelintres) in channels)
        {
            Console.WriteLine($"frame {frame} channel {channel}: mode={(DevData.DEVMODE)mode} setcurrent={setcurrent} actcurrent={actcurrent} "
                + $"offlinevoltage={offlinevoltage} voltage={voltage} chargemha={chargemha} channeltime={channeltime} channelintres={channelintres}");
        }
    }
}
finally
{
    pin.Free();
}
