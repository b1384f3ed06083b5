/*
 * Pins the byte-level behaviour of ByteBuffer and Converter and the geometry helpers in Snake,
 * each checked through the values read back. ByteBuffer is written and read from Lua, so its
 * bindings are covered too, and Lua numbers come back as doubles.
 */
using System;
using LuaFramework;
using Xunit;

public class CoreTests : TestEnv
{
    [Fact]
    public void ByteBufferReadsBackWhatLuaWrote()
    {
        // The trailing reads use the big-endian readers on values from the plain writers.
        // 0x01020384 is stored low byte first, so readInt32BE gives 0x84030201, a negative int,
        // and the short 0x0180 reads as 0x8001, -32767. The float 3.5 reads back as 3.5, and the
        // float 1.5 reads as the int 0x3FC00000, its IEEE bits, so floats are stored high byte
        // first.
        object[] r = Lua(@"
            local w = LuaFramework.ByteBuffer.New()
            w:WriteInt(-7) w:WriteShort(65535) w:WriteLong(2^40) w:WriteFloat(1.5) w:WriteDouble(-2.25)
            w:WriteString('héllo') w:WriteBytes('ab\0c') w:WriteBuffer('xyz') w:WriteByte(200)
            w:WriteInt(0x01020384) w:WriteShort(0x0180) w:WriteFloat(3.5) w:WriteFloat(1.5)
            local b = LuaFramework.ByteBuffer.New(w:ToBytes())
            return b:ReadInt(), b:ReadShort(), b:ReadLong(), b:ReadFloat(), b:ReadDouble(), b:ReadString(),
                b:ReadBytes(), b:ReadBuffer(), b:readUInt8(), b:readInt32BE(), b:readInt16BE(), b:readFloatBE(), b:readInt32BE()");
        Assert.Equal(new object[] { -7.0, 65535.0, Math.Pow(2, 40), 1.5, -2.25, "héllo", "ab\0c", "xyz", 200.0, unchecked((int)0x84030201) * 1.0, -32767.0, 3.5, 0x3FC00000 * 1.0 }, r);
    }

    [Fact]
    public void ConverterSwapsEachWidth()
    {
        // Each GetBigEndian reverses the bytes of its own width and GetLittleEndian returns values
        // unchanged, expectations that hold on a little-endian machine.
        Assert.Equal(0x04030281, Converter.GetBigEndian(unchecked((int)0x81020304)));
        Assert.Equal((ushort)0x0281, Converter.GetBigEndian((ushort)0x8102));
        Assert.Equal(0x04030281u, Converter.GetBigEndian(0x81020304u));
        Assert.Equal(0x0807060504030281L, Converter.GetBigEndian(unchecked((long)0x8102030405060708L)));
        Assert.Equal(Rev(BitConverter.GetBytes(1.5f)), BitConverter.GetBytes(Converter.GetBigEndian(1.5f)));
        Assert.Equal(Rev(BitConverter.GetBytes(-2.25)), BitConverter.GetBytes(Converter.GetBigEndian(-2.25)));
        Assert.Equal(-2.25, Converter.GetLittleEndian(-2.25));
        Assert.Equal(0x01020304, Converter.GetLittleEndian(0x01020304));
    }

    static byte[] Rev(byte[] b) { Array.Reverse(b); return b; }

    [Fact]
    public void SnakeLinesViewsAndRectsFromLuaTables()
    {
        // The first line runs from (0,0) to (6,8), length 10, and the second up to (6,14), length
        // 6; two points give one line and one point none. On the 10-long line the first view point
        // is (0.6,0.8), at distance 1, and the third has y 7.2, at distance 9.
        object[] r = Lua(@"
            local S = LuaFramework.Snake
            local function p(x, y) return {x = x, y = y, speedX = 0, speedY = 0} end
            local l3 = S.changePointListToLineList({p(0, 0), p(6, 8), p(6, 14)})
            local v = S.getViewListByLineKind1(l3[1], 3, 4)
            return #l3, l3[1].length, l3[2].length, l3[2].point2.y, #S.changePointListToLineList({p(0, 0), p(3, 4)}),
                #S.changePointListToLineList({p(0, 0)}), #v.points, v.last, v.points[1].x, v.points[3].y,
                S.rectWithRect(2, 2, 0, 0, 1, 1, 3, 3), S.rectWithRect(0, 0, 2, 2, 2.5, 0, 4, 2), S.rectWithRect(0, 0, 2, 2, 0, 2.5, 2, 4)");
        Assert.Equal(new object[] { 2.0, 10.0, 6.0, 14.0, 1.0, 0.0, 3.0, 1.0 }, r[..8]);
        Assert.Equal(0.6, (double)r[8], 9);
        Assert.Equal(7.2, (double)r[9], 9);
        // The last two pairs are 0.5 apart, along x and then along y, and must not count as
        // touching.
        Assert.Equal(new object[] { true, false, false }, r[10..]);
    }
}
