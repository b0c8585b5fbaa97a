/*
 * Formats and writes Unity console messages through three public entry points, Log, Warning and
 * Error, which differ only in the UnityEngine.Debug call they end with. Each entry point first
 * asks CanShowLog whether its LogPriority lets the message through. It then passes the sender, the
 * text and a LogColor to the colour-aware MessageCollector overload. That overload resolves
 * LogColor.None through CheckForNoneColor, turns the colour into a hex string with GetColor, reads
 * the calling method's name from a fresh stack trace and wraps the result in a rich-text color
 * tag. The class keeps no state, so calls are independent, and the two enums at the end define the
 * options the public methods accept.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using UnityEngine;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;

#pragma warning disable 1591

namespace CustomLogger
{
    /// <summary>
    /// Log Utility for this Framwork
    /// </summary>
    public class DebugLogger
    {
        /// <summary>
        /// Check if app is gone to debug build
        /// </summary>
        static bool IsDebugBuildNow()
        {
            // Unity reports true here in the editor and in development builds and false in release
            // players; this value alone decides whether EditorOnly messages appear.
            return Debug.isDebugBuild;
        }

        static bool IsEditorNow()
        {
            // Only the three desktop editor values count, so a standalone player running on
            // Windows, macOS or Linux reports a player platform and is not treated as the editor.
            RuntimePlatform platform = Application.platform;
            return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor
                || platform == RuntimePlatform.LinuxEditor;
        }

        /// <summary>
        /// Check if Logger can log
        /// </summary>
        static bool CanShowLog(LogPriority prior)
        {
            // EditorOnly passes whenever this is true, which includes development players as well
            // as the editor, so a development build shows the same messages as the editor does.
            bool isDebugBuild = IsDebugBuildNow();

            switch (prior)
            {
                case LogPriority.All:
                    // All skips the build check entirely, so these messages are also written in
                    // release players.
                    return true;

                case LogPriority.EditorOnly:
                    return isDebugBuild;

                default:
                    // Reached only when an integer outside the two defined values is cast to
                    // LogPriority; the exception propagates out of Log, Warning or Error to their
                    // caller.
                    throw new ArgumentOutOfRangeException("prior", prior, null);
            }
        }

        #region Message Collector

        /// <summary>
        /// Make Output , in exactly format
        /// </summary>
        static string MessageCollector(Object obj, string text)
        {
            // Frame 0 is this method and frame 1 is the method that called it, so frame 2 is
            // whoever called that method; the name is only the user's method when exactly one
            // method sits in between.
            int messageCallDepth = 2;

            string st = "[";
            // obj is dereferenced without a null check, so passing null throws here before any
            // text is built.
            st += obj.name;
            st += " " ;


            StackTrace stackTrace = new StackTrace();
            // Name is the bare method name, without its declaring type or parameters; the sender's
            // name in front of it is the only other context the message carries.
            string methodName = stackTrace.GetFrame(messageCallDepth).GetMethod().Name;
            st += methodName;
            st += "]:";
            // Traced example: an object named Player, a calling method Start and text hi give
            // [Player Start]:hi, with no colour tag in this overload.
            st += text;

            return st;

        }

        /// <summary>
        /// Message + Color if target assign we add it 
        /// </summary>
        static string MessageCollector(object obj, object text, LogColor color)
        {
            // Must run before GetColor below, because GetColor has no case for None and would
            // throw ArgumentOutOfRangeException for it.
            color = CheckForNoneColor(color);

            // With Log, Warning or Error calling straight into this method, frame 2 is the user's
            // method that called one of them.
            int messageCallDepth = 2;

            // The hex string from GetColor goes straight into a Unity rich-text tag, so
            // LogColor.Red opens the message with <color=#ff0000ff>[.
            string st = "<color="+GetColor(color)+">[";

            if (obj!=null)
            {
                // Concatenating a Type gives its full name including the namespace. When obj is
                // null this step is skipped and the bracket opens with the space added below, as
                // in [ Update]:text.
                st = st + obj.GetType();
            }

            StackTrace stackTrace = new StackTrace();
            // Captured here rather than passed in, so the cost of a StackTrace is paid on every
            // message that gets past CanShowLog.
            string methodName = stackTrace.GetFrame(messageCallDepth).GetMethod().Name;
            st += " ";
            st += methodName;
            st += "]:";
            // text is an object, so concatenation uses its ToString, and a null text adds nothing,
            // leaving the message ending in ]: before the closing tag.
            st = st + text;

            st += "</color>";


            // Traced example: obj of type Game.Player, caller Update, text 42 and LogColor.Red
            // give <color=#ff0000ff>[Game.Player Update]:42</color>.
            return st;

        }

        #endregion

        /// <summary>
        /// Converter for LogColor
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        static string GetColor(LogColor color)
        {
            // Every named LogColor except None has a case here, matched by member rather than by
            // number; a colour added to the enum without a case here makes logging with it throw.
            switch (color)
            {
                case LogColor.Aqua:
                    return "#00ffffff";
                
                case LogColor.Black:
                    return "#000000ff";
                
                case LogColor.Blue:
                    return "#0000ffff";
                
                case LogColor.Brown:
                    return "#a52a2aff";
                
                case LogColor.Magenta:
                    return "#ff00ffff";
                
                case LogColor.Olive:
                    return "#808000ff";
                
                case LogColor.Orange:
                    return "#ffa500ff";
                
                case LogColor.Red:
                    return "#ff0000ff";
                
                case LogColor.Silver:
                    return "#c0c0c0ff";
                
                case LogColor.White:
                    return "#ffffffff";
                
                case LogColor.Yellow:
                    return "#ffff00ff";
                case LogColor.Snow:
                    return "#FFFAFA";
                case LogColor.GhostWhite:
                    return "#F8F8FFFF";
                case LogColor.WhiteSmoke:
                    return "#F5F5F5FF";
                case LogColor.Gainsboro:
                    return "#DCDCDCFF";
                case LogColor.FloralWhite:
                    return "#FFFAF0FF";
                case LogColor.OldLace:
                    return "#FDF5E6FF";
                case LogColor.Linen:
                    return "#FAF0E6FF";
                case LogColor.AntiqueWhite:
                    return "#FAEBD7FF";
                case LogColor.PapayaWhip:
                    return "#FFEFD5FF";
                case LogColor.BlanchedAlmond:
                    return "#FFEBCDFF";
                case LogColor.Bisque:
                    return "#FFE4C4FF";
                case LogColor.PeachPuff:
                    return "#FFDAB9FF";
                case LogColor.NavajoWhite:
                    return "#FFDEADFF";
                case LogColor.Moccasin:
                    return "#FFE4B5FF";
                case LogColor.Cornsilk:
                    return "#FFF8DCFF";
                case LogColor.Ivory:
                    return "#FFFFF0FF";
                case LogColor.LemonChiffon:
                    return "#FFFACDFF";
                case LogColor.Seashell:
                    return "#FFF5EEFF";
                case LogColor.Honeydew:
                    return "#F0FFF0FF";
                case LogColor.MintCream:
                    return "#F5FFFAFF";
                case LogColor.Azure:
                    return "#F0FFFFFF";
                case LogColor.AliceBlue:
                    return "#F0F8FFFF";
                case LogColor.Lavender:
                    return "#E6E6FAFF";
                case LogColor.LavenderBlush:
                    return "#FFF0F5FF";
                case LogColor.MistyRose:
                    return "#FFE4E1FF";
                case LogColor.DarkSlateGray:
                    return "#2F4F4FFF";
                case LogColor.DimGrey:
                    return "#696969FF";
                case LogColor.SlateGrey:
                    return "#708090FF";
                case LogColor.LightSlateGray:
                    return "#778899FF";
                case LogColor.Grey:
                    return "#BEBEBEFF";
                case LogColor.LightGray:
                    return "#D3D3D3FF";
                case LogColor.MidnightBlue:
                    return "#191970FF";
                case LogColor.NavyBlue:
                    return "#000080FF";
                case LogColor.CornflowerBlue:
                    return "#6495EDFF";
                case LogColor.DarkSlateBlue:
                    return "#483D8BFF";
                case LogColor.SlateBlue:
                    return "#6A5ACDFF";
                case LogColor.MediumSlateBlue:
                    return "#7B68EEFF";
                case LogColor.LightSlateBlue:
                    return "#8470FFFF";
                case LogColor.MediumBlue:
                    return "#0000CDFF";
                case LogColor.RoyalBlue:
                    return "#4169E1FF";
                case LogColor.DodgerBlue:
                    return "#1E90FFFF";
                case LogColor.DeepSkyBlue:
                    return "#00BFFFFF";
                case LogColor.SkyBlue:
                    return "#87CEEBFF";
                case LogColor.LightSkyBlue:
                    return "#87CEFAFF";
                case LogColor.SteelBlue:
                    return "#4682B4FF";
                case LogColor.LightSteelBlue:
                    return "#B0C4DEFF";
                case LogColor.LightBlue:
                    return "#ADD8E6FF";
                case LogColor.PowderBlue:
                    return "#B0E0E6FF";
                case LogColor.PaleTurquoise:
                    return "#AFEEEEFF";
                case LogColor.DarkTurquoise:
                    return "#00CED1FF";
                case LogColor.MediumTurquoise:
                    return "#48D1CCFF";
                case LogColor.Turquoise:
                    return "#40E0D0FF";
                case LogColor.Cyan:
                    return "#00FFFFFF";
                case LogColor.LightCyan:
                    return "#E0FFFFFF";
                case LogColor.CadetBlue:
                    return "#5F9EA0FF";
                case LogColor.MediumAquamarine:
                    return "#66CDAAFF";
                case LogColor.Aquamarine:
                    return "#7FFFD4FF";
                case LogColor.DarkGreen:
                    return "#006400FF";
                case LogColor.DarkOliveGreen:
                    return "#556B2FFF";
                case LogColor.DarkSeaGreen:
                    return "#8FBC8FFF";
                case LogColor.SeaGreen:
                    return "#2E8B57FF";
                case LogColor.MediumSeaGreen:
                    return "#3CB371FF";
                case LogColor.LightSeaGreen:
                    return "#20B2AAFF";
                case LogColor.PaleGreen:
                    return "#98FB98FF";
                case LogColor.SpringGreen:
                    return "#00FF7FFF";
                case LogColor.LawnGreen:
                    return "#7CFC00FF";
                case LogColor.Green:
                    return "#00FF00FF";
                case LogColor.Chartreuse:
                    return "#7FFF00FF";
                case LogColor.MedSpringGreen:
                    return "#00FA9AFF";
                case LogColor.GreenYellow:
                    return "#ADFF2FFF";
                case LogColor.LimeGreen:
                    return "#32CD32FF";
                case LogColor.YellowGreen:
                    return "#9ACD32FF";
                case LogColor.ForestGreen:
                    return "#228B22FF";
                case LogColor.OliveDrab:
                    return "#6B8E23FF";
                case LogColor.DarkKhaki:
                    return "#BDB76BFF";
                case LogColor.PaleGoldenrod:
                    return "#EEE8AAFF";
                case LogColor.LtGoldenrodYello:
                    return "#FAFAD2FF";
                case LogColor.LightYellow:
                    return "#FFFFE0FF";
                case LogColor.Gold:
                    return "#FFD700FF";
                case LogColor.LightGoldenrod:
                    return "#EEDD82FF";
                case LogColor.Goldenrod:
                    return "#DAA520FF";
                case LogColor.DarkGoldenrod:
                    return "#B8860BFF";
                case LogColor.RosyBrown:
                    return "#BC8F8FFF";
                case LogColor.IndianRed:
                    return "#CD5C5CFF";
                case LogColor.SaddleBrown:
                    return "#8B4513FF";
                case LogColor.Sienna:
                    return "#A0522DFF";
                case LogColor.Peru:
                    return "#CD853FFF";
                case LogColor.Burlywood:
                    return "#DEB887FF";
                case LogColor.Beige:
                    return "#F5F5DCFF";
                case LogColor.Wheat:
                    return "#F5DEB3FF";
                case LogColor.SandyBrown:
                    return "#F4A460FF";
                case LogColor.Tan:
                    return "#D2B48CFF";
                case LogColor.Chocolate:
                    return "#D2691EFF";
                case LogColor.Firebrick:
                    return "#B22222FF";
                case LogColor.DarkSalmon:
                    return "#E9967AFF";
                case LogColor.Salmon:
                    return "#FA8072FF";
                case LogColor.LightSalmon:
                    return "#FFA07AFF";
                case LogColor.DarkOrange:
                    return "#FF8C00FF";
                case LogColor.Coral:
                    return "#FF7F50FF";
                case LogColor.LightCoral:
                    return "#F08080FF";
                case LogColor.Tomato:
                    return "#FF6347FF";
                case LogColor.OrangeRed:
                    return "#FF4500FF";
                case LogColor.HotPink:
                    return "#FF69B4FF";
                case LogColor.DeepPink:
                    return "#FF1493FF";
                case LogColor.Pink:
                    return "#FFC0CBFF";
                case LogColor.LightPink:
                    return "#FFB6C1FF";
                case LogColor.PaleVioletRed:
                    return "#DB7093FF";
                case LogColor.Maroon:
                    return "#B03060FF";
                case LogColor.MediumVioletRed:
                    return "#C71585FF";
                case LogColor.VioletRed:
                    return "#D02090FF";
                case LogColor.Violet:
                    return "#EE82EEFF";
                case LogColor.Plum:
                    return "#DDA0DDFF";
                case LogColor.Orchid:
                    return "#DA70D6FF";
                case LogColor.MediumOrchid:
                    return "#BA55D3FF";
                case LogColor.DarkOrchid:
                    return "#9932CCFF";
                case LogColor.DarkViolet:
                    return "#9400D3FF";
                case LogColor.BlueViolet:
                    return "#8A2BE2FF";
                case LogColor.Purple:
                    return "#A020F0FF";
                case LogColor.MediumPurple:
                    return "#9370DBFF";
                case LogColor.Thistle:
                    return "#D8BFD8FF";
                default:
                    // Reached for None and for integers cast to LogColor outside the named
                    // members; the public methods never pass None here because CheckForNoneColor
                    // replaces it first.
                    throw new ArgumentOutOfRangeException("color", color, null);
            }
        }

        /// <summary>
        /// Convert 'LogColor.None' to 'Silver' in the editor, otherwise to 'DarkOrchid'
        /// </summary>
        static LogColor CheckForNoneColor(LogColor color)
        {
            if (color!=LogColor.None)
            {
                return color;
            }
            else
            {
               // None is the default for every public method, so this choice decides the colour of
               // most messages. IsEditorNow() is true for the Windows, macOS and Linux editors, and
               // every other platform gets DarkOrchid.
               return  IsEditorNow()? LogColor.Silver : LogColor.DarkOrchid;
               
            }
           
        }

        #region InterfaceMethods

        /// <summary>
        /// Output if != null we pass target for get better debuging this framwork
        /// </summary>
        public static void Log(object obj, object text, LogColor color = LogColor.None, LogPriority prior = LogPriority.EditorOnly)
        {
            // The priority check comes before MessageCollector, so a filtered-out call never pays
            // for the stack trace capture or the string building. With the default EditorOnly this
            // returns early in release players.
            if(!CanShowLog(prior)) return;

            // Calling MessageCollector directly from here keeps it exactly one frame above the
            // user's code. If this call went through another helper, the frame-2 lookup would
            // report Log instead of the real caller.
            string message = MessageCollector(obj, text,color);
            Debug.Log(message);
        }

        /// <summary>
        /// Output if != null we pass target for get better debuging this framwork
        /// </summary>
        public static void Warning(object obj, object text, LogColor color = LogColor.None, LogPriority prior = LogPriority.EditorOnly)
        {
            // Same filtering and formatting as Log; only the final call differs, so the console
            // shows the entry as a warning.
            if(!CanShowLog(prior)) return;

            string message = MessageCollector(obj, text,color);
            // Only the severity of the console entry changes here; nothing else in the message
            // differs from Log.
            Debug.LogWarning(message);
        }

        /// <summary>
        /// Output if != null we pass target for get better debuging this framwork
        /// </summary>
        public static void Error(object obj, object text, LogColor color = LogColor.None, LogPriority prior = LogPriority.EditorOnly)
        {
            // Same filtering and formatting as Log, with the same default of EditorOnly, so errors
            // logged with default arguments are also dropped in release players.
            if(!CanShowLog(prior)) return;

            string message = MessageCollector(obj, text,color);
            // Debug.LogError only writes an error entry and does not throw, so execution continues
            // after this call.
            Debug.LogError(message);
        }


        #endregion
    }

    #region Models

    /// <summary>
    /// Priority of log , also check Debug.isDebugBuild
    /// </summary>
    public enum LogPriority
    {
        /// <summary>
        /// When Debug:: is Debug build
        /// </summary>
        EditorOnly,
       
        /// <summary>
        /// Visible in All build ;On and off DebugBuild
        /// </summary>
        All
    }

    /// <summary>
    /// Custom color model
    /// </summary>
    public enum LogColor
    {
        /// <summary>
        /// Numbers are explicit and run from 0 to 130 with None after them, so a colour stored as
        /// an integer, for example in a serialized field, keeps meaning the same colour as long as
        /// existing numbers stay unchanged.
        /// </summary>
        Aqua= 0,
        Black= 1,
        Blue= 2,
        Brown= 3,
        Magenta= 4,
        Olive= 5,
        Orange= 6,
        Red= 7,
        /// <summary>
        /// Silver is what None becomes in the editor, so it is the colour most editor messages
        /// appear in unless a caller picks another.
        /// </summary>
        Silver= 8,
        White= 9,
        Yellow= 10,
        Snow= 11,
        GhostWhite= 12,
        WhiteSmoke= 13,
        Gainsboro= 14,
        FloralWhite= 15,
        OldLace= 16,
        Linen= 17,
        AntiqueWhite= 18,
        PapayaWhip= 19,
        BlanchedAlmond= 20,
        Bisque= 21,
        PeachPuff= 22,
        NavajoWhite= 23,
        Moccasin= 24,
        Cornsilk= 25,
        Ivory= 26,
        LemonChiffon= 27,
        Seashell= 28,
        Honeydew= 29,
        MintCream= 30,
        Azure= 31,
        AliceBlue= 32,
        Lavender= 33,
        LavenderBlush= 34,
        MistyRose= 35,
        DarkSlateGray= 36,
        DimGrey= 37,
        SlateGrey= 38,
        LightSlateGray= 39,
        Grey= 40,
        LightGray= 41,
        MidnightBlue= 42,
        NavyBlue= 43,
        CornflowerBlue= 44,
        DarkSlateBlue= 45,
        SlateBlue= 46,
        MediumSlateBlue= 47,
        LightSlateBlue= 48,
        MediumBlue= 49,
        RoyalBlue= 50,
        DodgerBlue= 51,
        DeepSkyBlue= 52,
        SkyBlue= 53,
        LightSkyBlue= 54,
        SteelBlue= 55,
        LightSteelBlue= 56,
        LightBlue= 57,
        PowderBlue= 58,
        PaleTurquoise= 59,
        DarkTurquoise= 60,
        MediumTurquoise= 61,
        Turquoise= 62,
        Cyan= 63,
        LightCyan= 64,
        CadetBlue= 65,
        MediumAquamarine= 66,
        Aquamarine= 67,
        DarkGreen= 68,
        DarkOliveGreen= 69,
        DarkSeaGreen= 70,
        SeaGreen= 71,
        MediumSeaGreen= 72,
        LightSeaGreen= 73,
        PaleGreen= 74,
        SpringGreen= 75,
        LawnGreen= 76,
        Green= 77,
        Chartreuse= 78,
        MedSpringGreen= 79,
        GreenYellow= 80,
        LimeGreen= 81,
        YellowGreen= 82,
        ForestGreen= 83,
        OliveDrab= 84,
        DarkKhaki= 85,
        PaleGoldenrod= 86,
        LtGoldenrodYello= 87,
        LightYellow= 88,
        Gold= 89,
        LightGoldenrod= 90,
        Goldenrod= 91,
        DarkGoldenrod= 92,
        RosyBrown= 93,
        IndianRed= 94,
        SaddleBrown= 95,
        Sienna= 96,
        Peru= 97,
        Burlywood= 98,
        Beige= 99,
        Wheat= 100,
        SandyBrown= 101,
        Tan= 102,
        Chocolate= 103,
        Firebrick= 104,
        DarkSalmon= 105,
        Salmon= 106,
        LightSalmon= 107,
        DarkOrange= 108,
        Coral= 109,
        LightCoral= 110,
        Tomato= 111,
        OrangeRed= 112,
        HotPink= 113,
        DeepPink= 114,
        Pink= 115,
        LightPink= 116,
        PaleVioletRed= 117,
        Maroon= 118,
        MediumVioletRed= 119,
        VioletRed= 120,
        Violet= 121,
        Plum= 122,
        Orchid= 123,
        MediumOrchid= 124,
        /// <summary>
        /// DarkOrchid is what None becomes on every platform other than the three desktop editors.
        /// </summary>
        DarkOrchid= 125,
        DarkViolet= 126,
        BlueViolet= 127,
        Purple= 128,
        MediumPurple= 129,
        Thistle= 130,
        /// <summary>
        /// None is the default colour of Log, Warning and Error and has no case in GetColor. A new
        /// colour needs its own number here and a matching case in GetColor, or logging with it
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        None = 131
    }
    #endregion
}
