/*
 * Runs a WinForms page that connects to a UHF RFID reader through native functions and keeps
 * reading tag EPCs into a table and a list view. The connect button opens the reader, sends two
 * queries with uhf_commandlink and builds a version string in FormUHF.readerVer. Throughout, a
 * handle above zero in FormUHF.deviceHandle counts as connected. The Read Tag button starts a
 * background thread that polls uhf_inventory while the static IsInventorying flag is set, merges
 * each tag into gTagData by EPC while summing its counts, and posts list changes to the form's
 * thread with BeginInvoke. Stopping, disconnecting and handle destruction clear the flag and join
 * that thread.
 */
namespace RFID_reader
{
  using System;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Threading;
  using System.Windows.Forms;

  public class FormTest : Form
  {
    public FormTest()
    {
      this.InitializeComponent();
    }

    private void FormTest_Load(object sender, EventArgs e)
    {
      this.uiComboBox1.Items.Add("USB");
      this.uiComboBox1.SelectedIndex = 0;
      // The page reflects a connection that may already exist, since the handle and version bytes
      // live in static fields of FormUHF.
      if (FormUHF.deviceHandle <= 0)
      {
        this.label1.Text = "No Device Connected";
        this.label1.ForeColor = Color.Red;
        this.FormTestBtn.Text = "Connect";
        this.FormTestBtn.FillColor = Color.Green;
        this.btn_Flag = false;
      }
      if (FormUHF.deviceHandle > 0)
      {
        this.label1.Text = "Connected : " + Encoding.Default.GetString(FormUHF.readerVer);
        this.label1.ForeColor = Color.Green;
        this.FormTestBtn.Text = "Disconnect";
        this.FormTestBtn.FillColor = Color.Red;
        this.btn_Flag = true;
      }
      this.listView1.Columns.Add("NO", 60);
      this.listView1.Columns.Add("EPC", 500);
      this.listView1.Columns.Add("Count", 100);
      this.listView1.View = View.Details;
      this.listView1.GridLines = true;
      this.listView1.BackColor = Color.LightSteelBlue;
      this.listView1.FullRowSelect = true;
      this.listView1.LabelEdit = true;
      // Each slot gets its own 64-byte EPC buffer, so that comparisons and copies in
      // InventoryThread can index it directly.
      for (int index = 0; index < 5000; ++index)
      {
        FormTest.gTagData[index].EPC = new byte[64];
        FormTest.gTagData[index].count = 0;
      }
      FormTest.IsInventorying = false;
    }

