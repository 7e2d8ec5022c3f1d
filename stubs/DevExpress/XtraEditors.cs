// Stand-in for the DevExpress WinForms controls (no registry here serves them): the editors of
// DevExpress.XtraEditors, built on the Windows Forms controls that Mono runs. Only the types and
// members that the program uses are here.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleCenter }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class SimpleButton : Button
    {
        private readonly System.Windows.Forms.ToolTip podpowiedz = new System.Windows.Forms.ToolTip();

        public object StyleController { get; set; }

        public string ToolTip
        {
            get { return podpowiedz.GetToolTip(this); }
            set { podpowiedz.SetToolTip(this, value); }
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly System.Windows.Forms.ToolTip podpowiedz = new System.Windows.Forms.ToolTip();

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }

        public string ToolTip
        {
            get { return podpowiedz.GetToolTip(this); }
            set { podpowiedz.SetToolTip(this, value); }
        }

        public SuperToolTip SuperTip
        {
            // Only a setter, unlike DevExpress: the items' texts become one plain tool tip with
            // one line per item, and no rich tip is kept.
            set { ToolTip = string.Join(Environment.NewLine, value.Items.Select(item => item.Text)); }
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public object StyleController { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SpinEdit : NumericUpDown
    {
        private readonly System.Windows.Forms.ToolTip podpowiedz = new System.Windows.Forms.ToolTip();

        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties { get; }
        public object StyleController { get; set; }

        /// <summary>
        /// A value set in code is kept inside MinValue..MaxValue.
        /// </summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }

        /// <summary>
        /// Set on the text box and the arrows too, so the tip shows wherever the mouse rests.
        /// </summary>
        public string ToolTip
        {
            get { return podpowiedz.GetToolTip(this); }
            set
            {
                podpowiedz.SetToolTip(this, value);
                foreach (Control control in Controls)
                    podpowiedz.SetToolTip(control, value);
            }
        }

        public string ToolTipTitle
        {
            get { return podpowiedz.ToolTipTitle; }
            set { podpowiedz.ToolTipTitle = value; }
        }
    }

    /// <summary>
    /// A drop-down list of Properties.DataSource, with one small button for each editor button
    /// after the first (the first is the list's own arrow).
    /// </summary>
    public class LookUpEdit : UserControl
    {
        private readonly ComboBox lista = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly System.Windows.Forms.ToolTip podpowiedz = new System.Windows.Forms.ToolTip();

        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit(this);
            Controls.Add(lista);
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return lista.SelectedItem; }
            set { lista.SelectedItem = value; }
        }

        internal void PokazListe(IEnumerable elementy)
        {
            lista.Items.Clear();
            lista.Items.AddRange(elementy.Cast<object>().ToArray());
        }

        internal void DodajPrzyciski()
        {
            for (int i = 1; i < Properties.Buttons.Count; i++)
            {
                EditorButton editorButton = Properties.Buttons[i];
                editorButton.Index = i;
                // Each extra button shows ↻ whatever its ButtonPredefines kind, unlike DevExpress,
                // which draws the button by its kind.
                Button przycisk = new Button { Text = "↻", Dock = DockStyle.Right, Width = 22 };
                podpowiedz.SetToolTip(przycisk, editorButton.ToolTip);
                przycisk.Click += (sender, e) => Properties.ZglosKlikniecie(this, editorButton);
                Controls.Add(przycisk);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Redo }

    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored, and ToolTip is left null here.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }

        /// <summary>
        /// Of all the arguments, only toolTip is kept. Caption, width, enabled, visible, image,
        /// shortcut and the rest have no effect here, unlike DevExpress.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, System.Drawing.Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            ToolTip = toolTip;
        }

        public string ToolTip { get; }
        public int Index { get; internal set; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The Properties object of an editor; the designer code brackets it with BeginInit/EndInit.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit wlasciciel;

        public RepositoryItemCheckEdit(CheckEdit wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public string Caption
        {
            get { return wlasciciel.Text; }
            set { wlasciciel.Text = value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public System.Collections.Generic.List<EditorButton> Buttons { get; } = new System.Collections.Generic.List<EditorButton>();

        public event ButtonPressedEventHandler ButtonClick;

        internal void ZglosKlikniecie(object editor, EditorButton button)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private readonly SpinEdit wlasciciel;

        public RepositoryItemSpinEdit(SpinEdit wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        public decimal MinValue
        {
            get { return wlasciciel.Minimum; }
            set { wlasciciel.Minimum = value; }
        }

        public decimal MaxValue
        {
            get { return wlasciciel.Maximum; }
            set { wlasciciel.Maximum = value; }
        }

        /// <summary>
        /// DisplayFormat, EditFormat and Mask are stored but never applied, so the text follows
        /// NumericUpDown's own formatting, unlike DevExpress, which formats and masks by them.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpEdit wlasciciel;
        private object dataSource;

        public RepositoryItemLookUpEdit(LookUpEdit wlasciciel)
        {
            this.wlasciciel = wlasciciel;
        }

        /// <summary>
        /// These popup options are stored and ignored, since the list is a plain ComboBox.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public System.Drawing.Size PopupFormMinSize { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public int SortColumnIndex { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                wlasciciel.PokazListe((IEnumerable)value);
            }
        }

        /// <summary>
        /// The extra buttons are added once, at EndInit, so a button put into Buttons afterwards
        /// gets no control here, unlike DevExpress.
        /// </summary>
        public override void EndInit()
        {
            wlasciciel.DodajPrzyciski();
        }
    }
}
