using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Rules of variable that need no database.</summary>
    public class VariableRulesTests
    {
        readonly variable v = new variable();

        [Theory]
        [InlineData("NS123AB", true)]
        [InlineData("BG1234CD", true)]
        [InlineData("BEZREGISTRACIJE", true)]
        [InlineData("123", false)]
        [InlineData("A-B", false)]
        public void CheckVinicleReg_accepts_plates_and_the_marker(string plate, bool ok)
        {
            Assert.Equal(ok, v.CheckVinicleReg(plate));
        }

        [Fact]
        public void toDouble_reads_dot_and_comma_decimals_and_gives_0_for_garbage()
        {
            Assert.Equal(12.5, v.toDouble("12.5"));
            Assert.Equal(12.5, v.toDouble("12,5"));
            Assert.Equal(0, v.toDouble("abc"));
            Assert.Equal(0, v.toDouble(null));
        }

        [Fact]
        public void toModel97_pads_the_middle_part_and_gives_empty_for_bad_input()
        {
            Assert.Equal("ABC000000000012345", v.toModel97("ABC-123-45"));
            Assert.Equal("", v.toModel97("A"));
        }

        [Fact]
        public void IsValidEmail_and_IsValidString()
        {
            Assert.True(v.IsValidEmail("kupac@primer.rs"));
            Assert.False(v.IsValidEmail("kupac@"));
            Assert.False(v.IsValidEmail(" "));
            Assert.True(v.IsValidString("Ab--c"));
            Assert.False(v.IsValidString("a"));
            Assert.False(v.IsValidString("ab--cd--"));
        }

        [Fact]
        public void toInt_gives_0_for_text_and_null()
        {
            Assert.Equal(7, v.toInt("7"));
            Assert.Equal(0, v.toInt("x"));
            Assert.Equal(0, v.toInt(null));
        }
    }
}
