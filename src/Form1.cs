/*
 * A Windows Forms window that checks text typed into a masked box against two accepted values: one
 * string decoded at run time, and a hardware key derived from a WMI property. The key is derived
 * by hashing that property with MD5 and turning each byte, XORed with 3, into text. On load the
 * form shows a message box and starts Windows Media Player through COM on a file next to the
 * executable. StringResolver and its nested ResourceStrings turn integer ids into strings from
 * XORed char tables and cache each result by slot. The remaining static helpers are one-line
 * wrappers whose trailing numeric and char arguments are never read.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WMPLib;

namespace RalriRia
{
    public partial class Form1 : Form
    {
        private Label label1;
        /// <summary>
        /// Holds the button, text box and component container; InitializeComponent writes into it,
        /// so it must exist before that call.
        /// </summary>
        private WinFormsHelpers.FormControls formControls;

        public Form1()
        {
            // Created before InitializeComponent because that method assigns
            // formControls.CheckButton and formControls.UrlBox; reversing the order throws
            // NullReferenceException.
            formControls = new WinFormsHelpers.FormControls();
            formControls.Components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Produces the hardware key compared in button1_Click. It runs a fresh WMI lookup and MD5
        /// hash on every call, because nothing here caches the result.
        /// </summary>
        private static string getHWID()
        {
            string propertyName = StringResolver.DecodeString(null, 1298724078, 1);
            // The WMI object path is whatever ShowFlag.ConcatStrings builds from three decoded
            // pieces, with the decoded propertyName in the middle.
            ManagementObject mo = new ManagementObject(ShowFlag.ConcatStrings<string, string, string>(
                StringResolver.ResourceStrings.DecodeResource(null, 8, 1785976547),
                propertyName,
                StringResolver.DecodeString(null, 1298724079, 4), 240, 164));
            // Get() loads the object's properties from WMI. This must happen before the property
            // read below, and it throws a ManagementException if the path does not resolve.
            RefreshObject(mo, 657, 'ʓ');
            // The fetched property value is converted with ToString, so a null property value
            // would throw here.
            string uuid = WinFormsHelpers.ObjectToString<object>(
                ShowFlag.GetWmiProperty<ManagementBaseObject, string>(mo, StringResolver.ResourceStrings.DecodeResource(null, 3, 1785976567), '-', 94), 41, '\u0005');
            MD5 md5 = CreateMd5Hasher('Ȝ', 610);
            // Encoding.Default depends on the runtime and machine settings, so non-ASCII
            // characters in uuid can produce different bytes, and therefore a different key,
            // across systems.
            byte[] data = ShowFlag.EncodeToBytes<string, Encoding>(WinFormsHelpers.GetDefaultEncoding(412, 392), uuid, 118, '\u001D');
            byte[] hash = WinFormsHelpers.ComputeHashBytes<HashAlgorithm>(md5, data, 'ĉ', 309);
            // The result starts from a decoded prefix and gains one formatted piece per hash byte,
            // so its length follows the 16-byte MD5 output.
            string result = StringResolver.DecodeString(null, 1298724068, 2);
            for (int i = 0; i < hash.Length; i++)
            {
                // Each byte is XORed with 3 before formatting, e.g. 0x10 becomes 0x13 and 0xFF
                // becomes 0xFC. The XOR flips only the two low bits.
                result += string.Format(StringResolver.DecodeString(null, 1298724066, 1), hash[i] ^ 3);
            }
            return result;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Shown modally, so the music below starts only after the user dismisses the box.
            ShowMessage<string, string>(StringResolver.ResourceStrings.DecodeResource(null, 0, 1785976543), StringResolver.DecodeString(null, 1298724082, 8), MessageBoxButtons.OK, 61, 121);
            // Creates the player through its COM class id, decoded from a string. GetTypeFromCLSID
            // plus Activator.CreateInstance fails at run time if that class is not registered.
            IWMPCore2 Player = (WindowsMediaPlayer)StringResolver.ResourceStrings.CreateInstanceOf<Type>(WinFormsHelpers.GetTypeFromClsid(new Guid(StringResolver.DecodeString(null, 1298724081, 5)), 420, 'Ǭ'), 352, 311);
            // Sets a named player mode, decoded at run time, to true before the URL is assigned.
            Player.settings.setMode(StringResolver.DecodeString(null, 1298724009, 4), true);
            // The path is plain concatenation with Application.StartupPath, which has no trailing
            // separator, so any separator has to come from the decoded part.
            Player.URL = WinFormsHelpers.GetStartupPath('ē', 'Ņ') + StringResolver.ResourceStrings.DecodeResource(null, 4, 1785976407);
            Player.controls.play();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Checks run in order. The decoded constant is tested first, then the hardware key,
            // and any other input falls through to the last message. Comparisons use string ==,
            // which is ordinal and case-sensitive.
            if (StringResolver.AreEqualStrings<string, string>(WinFormsHelpers.GetControlText<Control>(formControls.UrlBox, 248, 211), StringResolver.DecodeString(null, 1298724067, 5), 'ƽ', 415))
            {
                WinFormsHelpers.ShowMessageBox<string, string>(StringResolver.ResourceStrings.DecodeResource(null, 8, 1785976356), StringResolver.DecodeString(null, 1298724007, 1), 107, 117);
            }
            else if (StringResolver.AreEqualStrings<string, string>(WinFormsHelpers.GetControlText<Control>(formControls.UrlBox, 57, 18), getHWID(), 'Ĉ', 298))
            {
                // A new ShowFlag window is opened non-modally on every matching click.
                ShowFlag flag = new ShowFlag();
                flag.Show();
            }
            else
            {
                MessageBox.Show(StringResolver.ResourceStrings.DecodeResource(null, 4, 1785976323));
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when one was assigned; base.Dispose still runs either
            // way.
            if (disposing && (formControls.Components != null))
            {
                formControls.Components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets location, name, size, tab order and text for each control inside a SuspendLayout
        /// and ResumeLayout(false) pair, then calls PerformLayout once to apply the pending layout.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Form1));
            formControls.CheckButton = new Button();
            formControls.UrlBox = new TextBox();
            this.label1 = new Label();
            StringResolver.ResourceStrings.SuspendControlLayout<Control>(this, 599, 584);
            ShowFlag.SetLocation<Control>(formControls.CheckButton, new Point(486, 47), 730, 'ʤ');
            WinFormsHelpers.SetControlName<Control, string>(formControls.CheckButton, StringResolver.ResourceStrings.DecodeResource(null, 3, 1785976349), 666, 725);
            WinFormsHelpers.SetControlSize<Control>(formControls.CheckButton, new Size(88, 34), 875, 772);
            StringResolver.ResourceStrings.SetTabIndex<Control>(formControls.CheckButton, 2, 731, 685);
            StringResolver.ResourceStrings.SetControlText<Control, string>(formControls.CheckButton, StringResolver.ResourceStrings.DecodeResource(null, 0, 1785976338), 751, 'ʯ');
            StringResolver.ResourceStrings.SetUseVisualStyleBackColor<ButtonBase>(formControls.CheckButton, true, 479, 'ǹ');
            StringResolver.ResourceStrings.AddClickHandler<Control, EventHandler>(formControls.CheckButton, new EventHandler(this.button1_Click), 88, 6);
            ShowFlag.SetLocation<Control>(formControls.UrlBox, new Point(44, 53), 812, '͒');
            WinFormsHelpers.SetControlName<Control, string>(formControls.UrlBox, StringResolver.ResourceStrings.DecodeResource(null, 3, 1785976809), 307, 380);
            StringResolver.ResourceStrings.SetPasswordChar<TextBox>(formControls.UrlBox, '*', 'Γ', 954);
            WinFormsHelpers.SetControlSize<Control>(formControls.UrlBox, new Size(436, 22), 458, 421);
            StringResolver.ResourceStrings.SetTabIndex<Control>(formControls.UrlBox, 3, 884, 770);
            SetControlAutoSize<Control>(this.label1, true, 433, 'ǌ');
            ShowFlag.SetLocation<Control>(this.label1, new Point(230, 33), 837, '̻');
            WinFormsHelpers.SetControlName<Control, string>(this.label1, StringResolver.ResourceStrings.DecodeResource(null, 3, 1785976813), 459, 388);
            WinFormsHelpers.SetControlSize<Control>(this.label1, new Size(111, 17), 583, 552);
            StringResolver.ResourceStrings.SetTabIndex<Control>(this.label1, 4, 755, 645);
            StringResolver.ResourceStrings.SetControlText<Control, string>(this.label1, StringResolver.ResourceStrings.DecodeResource(null, 8, 1785976810), 176, 'ð');
            StringResolver.ResourceStrings.AddClickHandler<Control, EventHandler>(this.label1, new EventHandler(this.label1_Click), 132, 218);
            ShowFlag.SetAutoScaleDimensions<ContainerControl>(this, new SizeF(8F, 16F), 610, 566);
            ShowFlag.SetAutoScaleMode<ContainerControl>(this, AutoScaleMode.Font, 'ͫ', 791);
            this.BackgroundImage = global::Bootstrap.ImageResources.GetBitmap();
            this.ClientSize = new Size(586, 481);
            this.Controls.Add(this.label1);
            this.Controls.Add(formControls.UrlBox);
            this.Controls.Add(formControls.CheckButton);
            this.Icon = ((Icon)(resources.GetObject(StringResolver.DecodeString(null, 1298724023, 8))));
            this.Name = StringResolver.ResourceStrings.DecodeResource(null, 3, 1785976819);
            this.Load += new EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Forces the WMI object to load its properties.
        /// </summary>
        [SecuritySafeCritical]
        static internal void RefreshObject<T0>(T0 target, short check, char salt) where T0 : ManagementObject
        {
            target.Get();
        }

        /// <summary>
        /// Returns a new MD5 instance on each call.
        /// </summary>
        [SecuritySafeCritical]
        static internal MD5 CreateMd5Hasher(char salt, short check)
        {
            return MD5.Create();
        }

        /// <summary>
        /// Casts both generic arguments through object to string, so anything other than a string
        /// or null throws InvalidCastException.
        /// </summary>
        [SecuritySafeCritical]
        static internal DialogResult ShowMessage<T0, T1>(T1 text, T0 caption, MessageBoxButtons buttons, short check, short salt)
            where T0 : class
            where T1 : class
        {
            return MessageBox.Show((string)(object)text, (string)(object)caption, buttons);
        }

        /// <summary>
        /// Sets the form's client area size.
        /// </summary>
        [SecuritySafeCritical]
        static internal void SetFormClientSize<T0>(T0 form, Size size, char salt, short check) where T0 : Form
        {
            form.ClientSize = size;
        }

        /// <summary>
        /// Lets the control size itself to its content.
        /// </summary>
        [SecuritySafeCritical]
        static internal void SetControlAutoSize<T0>(T0 control, bool value, int check, char salt) where T0 : Control
        {
            control.AutoSize = value;
        }

        /// <summary>
        /// Nested wrappers around single framework calls. Each extra short, int or char parameter
        /// is accepted but ignored.
        /// </summary>
        internal sealed class WinFormsHelpers
        {
            [SecuritySafeCritical]
            static internal string ObjectToString<T0>(T0 value, short check, char salt)
            {
                // Throws NullReferenceException when value is null.
                return ((object)value).ToString();
            }

            [SecuritySafeCritical]
            static internal Encoding GetDefaultEncoding(short check, int salt)
            {
                return Encoding.Default;
            }

            /// <summary>
            /// Hashes the whole array in one call.
            /// </summary>
            [SecuritySafeCritical]
            static internal byte[] ComputeHashBytes<T0>(T0 algorithm, byte[] data, char salt, short check) where T0 : HashAlgorithm
            {
                return algorithm.ComputeHash(data);
            }

            [SecuritySafeCritical]
            static internal void SetControlName<T0, T1>(T0 control, T1 name, short check, short salt)
                where T0 : Control
                where T1 : class
            {
                // Same cast rule as ShowMessage: a non-string name throws InvalidCastException.
                control.Name = (string)(object)name;
            }

            [SecuritySafeCritical]
            static internal void SetControlSize<T0>(T0 control, Size size, short check, int salt) where T0 : Control
            {
                control.Size = size;
            }

            [SecuritySafeCritical]
            static internal Type GetTypeFromClsid(Guid clsid, int check, char salt)
            {
                // Returns a COM type for the class id. Instantiating it is a separate step, done
                // by CreateInstanceOf.
                return Marshal.GetTypeFromCLSID(clsid);
            }

            [SecuritySafeCritical]
            static internal string GetStartupPath(char check, char salt)
            {
                // The directory of the running executable, without a trailing separator.
                return Application.StartupPath;
            }

            [SecuritySafeCritical]
            static internal string GetControlText<T0>(T0 control, short check, int salt) where T0 : Control
            {
                return control.Text;
            }

            [SecuritySafeCritical]
            static internal DialogResult ShowMessageBox<T0, T1>(T0 text, T1 caption, int check, short salt)
                where T0 : class
                where T1 : class
            {
                // Shows a message box with only an OK button.
                return MessageBox.Show((string)(object)text, (string)(object)caption);
            }

            [SecuritySafeCritical]
            static internal bool AreSameReference<T0, T1>(T0 first, T1 second, short check, char salt)
            {
                // Compares identity, not content, so two equal strings held in different instances
                // return false.
                return object.ReferenceEquals(first, second);
            }

            [SecuritySafeCritical]
            static internal object GetResourceObject<T0, T1, T2>(T1 manager, T2 name, T0 culture, short check, short salt)
                where T0 : CultureInfo
                where T1 : ResourceManager
                where T2 : class
            {
                // Passing a null culture makes ResourceManager use the current UI culture.
                return manager.GetObject((string)(object)name, culture);
            }

            /// <summary>
            /// Plain holder for the form's button, text box and container, reached through
            /// Form1.formControls.
            /// </summary>
            internal sealed class FormControls
            {
                internal IContainer Components;
                internal Button CheckButton;
                internal TextBox UrlBox;

                internal FormControls()
                {
                }
            }
        }

        internal sealed partial class StringResolver
        {
            /// <summary>
            /// Eight key characters, cycled during decoding.
            /// </summary>
            private static readonly char[] KeyChars;
            /// <summary>
            /// Packed records. Each has a mask char, a header char XORed with that mask, a char
            /// that gives the cache slot, an optional extra length char, and then the encoded
            /// characters.
            /// </summary>
            private static readonly char[] Data;
            /// <summary>
            /// One cached result per slot, so a slot value of 12 or more throws
            /// IndexOutOfRangeException.
            /// </summary>
            private static readonly string[] Cache;

            static StringResolver()
            {
                Data = new char[] { '㳿', '㳾', '㳿', '㯷', '㘧', '㘥', '㘦', 'ᚠ', '㮟', '숅', '숅', '숇', 'ሶ', 'ሰ', 'ስ', '㒒', 'ᕏ', 'ዠ', '࠷', '㊣', '῏', '䆾', '䆽', '䆺', '䅂', '寰', '慟', '酫', '鄯', '酮', '警', '놏', '鲨', '骝', '蹺', '랅', '陦', '金', '譠', '농', '鳙', '髫', '蹮', '랁', '阕', '釔', '謒', '뇣', '鳚', '骟', '蹲', '랃', '阍', '醤', '譤', '뇷', '鳚', '髶', '蹱', '랇', '陡', '釗', '譥', '놈', '鲫', '髭', '\u0379', 'ͽ', 'Ϳ', '⎬', 'ດ', 'ࢦ', '᰽', '㺓', '㺗', '㺔', '㍡', '㕑', '⇞', '\u180E', '撄', '撎', '撌', '䈳', '掠', '摩', '绶', '䐏', '極', '潝', '範', '䈩', '揫', '\uEB9E', '\uEB9F', '\uEB97', '\uDB9E', '郤', '郬', '郮', '韈', '逋', '誳', '뀇', '鴑', '鬻', '辤', '뙮', '츘', '츕', '츓', '쥢', '캮', '퐖', '\uEE8C', '쎭', '얝', '턈', '\uE8F0', '쥫', '캦', '퐖', '\uEE89', '쎫' };
                KeyChars = new char[] { 'K', 'E', 'Y', '_', 'H', 'E', 'R', 'E' };
                Cache = new string[12];
            }

            /// <summary>
            /// Maps an id to a record start, returns the cached string for the record's slot, or
            /// else decodes and caches it. The first argument is not read.
            /// </summary>
            internal static string DecodeString(string unused, int id, int salt)
            {
                // Worked example: DecodeString(null, 1298724079, 4) gives 1298724079 ^ 1298724079
                // = 0, then 0 ^ 4 = 4, so the record starts at index 4.
                int offset = id ^ 1298724079 ^ salt;
                // The slot is stored XORed with the mask, so it is recovered by XORing the two
                // chars.
                int slot = Data[offset + 2] ^ Data[offset];
                string cached = Cache[slot];
                if (cached != null)
                {
                    return cached;
                }

                StringBuilder builder = new StringBuilder();
                char mask = Data[offset];
                int header = Data[offset + 1] ^ mask;
                int position = offset + 3;
                // Bits 0 to 4 are kept and bits 6 and up are shifted down by one, with bit 5 taken
                // out as a flag. Example: header 0x45 (69) gives 5 | (64 >> 1) = 37.
                int length = header & 31 | (header & 65472) >> 1;
                if ((header & 32) != 0)
                {
                    // When bit 5 is set, the length is extended by 15 bits with the next char and
                    // the payload begins one char later.
                    length = length << 15 | Data[position++] ^ mask;
                }
                int keyLength = KeyChars.Length;
                for (int r = 1; r <= length; r++)
                {
                    // Reads the payload from its last char back to its first. With r = 1 it reads
                    // Data[position + length - 1]. Each char is XORed with the mask and with a key
                    // char chosen by (r + position + 17) % 8.
                    builder.Append((char)(mask ^ Data[position + length - r] ^ KeyChars[(r + position + 17) % keyLength]));
                }

                string result = builder.ToString();
                // Cached by slot, so two ids that share a slot return whichever string was decoded
                // first.
                Cache[slot] = result;
                return result;
            }

            [SecuritySafeCritical]
            static internal bool AreEqualStrings<T0, T1>(T1 first, T0 second, char salt, int check)
                where T0 : class
                where T1 : class
            {
                // Compares as strings with ==, so two nulls are equal and null never equals a
                // non-null string.
                return (string)(object)first == (string)(object)second;
            }

            [SecuritySafeCritical]
            static internal Control.ControlCollection GetControlsCollection<T0>(T0 control, short check, char salt) where T0 : Control
            {
                // Returns the live collection, so changes made through it show on the control.
                return control.Controls;
            }

            internal sealed partial class ResourceStrings
            {
                private static readonly char[] KeyChars;
                private static readonly char[] Data;
                private static readonly string[] Cache;

                static ResourceStrings()
                {
                    Data = new char[] { '矕', '矉', '矕', '籇', '检', '全', '烷', '眾', '涍', '圙', '稡', '簀', '梙', '儢', '烵', '眨', '涇', '圔', '稻', '簄', '梞', '入', '烹', '眴', '涂', '圯', '穥', '籖', '梓', '入', '烩', '㰊', '㰘', '㰋', '㬳', '㳡', '♓', '᳂', 'ㇽ', '㟴', '⍎', '᪲', '㬨', '㳶', '♔', '\u1CFC', '\u31ED', '㟗', '⍗', 'ᪿ', '㬮', '㳒', '≒', '⍓', '≐', '⿾', '⦅', '㴔', 'Ӣ', '╫', '⊽', '㠁', 'ʄ', '⿰', '⦐', '㴟', 'ӣ', '╭', '⊳', '㠋', '˗', '⾤', '⧅', '㴔', 'Ӥ', '╽', '⋼', '㠆', 'ʄ', '⿰', '⧎', '㴔', 'Ӿ', '╫', '⋼', '㠚', 'ː', '⾤', '⦃', '㴒', 'ӿ', '┹', '⊹', '㠇', 'ʞ', '⾸', '⦁', '㴛', 'Ӧ', '┹', '⊥', '㠛', 'ʒ', '⾦', '⦇', '㵚', 'ӥ', '╶', '⋼', '㠝', 'ʙ', '⾵', '⦐', '㴟', 'ӭ', '╿', '⊵', '㠍', '˗', '⾣', '⦋', '㵚', 'ӯ', '╫', '⊳', '㠞', 'ʄ', '⾣', '⦃', '㴊', 'ҫ', '╼', '⊴', '㠽', '˗', '⿱', '⦆', '㴈', 'Ӥ', '╮', '⊯', '㠚', 'ʖ', '⾠', '⧂', '㴟', 'ӣ', '╭', '⋼', '㠍', 'ʒ', '⾵', '⦌', '㵚', 'Ӿ', '╶', '⊥', '㡉', '˛', '⾷', '⦃', '㴖', 'ӭ', '┹', '⊯', '㠀', 'ʟ', '⾤', '⧂', '㴎', 'Ӯ', '╾', '⋼', '㠆', 'ʣ', '⿰', '⧃', '㴟', 'Ӧ', '╶', '⊿', '㠅', 'ʒ', '⾇', '塔', '塘', '塗', '受', '䜌', '绠', '弱', '墿', '䈖', '碔', '喺', '厑', '䜓', '绾', '彃', 'ᗖ', 'ᖔ', 'ᗒ', 'ኼ', 'ᔶ', '྄', '㔒', 'ᠳ', 'ḇ', '\u0ADE', '㍶', 'ዯ', 'ᔬ', '\u0FCD', '㕟', 'ᠰ', 'ḃ', 'ઌ', '㍪', 'ዩ', 'ᔶ', 'ྈ', '㕓', 'ᠳ', 'Ḉ', 'ગ', '㍧', 'ዩ', 'ᔷ', 'ྃ', '㕓', 'ᡸ', 'Ḕ', 'ઑ', '㍽', 'ዯ', 'ᔝ', '\uD910', '\uD916', '\uD915', '￨', '\uDE1C', '\uD9D0', '썤', '裏', '퓅', 'ᙽ', 'ᙼ', 'ᙻ', '♰', '\uE28E', '\uE28B', '\uE289', '쉀', '\uEF6F', '\uE95B', '﷎', '쐔', '뀏', '뀎', '뀇', '虲', '∣', '∢', '∪', 'ሱ', '塣', '塬', '塩', '壗', '䈼', '碴', '喎', '厤', '䜸', '绉', '彉', '墽', '䉸', '碴', '善', '厧', '䜥', '绿', '䘄', '䘁', '䘏', '䚻', '屒', '曓', '䯩', '䷲', 'Đ', 'Ē', 'Ĝ', 'ᰡ', 'ᨅ' };
                    KeyChars = new char[] { 'K', 'E', 'Y', '_', 'H', 'E', 'R', 'E' };
                    Cache = new string[13];
                }

                /// <summary>
                /// Follows the same steps as DecodeString, but the id is the third argument and the
                /// salt the second, and the XOR constant is different. The assembly argument is not
                /// read.
                /// </summary>
                internal static string DecodeResource(Assembly assembly, int salt, int id)
                {
                    // Worked example: DecodeResource(null, 8, 1785976547) gives 1785976547 ^
                    // 1785976555 = 8, and 8 ^ 8 = 0, so the record starts at index 0.
                    int offset = id ^ 1785976555 ^ salt;
                    int slot = Data[offset + 2] ^ Data[offset];
                    string cached = Cache[slot];
                    if (cached != null)
                    {
                        return cached;
                    }

                    StringBuilder builder = new StringBuilder();
                    char mask = Data[offset];
                    int header = Data[offset + 1] ^ mask;
                    int position = offset + 3;
                    // Same header packing as DecodeString: low five bits, with bits 6 and up
                    // shifted right by one.
                    int length = header & 31 | (header & 65472) >> 1;
                    if ((header & 32) != 0)
                    {
                        length = length << 15 | Data[position++] ^ mask;
                    }
                    int keyLength = KeyChars.Length;
                    for (int r = 1; r <= length; r++)
                    {
                        // Same reversed read and cycled key as DecodeString, applied to this
                        // class's own Data and KeyChars.
                        builder.Append((char)(mask ^ Data[position + length - r] ^ KeyChars[(r + position + 17) % keyLength]));
                    }

                    string result = builder.ToString();
                    Cache[slot] = result;
                    return result;
                }

                [SecuritySafeCritical]
                static internal void SuspendControlLayout<T0>(T0 control, short check, short salt) where T0 : Control
                {
                    // Paired with ResumeLayout and PerformLayout at the end of
                    // InitializeComponent.
                    control.SuspendLayout();
                }

                [SecuritySafeCritical]
                static internal object CreateInstanceOf<T0>(T0 type, short check, int salt) where T0 : Type
                {
                    // Uses the type's public parameterless constructor. For a COM type this
                    // activates the registered class.
                    return Activator.CreateInstance(type);
                }

                [SecuritySafeCritical]
                static internal void SetTabStop<T0>(T0 picture, bool value, int check, int salt) where T0 : PictureBox
                {
                    picture.TabStop = value;
                }

                [SecuritySafeCritical]
                static internal SettingsBase SynchronizeSettings<T0>(T0 settings, int check, int salt) where T0 : SettingsBase
                {
                    // Wraps the settings object so access through the wrapper is synchronized.
                    return SettingsBase.Synchronized(settings);
                }

                [SecuritySafeCritical]
                static internal void SetTabIndex<T0>(T0 control, int index, short check, short salt) where T0 : Control
                {
                    control.TabIndex = index;
                }

                [SecuritySafeCritical]
                static internal void SetControlText<T0, T1>(T0 control, T1 text, short check, char salt)
                    where T0 : Control
                    where T1 : class
                {
                    control.Text = (string)(object)text;
                }

                [SecuritySafeCritical]
                static internal void SetUseVisualStyleBackColor<T0>(T0 button, bool value, int check, char salt) where T0 : ButtonBase
                {
                    button.UseVisualStyleBackColor = value;
                }

                [SecuritySafeCritical]
                static internal void AddClickHandler<T0, T1>(T0 control, T1 handler, int check, int salt)
                    where T0 : Control
                    where T1 : class
                {
                    // Casts the handler through object to EventHandler. Each call adds one more
                    // subscription, so calling it twice runs the handler twice per click.
                    control.Click += (EventHandler)(object)handler;
                }

                [SecuritySafeCritical]
                static internal void SetPasswordChar<T0>(T0 textBox, char value, char salt, int check) where T0 : TextBox
                {
                    // Makes the text box show this char in place of every typed character, without
                    // changing its Text value.
                    textBox.PasswordChar = value;
                }
            }
        }

        /// <summary>
        /// Holder for a container and a picture box.
        /// </summary>
        internal sealed class PictureHolder
        {
            internal IContainer Components;
            internal PictureBox Picture;

            internal PictureHolder()
            {
            }
        }
    }
}
