/*
 * DevExpress form hosting the AxAcroPDF ActiveX control, which InitializeComponent lays out from
 * the form's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALLEREL.Komunikacja;
using DevExpress.XtraEditors;

namespace TALLEREL.pdfViewer
{
    public class CPdfViewer : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;

        public CPdfViewer()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base form then
            // disposes its child controls, including the hosted one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPdfViewer));
            this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
            this.SuspendLayout();
            this.axAcroPDF1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.axAcroPDF1, "axAcroPDF1");
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axAcroPDF1);
            this.Name = "CPdfViewer";
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Exposes the hosted control so other code can drive it directly.
        /// </summary>
        public AxAcroPDFLib.AxAcroPDF AxAcroPDF1 { get { return axAcroPDF1; } }

    }
}
