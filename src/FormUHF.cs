namespace RFID_reader
{
  using System.Windows.Forms;

  public class FormUHF : Form
  {
    /// <summary>
    /// The reader's handle; above 0 while connected.
    /// </summary>
    public static int deviceHandle = -1;

    /// <summary>
    /// The reader's version and serial as text, ended by a zero byte.
    /// </summary>
    public static byte[] readerVer = new byte[72];
  }
}
