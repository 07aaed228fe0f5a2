// The page's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RFID_reader.Tests
{
  using System;
  using System.Windows.Forms;
  using Xunit;

  public class FormTestTests : IDisposable
  {
    private readonly FormMain main = new FormMain();

    public FormTestTests()
    {
      this.main.Show();
    }

    public void Dispose()
    {
      this.main.Dispose();
    }

    private Control Find(string name)
    {
      return this.main.Controls.Find(name, true)[0];
    }

    [Fact]
    public void Start_ShowsTheTestPageNotConnected()
    {
      Assert.True(this.Find("FormTest").Visible);
      Assert.Equal("No Device Connected", this.Find("label1").Text);
      Assert.Equal("USB", ((ComboBox) this.Find("uiComboBox1")).Items[0]);
    }
  }
}
