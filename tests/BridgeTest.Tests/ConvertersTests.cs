/*
 * Drives the number converter and serial converter forms through their text boxes, the way a user
 * types into them. Each test sets an entry box's Text and then polls with Until until the matching
 * result box shows the expected value, so a result may arrive some time after the change. Field
 * reaches the forms' private controls by name. MessageBoxes returns the texts of the message boxes
 * raised while its action runs, so bad entries can be checked. Each form is created in a using
 * block and disposed when its test ends.
 */
using System.Windows.Forms;
using Xunit;
using static BridgeTest.Tests.UiPump;

namespace BridgeTest.Tests
{
    public class ConvertersTests
    {
        [Fact]
        public void HexConverter_ConvertsAsTheUserTypes_AndABadEntryShowsItsMessage()
        {
            using (frmNumConvert form = new frmNumConvert())
            {
                form.Show();
                TextBox decEntry = Field<TextBox>(form, "txtDecEntry"), hexResult = Field<TextBox>(form, "txtHexCvt");
                TextBox hexEntry = Field<TextBox>(form, "txtHexEntry"), decResult = Field<TextBox>(form, "txtDecCvt");

                // Typing one digit at a time also converts 2 and 25 on the way; only the final
                // value is awaited. Until's result is asserted, with the box's actual text as the
                // failure message.
                decEntry.Text = "2";
                decEntry.Text = "25";
                decEntry.Text = "255";
                Assert.True(Until(() => hexResult.Text == "FF"), hexResult.Text);
                // Lowercase hex is accepted: 0x1f4 is 256 + 240 + 4 = 500.
                hexEntry.Text = "1f4";
                Assert.True(Until(() => decResult.Text == "500"), decResult.Text);

                // "25x" is not a decimal number, so exactly one message about its format is raised
                // and the old FF is cleared.
                var messages = MessageBoxes(() => decEntry.Text = "25x");
                Assert.Single(messages);
                Assert.Contains("format", messages[0]);
                Assert.Equal("", hexResult.Text);

                // A good entry after the error converts again (4096 is 0x1000), while the other
                // pair's 500 is untouched.
                decEntry.Text = "4096";
                Assert.True(Until(() => hexResult.Text == "1000"), hexResult.Text);
                Assert.Equal("500", decResult.Text);
            }
        }

        [Fact]
        public void SerialConverter_ConvertsBothWays_AndRejectsABadSerial()
        {
            using (frmEllalinSerial form = new frmEllalinSerial())
            {
                form.Show();
                TextBox serialEntry = Field<TextBox>(form, "txtSerialEntry"), numberResult = Field<TextBox>(form, "txtNumberCvt");
                TextBox numberEntry = Field<TextBox>(form, "txtNumberEntry"), serialResult = Field<TextBox>(form, "txtSerialCvt");

                serialEntry.Text = "AB2310042";
                Assert.True(Until(() => numberResult.Text == "6323042"), numberResult.Text);
                serialEntry.Text = "ZZ9952999";
                Assert.True(Until(() => numberResult.Text == "3582799999"), numberResult.Text);

                numberEntry.Text = "296705123";
                Assert.True(Until(() => serialResult.Text == "CD0552123"), serialResult.Text);
                // Zero maps to the lowest serial.
                numberEntry.Text = "0";
                Assert.True(Until(() => serialResult.Text == "AA0000000"), serialResult.Text);

                // Week 53 does not exist.
                var messages = MessageBoxes(() => serialEntry.Text = "AB2353042");
                Assert.Single(messages);
                Assert.Contains("AB2353042 is not a serial number", messages[0]);
                // A rejected serial also clears the number box.
                Assert.Equal("", numberResult.Text);
            }
        }

        [Fact]
        public void SerialConverter_WaitsForAWholeSerial_AndRejectsANumberAboveZZ9952999()
        {
            using (frmEllalinSerial form = new frmEllalinSerial())
            {
                form.Show();
                TextBox serialEntry = Field<TextBox>(form, "txtSerialEntry"), numberEntry = Field<TextBox>(form, "txtNumberEntry");

                // Neither a single character nor eight characters raises a message or fills the
                // result, since only a whole serial is converted.
                Assert.Empty(MessageBoxes(() => { serialEntry.Text = "1"; serialEntry.Text = "AB231004"; }));
                Assert.Equal("", Field<TextBox>(form, "txtNumberCvt").Text);

                // One above 3582799999, the number that ZZ9952999 converts to in the previous
                // test.
                var messages = MessageBoxes(() => numberEntry.Text = "3582800000");
                Assert.Single(messages);
                Assert.Contains("above the largest serial number", messages[0]);
                Assert.Equal("", Field<TextBox>(form, "txtSerialCvt").Text);
            }
        }
    }
}
