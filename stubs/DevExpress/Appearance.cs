/*
 * Stand-in for DevExpress's WinForms editors (DevExpress.Utils appearance), which no registry serves.
 * Only the members PelmeLix calls; each change is raised so the owning control applies it.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// DevExpress's HorzAlignment also has Near and Center; this stub has only Default and Far.
    /// </summary>
    public enum HorzAlignment
    {
        Default,
        Far,
    }

    public class AppearanceObject
    {
        private Color backColor;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }

        public TextOptions TextOptions { get; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor;
        private bool useFont;
        private bool useTextOptions;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; owner.OnChanged(); }
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; owner.OnChanged(); }
        }

        public bool UseTextOptions
        {
            get { return useTextOptions; }
            set { useTextOptions = value; owner.OnChanged(); }
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; owner.OnChanged(); }
        }
    }
}
