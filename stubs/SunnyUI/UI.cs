// Stand-in for the SunnyUI control package: the controls FormTest uses, as the plain Windows Forms
// controls they extend. FillColor paints the control's background; the other members are kept as
// plain properties.
namespace Sunny.UI
{
  using System.Drawing;
  using System.Windows.Forms;

  public enum UIStyle
  {
    Custom,
  }

  public class UIPanel : Panel
  {
    public Color FillColor
    {
      get { return this.BackColor; }
      set { this.BackColor = value; }
    }

    public Color FillDisableColor { get; set; }

    public int Radius { get; set; }

    public Color RectColor { get; set; }

    public UIStyle Style { get; set; }

    public ContentAlignment TextAlignment { get; set; }
  }

  public class UIButton : Button
  {
    public Color FillColor
    {
      get { return this.BackColor; }
      set { this.BackColor = value; }
    }

    public Font TipsFont { get; set; }
  }

  public class UIComboBox : ComboBox
  {
    public Color FillColor
    {
      get { return this.BackColor; }
      set { this.BackColor = value; }
    }

    public Color ItemHoverColor { get; set; }

    public Color ItemSelectForeColor { get; set; }

    public ContentAlignment TextAlignment { get; set; }

    public string Watermark { get; set; }
  }

  public class UILabel : Label
  {
  }
}
