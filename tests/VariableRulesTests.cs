/*
 * Unit checks of the variable class's conversion and validation helpers, each a fixed input
 * against an expected output; seekJM and stranaFirma also need rows in the database.
 */
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Rules of variable; seekJM and stranaFirma read the database.</summary>
    public class VariableRulesTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so each test gets its own
        /// variable.
        /// </summary>
        readonly variable v = new variable();

        [Theory]
        [InlineData("NS123AB", true)]
        [InlineData("BG1234CD", true)]
        [InlineData("BEZREGISTRACIJE", true)]
        [InlineData("123", false)]
        [InlineData("A-B", false)]
        public void CheckVehicleReg_accepts_plates_and_the_marker(string plate, bool ok)
        {
            Assert.Equal(ok, v.CheckVehicleReg(plate));
        }

        [Fact]
        public void toDouble_reads_dot_and_comma_decimals_and_gives_0_for_garbage()
        {
            Assert.Equal(12.5, v.toDouble("12.5"));
            // Both a dot and a comma are read as the decimal separator.
            Assert.Equal(12.5, v.toDouble("12,5"));
            Assert.Equal(0, v.toDouble("abc"));
            Assert.Equal(0, v.toDouble(null));
        }

        [Fact]
        public void toModel97_pads_the_middle_part_and_gives_empty_for_bad_input()
        {
            // ABC-123-45 keeps ABC and 45 and pads 123 with ten zeros to 13 digits, 18 characters
            // in all. A single character gives an empty string.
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
        public void toStr_rightString_and_vrednost_poreza_give_whole_amounts()
        {
            // Amounts are written with a comma and always two decimals, including negatives.
            Assert.Equal("2,50", v.toStr(2.5));
            Assert.Equal("1,10", v.toStr(1.1));
            Assert.Equal("-3,75", v.toStr(-3.75));
            Assert.Equal("ab   ", v.rightString("ab", 5));
            // 1200 including tax at 20% holds 200 of tax: 1200 × 20 / 120.
            Assert.Equal(200, v.vrednost_poreza(1200, 20));
        }

        [Fact]
        public void seekJM_of_a_padded_name_and_stranaFirma_without_partner()
        {
            string naziv = T.U("Ulje ");
            T.Sql("insert into artikli (id, naziv, jm) values (@id, @n, 'l')", "@id", T.U("A"), "@n", naziv);
            // The name with a suffix and trailing spaces still finds the article, and its jm 'l'
            // comes back uppercase.
            Assert.Equal("L", v.seekJM(naziv + " (Ђ)      "));
            int idRN = T.Id("insert into rn (brojRN) values (@b); select last_insert_id()", "@b", T.U("RN."));
            // The work order is inserted with only its number and no partner, and stranaFirma
            // gives false for it.
            Assert.False(v.stranaFirma(idRN.ToString(), 1));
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
