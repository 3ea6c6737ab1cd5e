/*
 * Builds a window that holds one picture box, placed at the origin and sized like the form's
 * client area. The constructor creates the shared picture holder before layout runs.
 * InitializeComponent then sets the box's properties through static generic helpers, some on Form1
 * and its nested types, adds the box to the form's controls and resumes layout. Each helper here
 * performs a single assignment or call, and the short and char parameters are never read.
 */
using System.Drawing;
using System.Management;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace RalriRia
{
    public partial class ShowFlag : Form
    {
        /// <summary>
        /// Holds the picture box, and Dispose reads its Components.
        /// </summary>
        private Form1.PictureHolder pictureHolder;

        /// <summary>
        /// pictureHolder must exist before InitializeComponent, which assigns its picture box.
        /// Components stays null, so Dispose skips it.
        /// </summary>
        public ShowFlag()
        {
            pictureHolder = new Form1.PictureHolder();
            pictureHolder.Components = null;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (pictureHolder.Components != null))
            {
                pictureHolder.Components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended first, so the changes below take effect in one pass when
        /// ResumeLayout and PerformLayout run at the end.
        /// </summary>
        private void InitializeComponent()
        {
            pictureHolder.Picture = new PictureBox();
            Form1.StringResolver.ResourceStrings.SuspendControlLayout<Control>(this, 466, 419);
            SetLocation<Control>(pictureHolder.Picture, new Point(0, 0), 903, 'ʌ');
            Form1.WinFormsHelpers.SetControlName<Control, string>(pictureHolder.Picture, Form1.StringResolver.DecodeString(null, 1298724017, 3), 348, 297);
            Form1.WinFormsHelpers.SetControlSize<Control>(pictureHolder.Picture, new Size(586, 481), 672, 703);
            Form1.StringResolver.ResourceStrings.SetTabIndex<Control>(pictureHolder.Picture, 0, 521, 590);
            Form1.StringResolver.ResourceStrings.SetTabStop<PictureBox>(pictureHolder.Picture, false, 177, 238);
            SetAutoScaleDimensions<ContainerControl>(this, new SizeF(8F, 16F), 745, 712);
            SetAutoScaleMode<ContainerControl>(this, AutoScaleMode.Font, 'ʝ', 638);
            Form1.SetFormClientSize<Form>(this, new Size(586, 481), 'Ɂ', 563);
            Form1.StringResolver.GetControlsCollection<Control>(this, 392, 'ũ').Add(pictureHolder.Picture);
            this.Name = Form1.StringResolver.DecodeString(null, 1298723976, 6);
            this.Text = Form1.StringResolver.DecodeString(null, 1298723969, 2);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [SecuritySafeCritical]
        static internal string ConcatStrings<T0, T1, T2>(T0 first, T1 second, T2 third, short check, short salt)
            where T0 : class
            where T1 : class
            where T2 : class
        {
            // Each argument is cast through object to string, so a non-string argument throws
            // InvalidCastException, while a null one concatenates as empty.
            return (string)(object)first + (string)(object)second + (string)(object)third;
        }

        [SecuritySafeCritical]
        static internal object GetWmiProperty<T0, T1>(T0 target, T1 propertyName, char salt, short check)
            where T0 : ManagementBaseObject
            where T1 : class
        {
            // Reads the named property from the WMI object through its indexer.
            return target[(string)(object)propertyName];
        }

        [SecuritySafeCritical]
        static internal byte[] EncodeToBytes<T0, T1>(T1 encoding, T0 text, short check, char salt)
            where T0 : class
            where T1 : Encoding
        {
            // The caller's Encoding is used, and text must be a string or the cast fails.
            return encoding.GetBytes((string)(object)text);
        }

        [SecuritySafeCritical]
        static internal void SetLocation<T0>(T0 control, Point location, short check, char salt) where T0 : Control
        {
            control.Location = location;
        }

        [SecuritySafeCritical]
        static internal void SetAutoScaleDimensions<T0>(T0 container, SizeF dimensions, short check, short salt) where T0 : ContainerControl
        {
            container.AutoScaleDimensions = dimensions;
        }

        [SecuritySafeCritical]
        static internal void SetAutoScaleMode<T0>(T0 container, AutoScaleMode mode, char salt, short check) where T0 : ContainerControl
        {
            container.AutoScaleMode = mode;
        }
    }
}
