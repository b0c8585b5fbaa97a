using System;
using System.IO;
using CustomLogger;
using UnityEngine;
using Xunit;

namespace CustomLogger.Tests
{
    /// <summary>
    /// Calls DebugLogger as a game script does, with the Unity stand-in as the host. The tests set
    /// the stand-in's static state and redirect Console, so they stay in this one class, which
    /// xunit runs one test at a time.
    /// </summary>
    public class DebugLoggerTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the writers that were
        /// in place before the redirect.
        /// </summary>
        readonly TextWriter oldOut = Console.Out;
        readonly TextWriter oldError = Console.Error;
        readonly StringWriter output = new StringWriter();
        readonly StringWriter error = new StringWriter();

        public DebugLoggerTests()
        {
            Console.SetOut(output);
            Console.SetError(error);
        }

        public void Dispose()
        {
            Console.SetOut(oldOut);
            Console.SetError(oldError);
        }

        static void Host(bool isDebugBuild, RuntimePlatform platform)
        {
            UnityEngine.Debug.isDebugBuild = isDebugBuild;
            Application.platform = platform;
        }

        [Fact]
        public void Log_WritesTypeMethodAndTextInEditorColour()
        {
            Host(true, RuntimePlatform.WindowsEditor);

            DebugLogger.Log(this, "hi");
            // The expected line is a colour tag around the full type name, a space and the calling
            // method's name in brackets, then a colon and the text.
            string line = "<color=#c0c0c0ff>[CustomLogger.Tests.DebugLoggerTests Log_WritesTypeMethodAndTextInEditorColour]:hi</color>"
                + Environment.NewLine;
            Assert.Equal(line, output.ToString());

            // The macOS and Linux editors get the editor colour too.
            Host(true, RuntimePlatform.OSXEditor);
            DebugLogger.Log(this, "hi");
            Host(true, RuntimePlatform.LinuxEditor);
            DebugLogger.Log(this, "hi");
            // Three identical lines show that all three editor platforms get the same colour.
            Assert.Equal(line + line + line, output.ToString());
            Assert.Equal("", error.ToString());
        }

        [Fact]
        public void WarningAndError_ReachTheirOwnDebugCallInTheColourAsked()
        {
            Host(true, RuntimePlatform.WindowsEditor);

            DebugLogger.Warning(this, "low", LogColor.Red);
            DebugLogger.Error(this, "lost", LogColor.Blue);

            string place = "[CustomLogger.Tests.DebugLoggerTests WarningAndError_ReachTheirOwnDebugCallInTheColourAsked]:";
            Assert.Equal("Warning: <color=#ff0000ff>" + place + "low</color>" + Environment.NewLine
                + "Error: <color=#0000ffff>" + place + "lost</color>" + Environment.NewLine, error.ToString());
            Assert.Equal("", output.ToString());
        }

        [Fact]
        public void ReleaseBuild_ShowsOnlyPriorityAll()
        {
            Host(false, RuntimePlatform.WindowsEditor);

            DebugLogger.Log(this, "hidden");
            DebugLogger.Warning(this, "hidden");
            DebugLogger.Error(this, "hidden");
            // Joining both writers checks both streams at once for the default priority in a
            // release build.
            Assert.Equal("", output.ToString() + error.ToString());

            DebugLogger.Log(this, "shown", LogColor.None, LogPriority.All);
            Assert.EndsWith("]:shown</color>" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void NoneOffTheEditor_IsDarkOrchid_AndEveryNamedColourHasACase()
        {
            Host(true, RuntimePlatform.Player);

            DebugLogger.Log(this, "x");
            Assert.StartsWith("<color=#9932CCFF>[", output.ToString());

            // This loop asserts nothing; it passes as long as no named colour throws.
            foreach (LogColor color in Enum.GetValues(typeof(LogColor)))
            {
                DebugLogger.Log(this, color, color);
            }
        }

        [Fact]
        public void PriorityOrColourWithNoMember_Throws()
        {
            Host(true, RuntimePlatform.WindowsEditor);

            // Neither cast value names a member; the check below shows nothing is written before
            // the throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => DebugLogger.Log(this, "x", LogColor.Red, (LogPriority)2));
            Assert.Throws<ArgumentOutOfRangeException>(() => DebugLogger.Log(this, "x", (LogColor)132));
            Assert.Equal("", output.ToString());
        }

        [Fact]
        public void NullObjectAndText_LeaveTypeAndBodyEmpty()
        {
            Host(true, RuntimePlatform.WindowsEditor);

            DebugLogger.Log(null, null);

            // A null object leaves the type empty before the space, but the method name is still
            // found.
            Assert.Equal("<color=#c0c0c0ff>[ NullObjectAndText_LeaveTypeAndBodyEmpty]:</color>" + Environment.NewLine,
                output.ToString());
        }
    }
}
