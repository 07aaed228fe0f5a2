namespace RFID_reader.Properties
{
  using System.Drawing;

  internal class Resources
  {
    /// <summary>
    /// The plug picture beside the connection state; the art is missing, so it is a blank
    /// placeholder.
    /// </summary>
    internal static Bitmap Disconnect_Main_Plug
    {
      get
      {
        return new Bitmap(typeof (Resources).Assembly.GetManifestResourceStream("RFID_reader.Properties.Disconnect_Main_Plug.png"));
      }
    }
  }
}