    /// <summary>
    /// btn_Flag chooses the action. When false, this connects and reads the version. When true,
    /// this stops any inventory and disconnects.
    /// </summary>
    private void FormTestBtn_Click(object sender, EventArgs e)
    {
      if (!this.btn_Flag)
      {
        // A result of zero or below is taken as failure. The two checks below are exclusive, so
        // exactly one of them updates the UI.
        FormUHF.deviceHandle = FormTest.uhf_connect(100, 115200);
        if (FormUHF.deviceHandle <= 0)
        {
          this.label1.Text = "No Device Connected";
          this.label1.ForeColor = Color.Red;
          this.FormTestBtn.Text = "Connect";
          this.FormTestBtn.FillColor = Color.Green;
          this.btn_Flag = false;
        }
        if (FormUHF.deviceHandle > 0)
        {
          byte[] pDataR = new byte[64];
          byte[] rlen = new byte[2];
          byte[] sbuff = new byte[3]{ 2, 2, 161 };
          // A nonzero status closes the reader again and ends the handler before the label and
          // button are updated.
          if (FormTest.uhf_commandlink(FormUHF.deviceHandle, 3, sbuff, rlen, pDataR) != 0)
          {
            FormTest.uhf_disconnect(FormUHF.deviceHandle);
            FormUHF.deviceHandle = -1;
            return;
          }
          int length;
          // The first reply byte minus 3 gives how many version bytes, starting at index 4, are
          // copied. For example, pDataR[0] = 10 copies bytes 4 to 10 into readerVer[0..6].
          for (length = 0; length < pDataR[0] - 3; ++length)
            FormUHF.readerVer[length] = pDataR[4 + length];
          // Appends a space and an opening parenthesis, so that the second reply's bytes appear in
          // brackets after the first part.
          FormUHF.readerVer[length++] = 32;
          FormUHF.readerVer[length++] = 40;
          sbuff[0] = 2;
          sbuff[1] = 2;
          sbuff[2] = 164;
          if (FormTest.uhf_commandlink(FormUHF.deviceHandle, 3, sbuff, rlen, pDataR) != 0)
          {
            FormTest.uhf_disconnect(FormUHF.deviceHandle);
            FormUHF.deviceHandle = -1;
            return;
          }
          int index;
          // Eight bytes from index 12 of the second reply follow the parenthesis. A closing
          // parenthesis and a zero byte then end the string.
          for (index = 0; index < 8; ++index)
            FormUHF.readerVer[length + index] = pDataR[12 + index];
          FormUHF.readerVer[length + index] = 41;
          FormUHF.readerVer[length + index + 1] = 0;
          this.label1.Text = "Connected : " + Encoding.Default.GetString(FormUHF.readerVer);
          this.label1.ForeColor = Color.Green;
          this.FormTestBtn.Text = "Disconnect";
          this.FormTestBtn.FillColor = Color.Red;
          this.btn_Flag = true;
        }
      }
      else
      {
        if (this.btn_Flag)
        {
          // Clearing IsInventorying first and waiting for InventoryThread to leave its loop keeps
          // it from polling a handle that is being closed.
          if (FormTest.IsInventorying)
          {
            FormTest.IsInventorying = false;
            this.inventoryThread.Join();
            this.uiLabel2.Text = "Stop read tag.";
            this.uiButton5.FillColor = Color.CornflowerBlue;
            this.uiButton5.Text = "Read Tag";
          }
          // A nonzero result from uhf_disconnect leaves the page marked as connected and shows an
          // error, so the user can press Disconnect again.
          if (FormTest.uhf_disconnect(FormUHF.deviceHandle) == 0)
          {
            this.label1.ForeColor = Color.Red;
            this.label1.Text = "No Device Connected";
            this.FormTestBtn.Text = "Connect";
            this.FormTestBtn.FillColor = Color.Green;
            FormUHF.deviceHandle = -1;
            this.btn_Flag = false;
            return;
          }
          this.btn_Flag = true;
          this.label1.Text = " Reader USB err！";
        }
      }
    }

