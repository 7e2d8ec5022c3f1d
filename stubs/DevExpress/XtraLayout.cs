// Stand-in for the DevExpress WinForms controls (no registry here serves them): the layout
// control of DevExpress.XtraLayout. The controls stay where the designer code puts them; the
// controls of hidden items are hidden, and each visible item's text is drawn left of its control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        /// <summary>
        /// The group's padding has no effect here, because the Padding constructor discards its
        /// four values, unlike DevExpress.
        /// </summary>
        public Utils.Padding Padding { get; set; }
    }

    public class LayoutControl : Control, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public bool AllowCustomization { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (LayoutControlItem item in HiddenItems)
                item.Control.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RysujTeksty(e.Graphics, Root);
        }

        private void RysujTeksty(Graphics graphics, LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (item is LayoutControlGroup)
                    RysujTeksty(graphics, (LayoutControlGroup)item);
                else if (controlItem != null && controlItem.TextVisible && !string.IsNullOrEmpty(controlItem.Text))
                {
                    Control control = controlItem.Control;
                    // The caption area runs from the left edge to 3 pixels before the control, at
                    // the control's height. TextSize and the caption's HAlignment are ignored and
                    // the text is always right-aligned, unlike DevExpress.
                    Rectangle miejsce = new Rectangle(0, control.Top, control.Left - 3, control.Height);
                    TextRenderer.DrawText(graphics, controlItem.Text, Font, miejsce, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
        }
    }
}
