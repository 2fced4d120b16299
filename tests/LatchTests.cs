using Agilent.ObtPhysics;
using Xunit;

namespace ObtPhysics.Tests
{
    public class LatchTests
    {
        [Fact]
        public void LatchDefBuildsItsNameFromRegisterAndField()
        {
            Assert.Equal("Ctrl-Gain", new LatchDef("Gain", "Grp", "Ctrl", LatchAccessType.Buffer, 0, 8, 0, LatchType.Register).Name);
            Assert.Equal("Ctrl", new LatchDef("", "Grp", "Ctrl", LatchAccessType.Buffer, 0, 8, 0, LatchType.Register).Name);
            Assert.Equal("Gain", new LatchDef("Gain", "Grp", "Ctrl", LatchAccessType.Buffer, 0, 8, 0, LatchType.Software).Name);
        }
    }
}
