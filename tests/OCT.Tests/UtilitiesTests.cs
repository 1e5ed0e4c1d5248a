/*
 * Xunit tests for the Utilities helpers: bit-preserving conversions to and from uint, registry
 * round trips, versioned object files, text setters and array helpers. Most checks write or
 * convert a value, read it back and compare.
 */
using System;
using System.IO;
using Xunit;

namespace OCT.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void NamedDataValuesKeepTheirBitsThroughU32()
        {
            // 0x3F800000 is the IEEE 754 bit pattern of 1.0f, so the conversion reinterprets bits
            // rather than converting numerically.
            Assert.Equal(1.0f, Utilities.U32ToSingle(0x3F800000));
            Assert.Equal(-2.5f, Utilities.U32ToSingle(Utilities.SingleToUInt32(-2.5f)));
            // In two's complement, all bits set read as -1, and -2 on the next line becomes
            // 0xFFFFFFFE.
            Assert.Equal(-1, Utilities.U32ToInt(0xFFFFFFFF));
            Assert.Equal(0xFFFFFFFEu, Utilities.IntToUInt32(-2));
            Assert.True(Utilities.U32ToBool(Utilities.BoolToUInt32(true)));
            Assert.False(Utilities.U32ToBool(0));
        }

        [Fact]
        public void RegistrySettingsReadBackWhatWasWritten()
        {
            // The GUID suffix gives each run unused names, so the first read sees an unwritten key
            // and must return the default 1.
            string name = "UnitTest" + Guid.NewGuid().ToString("N");
            Assert.Equal(1, Utilities.ReadRegistryKeyInt(name + "Int"));
            Utilities.WriteRegistryKeyInt(name + "Int", 4711);
            Assert.Equal(4711, Utilities.ReadRegistryKeyInt(name + "Int"));
            Utilities.WriteRegistryKeyBool(name + "Bool", false);
            Assert.False(Utilities.ReadRegistryKeyBool(name + "Bool"));
            Utilities.WriteRegistryKeyString(name + "Str", "a path");
            Assert.Equal("a path", Utilities.ReadRegistryKeyString(name + "Str"));
            Utilities.WriteRegistryObject(name + "Obj", new int[] { 3, 5 });
            // ReadRegistryObject fills the ref argument, so back starts null.
            object back = null;
            Utilities.ReadRegistryObject(name + "Obj", ref back);
            Assert.Equal(new int[] { 3, 5 }, (int[])back);
        }

        public class SampleSettings
        {
            public string Name = "";
            public float[] Values = new float[0];
        }

        [Fact]
        public void ObjectFileKeepsObjectAndVersion()
        {
            string file = Path.GetTempFileName();
            // The µ character checks that non-ASCII text survives the file.
            var settings = new SampleSettings { Name = "scan 5 µm", Values = new float[] { 1.5f, -3f } };
            Assert.True(Utilities.WriteObjectToFile(file, settings, 7));
            var back = new SampleSettings();
            int version = 0;
            Assert.True(Utilities.ReadObjectFromFile(file, ref back, ref version));
            Assert.Equal(7, version);
            Assert.Equal("scan 5 µm", back.Name);
            Assert.Equal(new float[] { 1.5f, -3f }, back.Values);
            File.Delete(file);
            // Once the file is gone, reading reports false instead of throwing.
            Assert.False(Utilities.ReadObjectFromFile(file, ref back, ref version));
        }

        [Fact]
        public void TextSettersAndArrayHelpersKeepToWhatTheyCheck()
        {
            int Int = 5;
            uint UInt = 5;
            ushort Hex = 5;
            // The test expects all three targets to stay 5: "1,000" is refused, and 0x12345 does
            // not fit in 16 bits.
            Utilities.SetIntFromText(ref Int, "1,000");
            Utilities.SetUInt32FromText(ref UInt, "1,000");
            Utilities.SetHexFromText(ref Hex, "12345");
            Assert.Equal(new[] { 5u, 5u, 5u }, new[] { (uint)Int, UInt, Hex });
            Utilities.SetHexFromText(ref Hex, "0xFFFF");
            Assert.Equal(0xFFFF, Hex);
            // Arrays of different length compare unequal even when one is a prefix of the other.
            Assert.False(Utilities.ByteArraysEqual(new byte[] { 1, 2 }, new byte[] { 1, 2, 3 }));
            double[] Values = { 1, 5, 2, 9 };
            // Start 0 with Values.Length spans the whole array, so max is 9 and min is 1.
            Assert.Equal(9.0, Utilities.GetArrayMax(Values, 0, Values.Length));
            Assert.Equal(1.0, Utilities.GetArrayMin(Values, 0, Values.Length));
        }
    }
}
