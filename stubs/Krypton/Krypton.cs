// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit): palette modes are kept but
// not drawn; buttons and labels are the plain WinForms controls, with their Values writing through
// to the control's text and image. Written from the callers in this repository (the Gemini
// LoginForm and the NConstruct widgets it uses); only the members they use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Enumerations

    /// <summary>
    /// Palette of a single Krypton control.
    /// </summary>
    public enum PaletteMode
    {
        Global,
        Office2007Black,
        Office2010Silver
    }

    /// <summary>
    /// Palette that the KryptonManager applies to controls in Global mode.
    /// </summary>
    public enum PaletteModeManager
    {
        Office2007Silver
    }

    #endregion

    /// <summary>
    /// Holds the global palette mode; the stand-in draws no palettes.
    /// </summary>
    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    /// <summary>
    /// Text and image of a Krypton control; Text and Image are the owning control's own.
    /// </summary>
    public class ContentValues
    {
        private readonly Control _Owner;

        public ContentValues(Control owner)
        {
            _Owner = owner;
        }

        public string Text
        {
            get { return _Owner.Text; }
            set { _Owner.Text = value; }
        }

        /// <summary>
        /// Second text line; the stand-in keeps it without showing it.
        /// </summary>
        public string ExtraText { get; set; }

        public Image Image
        {
            get { return _Owner is ButtonBase ? ((ButtonBase) _Owner).Image : ((Label) _Owner).Image; }
            set
            {
                if (_Owner is ButtonBase)
                {
                    ((ButtonBase) _Owner).Image = value;
                }
                else
                {
                    ((Label) _Owner).Image = value;
                }
            }
        }

        public Color ImageTransparentColor { get; set; }
    }

    /// <summary>
    /// A WinForms button with the Krypton palette mode and values.
    /// </summary>
    public class KryptonButton : Button
    {
        private readonly ContentValues _Values;

        public KryptonButton()
        {
            _Values = new ContentValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public PaletteMode PaletteMode { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values
        {
            get { return _Values; }
        }
    }

    /// <summary>
    /// A WinForms label with the Krypton palette mode and values.
    /// </summary>
    public class KryptonLabel : Label
    {
        private readonly ContentValues _Values;

        public KryptonLabel()
        {
            _Values = new ContentValues(this);
            AutoSize = true;
        }

        public PaletteMode PaletteMode { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentValues Values
        {
            get { return _Values; }
        }
    }
}
