using System.Windows.Forms;
using Xunit;

public class TextPageTests
{
    [Fact]
    public void ConvertMode0RunsTheOptionPipelineThenReplaceAndCopy()
    {
        using (var driver = new FormDriver("isEncode=0", "isContinuousLineFeedTrim=1", "isTextilate=1", "isLangLower=x", "isPowderIceCream=y", "isSimpleYD=1"))
        {
            driver.Get<TextBox>("outputTextBox").Text = "<b>中\r\n\r\nx";
            driver.Call("ConvertButton_Click");
            Assert.Equal("&lt;b&gt;&#20013;\r\ny", driver.Get<TextBox>("outputTextBox").Text);
            Assert.Equal("&lt;b&gt;&#20013;\r\ny", Clipboard.GetText());
        }
    }

    [Fact]
    public void ConvertModes1And2KeepSpacesAndHtml()
    {
        using (var driver = new FormDriver("isSimpleDY=0"))
        {
            var output = driver.Get<TextBox>("outputTextBox");
            output.Text = "a  <b>\r\n中";
            driver.Call("ConvertButton_Click");
            Assert.Equal("a&nbsp;&nbsp;&lt;b&gt;<br/>\r\n&#20013;", output.Text);
            driver.Get<ComboBox>("modeComboBox").SelectedIndex = 2;
            output.Text = "a  <b>\r\n中";
            driver.Call("ConvertButton_Click");
            Assert.Equal("a&nbsp;&nbsp;<b><br/>\r\n&#20013;", output.Text);
        }
    }
}
