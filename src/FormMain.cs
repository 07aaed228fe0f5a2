/*
 * Hosts the reader test page inside the main window. Loading the form runs the Test button's
 * handler, which creates one FormTest on first use as a child of panelMain and shows it on each
 * click.
 */
namespace RFID_reader
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public class FormMain : Form
  {
    public FormMain()
    {
      this.InitializeComponent();
    }

    private void FormMain_Load(object sender, EventArgs e)
    {
      this.btnTest_Click(sender, e);
    }

    private void btnTest_Click(object sender, EventArgs e)
    {
      if (this.formTest == null)
      {
        this.formTest = new FormTest();
        // A form must stop being top-level before it can be added to another control's Controls
        // collection.
        this.formTest.TopLevel = false;
        this.panelMain.Controls.Add(this.formTest);
      }
      this.formTest.Show();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btnTest = new Button();
      this.panelMain = new Panel();
      this.SuspendLayout();
      this.btnTest.Font = new Font("Trebuchet MS", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnTest.Location = new Point(12, 6);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new Size(108, 31);
      this.btnTest.TabIndex = 0;
      this.btnTest.Text = "Test";
      this.btnTest.Click += new EventHandler(this.btnTest_Click);
      this.panelMain.Location = new Point(0, 43);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new Size(973, 689);
      this.panelMain.TabIndex = 1;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(973, 732);
      this.Controls.Add((Control) this.panelMain);
      this.Controls.Add((Control) this.btnTest);
      this.Name = nameof (FormMain);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "RFID reader";
      this.Load += new EventHandler(this.FormMain_Load);
      this.ResumeLayout(false);
    }

    private FormTest formTest;
    private System.ComponentModel.IContainer components = null;
    public Button btnTest;
    private Panel panelMain;
  }
}