    private void label13_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs on its own thread until IsInventorying is cleared. Each record in pDataR is a length
    /// byte L, a read-count byte, then L-1 EPC bytes, so the next record starts L+1 bytes later.
    /// For example, L = 13 gives a 12-byte EPC and a 14-byte step.
    /// </summary>
    public void InventoryThread()
    {
      int[] pDataLen = new int[2];
      int[] tagCount = new int[2];
      byte[] pDataR = new byte[4096];
      while (FormTest.IsInventorying)
      {
        // A poll that fails or returns no tags is skipped, and the loop polls again at once.
        if (FormTest.uhf_inventory(FormUHF.deviceHandle, tagCount, pDataLen, pDataR) == 0 && tagCount[0] != 0)
        {
          // Once more than 4900 slots are used, the table and the list are both emptied. This
          // keeps the 5000-slot array from filling, as a single batch adds to it without a bound
          // check.
          if (FormTest.gTagCount > 4900)
          {
            FormTest.gTagCount = 0;
            for (int index = 0; index < 5000; ++index)
            {
              FormTest.gTagData[index].EPC = new byte[64];
              FormTest.gTagData[index].count = 0;
            }
            this.BeginInvoke(new MethodInvoker(this.listView1.Items.Clear));
          }
          if (FormTest.gTagCount > 0)
          {
            int offset = 0;
            bool found = false;
            // Matches are looked for only among the slots filled before this batch. A tag added
            // earlier in the same batch is not compared against.
            int storedCount = FormTest.gTagCount;
            for (int record = 0; record < tagCount[0]; ++record)
            {
              // The EPC length is one less than the record's length byte, as one byte of that
              // length covers the count byte.
              int epcLength = pDataR[offset] - 1;
              int slot;
              int byteIndex;
              for (slot = 0; slot < storedCount; ++slot)
              {
                for (byteIndex = 0; byteIndex < epcLength; ++byteIndex)
                {
                  if (FormTest.gTagData[slot].EPC[byteIndex] != pDataR[offset + 2 + byteIndex])
                  {
                    found = false;
                    break;
                  }
                }
                // The inner loop ran to epcLength without a break, so all epcLength leading bytes
                // match this stored EPC.
                if (byteIndex == epcLength)
                {
                  found = true;
                  break;
                }
              }
              if (found)
              {
                // A repeat read adds the device-reported count to the stored total instead of
                // adding a new row.
                FormTest.gTagData[slot].count += pDataR[offset + 1];
                offset += epcLength + 2;
                // The list row index equals the gTagData slot, because rows are added in slot
                // order and both are cleared together. The list is only changed on the form's thread.
                this.BeginInvoke(new Action<int, string>((row, count) => this.listView1.Items[row].SubItems[2].Text = count), slot, FormTest.gTagData[slot].count.ToString());
              }
              else
              {
                // An unmatched EPC takes the next free slot, gTagCount. The list's NO column shows
                // that slot number plus one.
                FormTest.gTagData[FormTest.gTagCount].count = pDataR[offset + 1];
                for (int index = 0; index < epcLength; ++index)
                  FormTest.gTagData[FormTest.gTagCount].EPC[index] = pDataR[offset + 2 + index];
                offset += epcLength + 2;
                // Passing the row as an argument builds its text on this thread. Only the Add call
                // runs on the form's thread.
                this.BeginInvoke(new Func<ListViewItem, ListViewItem>(this.listView1.Items.Add), new ListViewItem(new string[3]
                {
                  (FormTest.gTagCount + 1).ToString(),
                  BitConverter.ToString(FormTest.gTagData[FormTest.gTagCount].EPC, 0, epcLength).Replace("-", ""),
                  FormTest.gTagData[FormTest.gTagCount].count.ToString()
                }));
                ++FormTest.gTagCount;
              }
            }
          }
          else
          {
            // With an empty table, every record in this first batch is stored without a duplicate
            // check, and each record takes the slot of its own number, as gTagCount starts at 0.
            int offset = 0;
            for (int record = 0; record < tagCount[0]; ++record)
            {
              int epcLength = pDataR[offset] - 1;
              FormTest.gTagData[record].count = pDataR[offset + 1];
              for (int index = 0; index < epcLength; ++index)
                FormTest.gTagData[record].EPC[index] = pDataR[offset + 2 + index];
              offset += epcLength + 2;
              this.BeginInvoke(new Func<ListViewItem, ListViewItem>(this.listView1.Items.Add), new ListViewItem(new string[3]
              {
                (record + 1).ToString(),
                BitConverter.ToString(FormTest.gTagData[record].EPC, 0, epcLength).Replace("-", ""),
                FormTest.gTagData[record].count.ToString()
              }));
              ++FormTest.gTagCount;
            }
          }
        }
      }
    }

    private void uiButton5_Click(object sender, EventArgs e)
    {
      // This cast assumes the page is hosted inside a FormMain. Any other parent makes the cast
      // throw before any state changes.
      Button btnTest = ((FormMain) this.ParentForm).btnTest;
      if (FormUHF.deviceHandle <= 0)
      {
        this.uiLabel2.Text = "Please connect Reader.";
      }
      else
      {
        if (FormTest.IsInventorying)
        {
          FormTest.IsInventorying = false;
          this.inventoryThread.Join();
          this.uiLabel2.Text = "Stop read tag.";
          this.uiButton5.FillColor = Color.CornflowerBlue;
          this.uiButton5.Text = "Read Tag";
        }
        else
        {
          // Starting a read resets the table and the list, so counts cover only this run.
          FormTest.gTagCount = 0;
          for (int index = 0; index < 5000; ++index)
          {
            FormTest.gTagData[index].EPC = new byte[64];
            FormTest.gTagData[index].count = 0;
          }
          this.listView1.Items.Clear();
          FormTest.IsInventorying = true;
          this.uiLabel2.Text = "Loop reading tags...";
          this.uiButton5.FillColor = Color.Red;
          this.uiButton5.Text = "Stop Read Tag";
          btnTest.Text = "test1";
          // A new thread is started each time. It runs until IsInventorying is cleared, and Stop,
          // Disconnect and the closing of the form wait for it to end.
          this.inventoryThread = new Thread(new ThreadStart(this.InventoryThread));
          this.inventoryThread.Start();
        }
      }
    }

