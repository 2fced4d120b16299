/*
 * Tests latch definitions and the base latch. It checks how a LatchDef composes its name from
 * register and field, that equality, hashing and both orderings go by that name alone, and how
 * LatchBase sizes its byte count and answers Set and Get.
 */
using System.Collections.Generic;
using Agilent.ObtPhysics;
using Xunit;

namespace ObtPhysics.Tests
{
    public class LatchTests
    {
        private static LatchDef Def(string name, string reg, int bits, LatchType type = LatchType.Register)
        {
            // Every definition here shares group Grp, buffered access and zero for the two numeric
            // arguments, so only name, register, width and type vary.
            return new LatchDef(name, "Grp", reg, LatchAccessType.Buffer, 0, bits, 0, type);
        }

        [Fact]
        public void LatchDefBuildsItsNameFromRegisterAndField()
        {
            // A register latch joins register and field with a hyphen, an empty field leaves just
            // the register, and a software latch keeps the bare field name.
            Assert.Equal("Ctrl-Gain", Def("Gain", "Ctrl", 8).Name);
            Assert.Equal("Ctrl", Def("", "Ctrl", 8).Name);
            Assert.Equal("Gain", Def("Gain", "Ctrl", 8, LatchType.Software).Name);
        }

        [Fact]
        public void LatchDefsCompareAndOrderByNameAlone()
        {
            LatchDef a = Def("Gain", "Ctrl", 8);
            // This definition differs in register, width and type. As a software latch it keeps
            // the name Ctrl-Gain, which equals a's composed name.
            LatchDef sameName = Def("Ctrl-Gain", "Other", 16, LatchType.Software);
            LatchDef b = Def("Mode", "Ctrl", 8);

            Assert.True(a == sameName);
            Assert.Equal(a.GetHashCode(), sameName.GetHashCode());
            Assert.True(a != b);
            Assert.False(a == null);
            Assert.Equal("", LatchDef.Empty.Name);

            List<LatchDef> list = new List<LatchDef> { b, a };
            list.Sort(new LatchDefComparer());
            Assert.Equal(new[] { a, b }, list);
            list.Reverse();
            // Sort with no comparer uses LatchDef's own ordering, which gives the same result as
            // LatchDefComparer.
            list.Sort();
            Assert.Equal(new[] { a, b }, list);
        }

        [Fact]
        public void LatchBaseRoundsBytesUpAndSupportsNoAccess()
        {
            LatchBase latch = new LatchBase(Def("Gain", "Ctrl", 12));
            // Bits round up to whole bytes: 12 bits need 2 bytes, and 16 bits fit exactly in 2.
            Assert.Equal(2, latch.NumberOfBytes);
            Assert.Equal(2, new LatchBase(Def("Gain", "Ctrl", 16)).NumberOfBytes);
            Assert.False(latch.Set(1));
            Assert.False(latch.Set(new ulong[1]));
            Assert.False(latch.Get(new ulong[1]));
        }
    }
}
