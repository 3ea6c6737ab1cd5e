/*
 * Exercises Form1 and ShowFlag under xUnit by showing them on the test thread. A WinForms timer
 * polls every 100 ms for modal forms, records their captions and closes them, so that actions
 * which open message boxes can return. Errors raised while Form1 loads are captured through
 * Application.ThreadException. Expected texts come from the same decoding helpers the forms use,
 * so no literal strings are compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalriRia.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Runs action while a timer closes each message box it opens, and returns their captions.
        /// </summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot first, because closing a form removes it from
                    // OpenForms while the loop runs.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                // The action runs on this thread, so the timer can tick only while the action is
                // pumping messages, as inside a modal loop.
                action();
            }
            return captions;
        }

        /// <summary>
        /// Shows Form1 as Program's Application.Run does, and returns the error that ends its Load.
        /// </summary>
        private static Exception ShowForm1(Form1 form, out List<string> captions)
        {
            Exception loadError = null;
            ThreadExceptionEventHandler onError = (sender, e) => loadError = e.Exception;
            // The handler is added only around Show, so that a later test's errors don't land in
            // this test's variable.
            Application.ThreadException += onError;
            captions = CloseMessageBoxes(form.Show);
            Application.ThreadException -= onError;
            return loadError;
        }

        [Fact]
        public void StartGreetsTheUserAndShowsTheMaskedPasswordBoxAndCheckButton()
        {
            using (var form = new Form1())
            {
                Exception loadError = ShowForm1(form, out List<string> captions);

                // Load opens exactly one box, and its caption must match this decoded text.
                Assert.Equal(new[] { Form1.StringResolver.DecodeString(null, 1298724082, 8) }, captions);
                // The player's class id is one of the hidden strings, and its text is no GUID.
                Assert.IsType<FormatException>(loadError);
                // The form stays visible although its Load ended with an error.
                Assert.True(form.Visible);
                Assert.Equal('*', form.Controls.OfType<TextBox>().Single().PasswordChar);
                Assert.Equal(Form1.StringResolver.ResourceStrings.DecodeResource(null, 0, 1785976338), form.Controls.OfType<Button>().Single().Text);
            }
        }

        [Fact]
        public void CheckWithAnEmptyBoxShowsTheErrorBoxAndNoFlagWindow()
        {
            using (var form = new Form1())
            {
                ShowForm1(form, out List<string> _);

                // The check runs with the password box still empty.
                List<string> captions = CloseMessageBoxes(form.Controls.OfType<Button>().Single().PerformClick);

                Assert.Equal(new[] { Form1.StringResolver.DecodeString(null, 1298724007, 1) }, captions);
                // No ShowFlag window may be open after the failed check.
                Assert.Empty(Application.OpenForms.OfType<ShowFlag>());
            }
        }

        [Fact]
        public void FlagWindowOpenedDirectlyShowsItsPictureBox()
        {
            using (var flag = new ShowFlag())
            {
                flag.Show();

                // Showing the window directly is enough to make its only picture box visible.
                Assert.True(flag.Controls.OfType<PictureBox>().Single().Visible);
            }
        }
    }
}
