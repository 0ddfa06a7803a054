/*
 * Checks the marshalled layout of DevData.ComDataStruct. It fills a 75-byte frame so that every
 * byte differs, copies the frame into the struct, and compares each field with the value expected
 * at its offset.
 */
using System.Runtime.InteropServices;
using Xunit;

namespace CellTEST.Tests
{
    public class ComDataStructTests
    {
        [Fact]
        public void EveryFieldReadsTheValueAtItsOwnOffset()
        {
            // Byte i of the frame holds i + 1, so every field holds a value of its own, little-endian.
            byte[] frame = new byte[75];
            for (int i = 0; i < frame.Length; i++)
            {
                frame[i] = (byte)(i + 1);
            }
            // Expected little-endian value at an offset, given that each byte holds its offset
            // plus one: U16(0) = 1 | 2 << 8 = 513. U32 joins two U16 halves, low half first.
            ushort U16(int offset) => (ushort)((offset + 1) | (offset + 2) << 8);
            uint U32(int offset) => (uint)(U16(offset) | U16(offset + 2) << 16);

            GCHandle pin = GCHandle.Alloc(frame, GCHandleType.Pinned);
            DevData.ComDataStruct d = Marshal.PtrToStructure<DevData.ComDataStruct>(pin.AddrOfPinnedObject());
            // Freeing at once is fine because d is a separate struct value, not a view of the
            // array.
            pin.Free();

            Assert.Equal(75, Marshal.SizeOf<DevData.ComDataStruct>());
            Assert.Equal(U16(0), d.header);
            // The seven single bytes sit at offsets 2 to 8, so they hold 3 to 9.
            Assert.Equal(new byte[] { 3, 4, 5, 6, 7, 8, 9 },
                new[] { d.mode4, d.mode3, d.mode1, d.mode2, d.in_dischargeflag, d.channelstate1, d.channelstate2 });
            // Odd offsets such as 9 show that the fields are packed with no alignment padding.
            Assert.Equal(new[] { U16(9), U16(11), U16(13), U16(15) }, new[] { d.setcurrent_4, d.setcurrent_3, d.setcurrent_1, d.setcurrent_2 });
            Assert.Equal(new[] { U16(17), U16(19), U16(21), U16(23) }, new[] { d.actcurrent_4, d.actcurrent_3, d.actcurrent_1, d.actcurrent_2 });
            Assert.Equal(new[] { U16(25), U16(27), U16(29), U16(31) }, new[] { d.offlinevoltage_4, d.offlinevoltage_3, d.offlinevoltage_1, d.offlinevoltage_2 });
            Assert.Equal(new[] { U16(33), U16(35), U16(37), U16(39) }, new[] { d.voltage_4, d.voltage_3, d.voltage_1, d.voltage_2 });
            Assert.Equal(new[] { U32(41), U32(45), U32(49), U32(53) }, new[] { d.chargemha_4, d.chargemha_3, d.chargemha_1, d.chargemha_2 });
            Assert.Equal(new[] { U16(57), U16(59), U16(61), U16(63) }, new[] { d.channeltime_4, d.channeltime_3, d.channeltime_1, d.channeltime_2 });
            Assert.Equal(new[] { U16(65), U16(67), U16(69), U16(71) }, new[] { d.channelintres_4, d.channelintres_3, d.channelintres_1, d.channelintres_2 });
            // The last two bytes sit at offsets 73 and 74.
            Assert.Equal(74, d.dischargestate);
            Assert.Equal(75, d.tailer);
        }
    }
}
