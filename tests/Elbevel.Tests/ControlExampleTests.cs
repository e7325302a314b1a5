using System.Windows.Forms;
using CustomControl;
using CustomControlExample;
using Xunit;

namespace Elbevel.Tests
{
    public class ControlExampleTests
    {
        /// <summary>Types the keys one by one at the end of the box, as its text changes on each.</summary>
        private static void Type(TextBox box, string keys)
        {
            box.Focus();
            foreach (char c in keys)
            {
                box.Select(box.TextLength, 0);
                box.SelectedText = c.ToString();
            }
        }

        [Fact]
        public void NumberBoxKeepsDigitsWithinItsRangeAndPhoneBoxDigitsAndHyphens()
        {
            ExampleForm f = new ExampleForm();
            f.Show();
            NumberTextBox number = Ui.Get<NumberTextBox>(f, "ntbEntry");
            PhoneTextBox phone = Ui.Get<PhoneTextBox>(f, "ptbTel");

            number.Text = "";
            Type(number, "12ab345");
            Assert.Equal("1234", number.Text);   // letters and the digit past MaxValue 9999 are refused
            Type(phone, "-03-12x34");
            Assert.Equal("03-1234", phone.Text);  // no leading minus, nothing but digits and hyphens
            Assert.Equal("1,234", number.Text);   // leaving the box formats it with commas
            Assert.Equal(1234, number.Value);
            f.Close();
        }
    }
}
