/*
 * Drives the reader test page with xUnit through a fresh FormMain per test, finding controls by
 * name, clicking buttons and checking labels, button texts and listView1 rows. Each test points
 * the environment variable at its own temp file, whose lines set which tags the reader reports.
 */
namespace RFID_reader.Tests
{
  using System;
  using System.IO;
  using System.Threading;
  using System.Windows.Forms;
  using Xunit;

  public class FormTestTests : IDisposable
  {
    private readonly FormMain main = new FormMain();
    private readonly string tags = Path.Combine(Path.GetTempPath(), "e7umf-tags-" + Guid.NewGuid() + ".txt");

    public FormTestTests()
    {
      // The reader's stand-in reads its field from this file, and is plugged in while it exists.
      Environment.SetEnvironmentVariable("E7UMF_TAGS", this.tags);
      // Any control touched from the inventory thread then throws, so a cross-thread update fails
      // the test.
      Control.CheckForIllegalCrossThreadCalls = true;
      this.main.Show();
    }

    public void Dispose()
    {
      // Closing the form ends the inventory thread before the reader closes.
      this.main.Dispose();
      // The file is kept with no tags, so the reader still counts as plugged in for the disconnect
      // below.
      File.WriteAllText(this.tags, "");
      // The handle is static, so a connection left open here would carry into the next test.
      if (FormUHF.deviceHandle > 0)
        FormTest.uhf_disconnect(FormUHF.deviceHandle);
      FormUHF.deviceHandle = -1;
      File.Delete(this.tags);
    }

    private Control Find(string name)
    {
      // Searches nested controls too, including the hosted FormTest; an unknown name throws
      // IndexOutOfRangeException.
      return this.main.Controls.Find(name, true)[0];
    }

    private void Click(string name)
    {
      ((Button) this.Find(name)).PerformClick();
    }

    private ListView.ListViewItemCollection Rows
    {
      get { return ((ListView) this.Find("listView1")).Items; }
    }

    private string Cell(int row, int column)
    {
      return this.Rows[row].SubItems[column].Text;
    }

    private static void WaitFor(Func<bool> done)
    {
      // Up to 100 tries of 50 ms, about five seconds, pumping messages so queued UI updates are
      // applied before the final check.
      for (int i = 0; i < 100 && !done(); ++i)
      {
        Thread.Sleep(50);
        Application.DoEvents();
      }
      Assert.True(done());
    }

    private void Connect(string field)
    {
      File.WriteAllText(this.tags, field);
      this.Click("FormTestBtn");
      Assert.True(FormUHF.deviceHandle > 0);
    }

    [Fact]
    public void Start_ShowsTheTestPageNotConnected()
    {
      Assert.True(this.Find("FormTest").Visible);
      Assert.Equal("No Device Connected", this.Find("label1").Text);
      Assert.Equal("USB", ((ComboBox) this.Find("uiComboBox1")).Items[0]);
    }

    [Fact]
    public void Connect_ShowsVersionAndSerial_OrNoDevice()
    {
      // No tags file exists yet, so the connection fails.
      this.Click("FormTestBtn");
      Assert.Equal("No Device Connected", this.Find("label1").Text);
      Assert.Equal("Connect", this.Find("FormTestBtn").Text);

      this.Connect("");
      // The version text comes from a zero-ended buffer, so trailing NUL characters are trimmed.
      Assert.Equal("Connected : Stand-in reader V1.0 (00000001)", this.Find("label1").Text.TrimEnd('\0'));
      Assert.Equal("Disconnect", this.Find("FormTestBtn").Text);
    }

    [Fact]
    public void Disconnect_ClosesTheReader_OrKeepsItOnError()
    {
      this.Connect("");
      // Removing the file unplugs the reader, so the disconnect fails and the button keeps its
      // text.
      File.Delete(this.tags);
      this.Click("FormTestBtn");
      Assert.Equal(" Reader USB err！", this.Find("label1").Text);
      Assert.Equal("Disconnect", this.Find("FormTestBtn").Text);

      File.WriteAllText(this.tags, "");
      this.Click("FormTestBtn");
      Assert.Equal("No Device Connected", this.Find("label1").Text);
      Assert.Equal(-1, FormUHF.deviceHandle);
    }

    [Fact]
    public void ReadTag_ListsUniqueTagsWithTheirCounts()
    {
      this.Click("uiButton5");
      Assert.Equal("Please connect Reader.", this.Find("uiLabel2").Text);

      // The trailing 3 is expected to triple that tag's count, as the last assertion checks.
      this.Connect("E2000001\nE2000002 3\n");
      this.Click("uiButton5");
      Assert.Equal("Stop Read Tag", this.Find("uiButton5").Text);
      WaitFor(() => this.Rows.Count == 2 && int.Parse(this.Cell(0, 2)) >= 3);
      // Column 0 holds the row number, column 1 the tag ID and column 2 the read count.
      Assert.Equal(new[] { "1", "E2000001", "2", "E2000002" }, new[] { this.Cell(0, 0), this.Cell(0, 1), this.Cell(1, 0), this.Cell(1, 1) });

      // A tag added while reading gets a new row without a restart.
      File.AppendAllText(this.tags, "E2000003\n");
      WaitFor(() => this.Rows.Count == 3);
      Assert.Equal("3", this.Cell(2, 0));
      Assert.Equal("E2000003", this.Cell(2, 1));

      this.Click("uiButton5");
      Assert.Equal("Stop read tag.", this.Find("uiLabel2").Text);
      Assert.Equal("Read Tag", this.Find("uiButton5").Text);
      // An unchanged count after the pause shows the loop ended when stopped.
      int reads = FormTest.gTagData[0].count;
      Thread.Sleep(300);
      Application.DoEvents();
      Assert.Equal(reads, FormTest.gTagData[0].count);
      // For example, 10 reads of E2000001 must show 30 for E2000002.
      Assert.Equal(3 * int.Parse(this.Cell(0, 2)), int.Parse(this.Cell(1, 2)));
    }

    [Fact]
    public void DisconnectOrClose_WhileReading_EndsTheLoop()
    {
      this.Connect("E2000001\n");
      this.Click("uiButton5");
      WaitFor(() => this.Rows.Count == 1);
      this.Click("FormTestBtn");
      Assert.Equal("Read Tag", this.Find("uiButton5").Text);
      Assert.Equal("No Device Connected", this.Find("label1").Text);
      int reads = FormTest.gTagData[0].count;
      Thread.Sleep(300);
      Application.DoEvents();
      Assert.Equal(reads, FormTest.gTagData[0].count);
      string count = this.Cell(0, 2);

      // A loop still running would read through the new connection's handle.
      this.Connect("E2000001\n");
      Thread.Sleep(300);
      Application.DoEvents();
      Assert.Equal(count, this.Cell(0, 2));

      this.Click("uiButton5");
      // IsInventorying must already be false when Dispose returns.
      this.main.Dispose();
      Assert.False(FormTest.IsInventorying);
      reads = FormTest.gTagData[0].count;
      Thread.Sleep(300);
      Assert.Equal(reads, FormTest.gTagData[0].count);
    }
  }
}