    /// <summary>
    /// Stops the inventory thread before the form's handle is gone, so the loop does not keep
    /// polling the reader for a closed page.
    /// </summary>
    private void FormTest_HandleDestroyed(object sender, EventArgs e)
    {
      if (FormTest.IsInventorying)
      {
        FormTest.IsInventorying = false;
        this.inventoryThread.Join();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panelReadMain = new Panel();
      this.uiPanel2 = new Sunny.UI.UIPanel();
      this.listView1 = new ListView();
      this.uiButton5 = new Sunny.UI.UIButton();
      this.label2 = new Label();
      this.uiPanel1 = new Sunny.UI.UIPanel();
      this.uiComboBox1 = new Sunny.UI.UIComboBox();
      this.label1 = new Label();
      this.pictureBox1 = new PictureBox();
      this.FormTestBtn = new Sunny.UI.UIButton();
      this.uiLabel2 = new Sunny.UI.UILabel();
      this.panelReadMain.SuspendLayout();
      (this.uiPanel2).SuspendLayout();
      (this.uiPanel1).SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.panelReadMain.Controls.Add((Control) this.uiLabel2);
      this.panelReadMain.Controls.Add((Control) this.uiPanel2);
      this.panelReadMain.Controls.Add((Control) this.uiPanel1);
      this.panelReadMain.Location = new Point(12, 6);
      this.panelReadMain.Name = "panelReadMain";
      this.panelReadMain.Size = new Size(948, 677);
      this.panelReadMain.TabIndex = 4;
      (this.uiPanel2).Controls.Add((Control) this.listView1);
      (this.uiPanel2).Controls.Add((Control) this.uiButton5);
      (this.uiPanel2).Controls.Add((Control) this.label2);
      (this.uiPanel2).FillColor = Color.White;
      (this.uiPanel2).FillDisableColor = Color.White;
      (this.uiPanel2).Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      (this.uiPanel2).Location = new Point(28, 125);
      (this.uiPanel2).Margin = new Padding(4, 5, 4, 5);
      (this.uiPanel2).MinimumSize = new Size(1, 1);
      (this.uiPanel2).Name = "uiPanel2";
      (this.uiPanel2).Radius = 30;
      (this.uiPanel2).RectColor = Color.White;
      (this.uiPanel2).Size = new Size(891, 533);
      (this.uiPanel2).Style = Sunny.UI.UIStyle.Custom;
      (this.uiPanel2).TabIndex = 34;
      (this.uiPanel2).Text = (string) null;
      (this.uiPanel2).TextAlignment = ContentAlignment.MiddleCenter;
      this.listView1.HideSelection = false;
      this.listView1.Location = new Point(55, 131);
      this.listView1.Name = "listView1";
      this.listView1.Size = new Size(780, 385);
      this.listView1.TabIndex = 40;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.uiButton5.Cursor = Cursors.Hand;
      this.uiButton5.FillColor = Color.CornflowerBlue;
      this.uiButton5.Font = new Font("Trebuchet MS", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.uiButton5.Location = new Point(75, 45);
      this.uiButton5.MinimumSize = new Size(1, 1);
      this.uiButton5.Name = "uiButton5";
      this.uiButton5.Size = new Size(226, 69);
      this.uiButton5.TabIndex = 39;
      this.uiButton5.Text = "Read Tag";
      this.uiButton5.TipsFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.uiButton5.Click += new EventHandler(this.uiButton5_Click);
      this.label2.AutoSize = true;
      this.label2.BackColor = Color.White;
      this.label2.Font = new Font("微软雅黑", 10.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label2.ForeColor = Color.Blue;
      this.label2.Location = new Point(12, 5);
      this.label2.Name = "label2";
      this.label2.Size = new Size(122, 19);
      this.label2.TabIndex = 0;
      this.label2.Text = "Loop Read EPC";
      (this.uiPanel1).Controls.Add((Control) this.uiComboBox1);
      (this.uiPanel1).Controls.Add((Control) this.label1);
      (this.uiPanel1).Controls.Add((Control) this.pictureBox1);
      (this.uiPanel1).Controls.Add((Control) this.FormTestBtn);
      (this.uiPanel1).FillColor = Color.White;
      (this.uiPanel1).FillDisableColor = Color.White;
      (this.uiPanel1).Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      (this.uiPanel1).Location = new Point(28, 16);
      (this.uiPanel1).Margin = new Padding(4, 5, 4, 5);
      (this.uiPanel1).MinimumSize = new Size(1, 1);
      (this.uiPanel1).Name = "uiPanel1";
      (this.uiPanel1).Radius = 30;
      (this.uiPanel1).RectColor = Color.White;
      (this.uiPanel1).Size = new Size(891, 81);
      (this.uiPanel1).Style = Sunny.UI.UIStyle.Custom;
      (this.uiPanel1).TabIndex = 33;
      (this.uiPanel1).Text = (string) null;
      (this.uiPanel1).TextAlignment = ContentAlignment.MiddleCenter;
      this.uiComboBox1.DataSource = (object) null;
      (this.uiComboBox1).FillColor = Color.White;
      (this.uiComboBox1).Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      (this.uiComboBox1).ItemHoverColor = Color.FromArgb(155, 200, 255);
      (this.uiComboBox1).ItemSelectForeColor = Color.FromArgb(235, 243, 255);
      (this.uiComboBox1).Location = new Point(32, 26);
      (this.uiComboBox1).Margin = new Padding(4, 5, 4, 5);
      (this.uiComboBox1).MinimumSize = new Size(63, 0);
      (this.uiComboBox1).Name = "uiComboBox1";
      (this.uiComboBox1).Padding = new Padding(0, 0, 30, 2);
      (this.uiComboBox1).Size = new Size(142, 31);
      (this.uiComboBox1).TabIndex = 52;
      (this.uiComboBox1).Text = "Select device";
      (this.uiComboBox1).TextAlignment = ContentAlignment.MiddleLeft;
      (this.uiComboBox1).Watermark = "";
      this.label1.AutoSize = true;
      this.label1.BackColor = Color.White;
      this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
      this.label1.ForeColor = Color.Red;
      this.label1.Location = new Point(454, 33);
      this.label1.Name = "label1";
      this.label1.Size = new Size(184, 22);
      this.label1.TabIndex = 9;
      this.label1.Text = "No Device Connected";
      this.pictureBox1.BackColor = Color.White;
      this.pictureBox1.BackgroundImage = (Image) Properties.Resources.Disconnect_Main_Plug;
      this.pictureBox1.Location = new Point(391, 17);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(50, 48);
      this.pictureBox1.TabIndex = 8;
      this.pictureBox1.TabStop = false;
      this.FormTestBtn.Cursor = Cursors.Hand;
      this.FormTestBtn.FillColor = Color.ForestGreen;
      this.FormTestBtn.Font = new Font("Trebuchet MS", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.FormTestBtn.Location = new Point(201, 26);
      this.FormTestBtn.MinimumSize = new Size(1, 1);
      this.FormTestBtn.Name = "FormTestBtn";
      this.FormTestBtn.Size = new Size(108, 31);
      this.FormTestBtn.TabIndex = 4;
      this.FormTestBtn.Text = "Connect";
      this.FormTestBtn.TipsFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      this.FormTestBtn.Click += new EventHandler(this.FormTestBtn_Click);
      (this.uiLabel2).BackColor = SystemColors.InactiveCaption;
      (this.uiLabel2).Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 134);
      (this.uiLabel2).ForeColor = Color.FromArgb(48, 48, 48);
      (this.uiLabel2).Location = new Point(39, 100);
      (this.uiLabel2).Name = "uiLabel2";
      (this.uiLabel2).Size = new Size(869, 22);
      (this.uiLabel2).TabIndex = 35;
      this.uiLabel2.TextAlign = ContentAlignment.MiddleCenter;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(973, 689);
      this.ControlBox = false;
      this.Controls.Add((Control) this.panelReadMain);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = nameof (FormTest);
      this.Text = nameof (FormTest);
      this.Load += new EventHandler(this.FormTest_Load);
      this.HandleDestroyed += new EventHandler(this.FormTest_HandleDestroyed);
      this.panelReadMain.ResumeLayout(false);
      (this.uiPanel2).ResumeLayout(false);
      (this.uiPanel2).PerformLayout();
      (this.uiPanel1).ResumeLayout(false);
      (this.uiPanel1).PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// These are native reader functions. The code here treats a return of zero as success for
    /// uhf_disconnect, uhf_commandlink and uhf_inventory.
    /// </summary>
    [DllImport("E7umf.DLL")]
    public static extern int uhf_connect(short port, int baud);

    [DllImport("E7umf.DLL")]
    public static extern int uhf_disconnect(int icdev);

    [DllImport("E7umf.DLL")]
    public static extern int uhf_read(int icdev, byte infoType, int address, int rlen, byte[] pDataR);

    [DllImport("E7umf.DLL")]
    public static extern int uhf_write(int icdev, byte infoType, int address, int wlen, byte[] pDataW);

    [DllImport("E7umf.DLL")]
    public static extern int uhf_action(int icdev, byte action, byte time);

    /// <summary>
    /// sbuff holds slen bytes to send, and the reply is written into rbuff. Callers here pass a
    /// 64-byte rbuff and read its first byte as a length.
    /// </summary>
    [DllImport("E7umf.DLL")]
    public static extern int uhf_commandlink(int icdev, byte slen, byte[] sbuff, byte[] rlen, byte[] rbuff);

    /// <summary>
    /// tagCount[0] receives how many records were packed into pDataR. The caller's 4096-byte buffer
    /// bounds one batch.
    /// </summary>
    [DllImport("E7umf.DLL")]
    public static extern int uhf_inventory(int icdev, int[] tagCount, int[] datalen, byte[] pDataR);

    /// <summary>
    /// Shared by the UI thread, which resets it, and the inventory thread, which fills it. Slot i
    /// matches row i of listView1.
    /// </summary>
    public static FormTest.TagData[] gTagData = new FormTest.TagData[5000];
    /// <summary>
    /// Polled by InventoryThread as its loop condition. Clearing it and then joining the thread is
    /// how every stop path ends a run.
    /// </summary>
    public static bool IsInventorying = false;
    /// <summary>
    /// Number of filled slots in gTagData, which is also the index of the next free slot.
    /// </summary>
    public static int gTagCount = 0;
    /// <summary>
    /// True while the page considers the reader connected. It decides what FormTestBtn does on each
    /// click.
    /// </summary>
    private bool btn_Flag;
    private Thread inventoryThread;
    private System.ComponentModel.IContainer components = null;
    private Panel panelReadMain;
    private Sunny.UI.UIPanel uiPanel2;
    private Sunny.UI.UIButton uiButton5;
    private Label label2;
    private Sunny.UI.UIPanel uiPanel1;
    private Sunny.UI.UIComboBox uiComboBox1;
    private Label label1;
    private PictureBox pictureBox1;
    private Sunny.UI.UIButton FormTestBtn;
    private ListView listView1;
    private Sunny.UI.UILabel uiLabel2;

    /// <summary>
    /// One stored tag holds its EPC bytes and its summed read count. The 64-byte marshalled size
    /// matches the buffers allocated in Load and on reset.
    /// </summary>
    public struct TagData
    {
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
      public byte[] EPC;
      public int count;
    }
  }
}
