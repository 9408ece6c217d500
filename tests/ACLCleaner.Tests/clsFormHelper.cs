/*
 * Test support that shows the main form, runs its message loop by hand, and reads, writes or calls
 * its non-public instance members through reflection. A test opens the form, may start a timer
 * that dismisses dialogs, invokes private handlers, then pumps events until a condition holds or
 * 30 seconds pass. Parallel test runs are disabled because tests share Application.OpenForms and
 * the message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ACLCleaner.Tests
{
    /// <summary>
    /// Opens the main form as Program does and reaches its private parts.
    /// </summary>
    internal static class clsFormHelper
    {
        public static readonly string strLicensePath = Path.Combine(Application.StartupPath, "license.xml");

        public static global::ACLCleaner.ACLCleaner OpenForm()
        {
            var objForm = new global::ACLCleaner.ACLCleaner();
            objForm.Show();
            // Lets the messages queued by Show run before a test touches the form's controls.
            Application.DoEvents();
            return objForm;
        }

        public static T Field<T>(object objTarget, string strName)
        {
            // Only non-public instance fields found on the runtime type match; an unknown name
            // makes GetField return null, which throws here.
            return (T)objTarget.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objTarget);
        }

        public static void SetField(object objTarget, string strName, object objValue)
        {
            objTarget.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objTarget, objValue);
        }

        public static object Call(object objTarget, string strName, params object[] objArgs)
        {
            // An overloaded name throws AmbiguousMatchException; objArgs must match the parameters
            // in order and count.
            return objTarget.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objTarget, objArgs);
        }

        /// <summary>
        /// Closes each message box as it opens; dispose the timer to stop.
        /// </summary>
        public static System.Windows.Forms.Timer CloseMessageBoxes()
        {
            var objTimer = new System.Windows.Forms.Timer { Interval = 100 };
            objTimer.Tick += delegate
            {
                foreach (Form objOpen in Application.OpenForms)
                    if (!(objOpen is global::ACLCleaner.ACLCleaner))
                    {
                        objOpen.Close();
                        // Only one dialog closes per 100 ms tick, and breaking stops enumeration
                        // of OpenForms right after it changes.
                        break;
                    }
            };
            objTimer.Start();
            return objTimer;
        }

        public static void PumpUntil(Func<bool> fnDone)
        {
            var objWatch = Stopwatch.StartNew();
            while (!fnDone())
            {
                // The limit is checked before each pump, so a condition that never holds fails the
                // test after about 30 seconds.
                Assert.True(objWatch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern long getxattr(string strPath, string strName, byte[] objValue, UIntPtr intSize);

        /// <summary>
        /// The owner SID that the advapi32 stand-in recorded for a path, or null.
        /// </summary>
        public static string RecordedOwner(string strPath)
        {
            var objValue = new byte[256];
            var intLength = getxattr(strPath, "user.owner_sid", objValue, (UIntPtr)objValue.Length);
            // getxattr returns -1 when the attribute is missing or exceeds 256 bytes, which gives
            // null.
            return intLength < 0 ? null : Encoding.UTF8.GetString(objValue, 0, (int)intLength);
        }
    }
}
