/*
 * Adds a console object to the engine's statics and fills it with script actions wrapping
 * System.Console: printing, clearing, reading input, reading a key and setting or resetting
 * colours. Each action gets a launcher, takes its arguments through launcher.Target(1) and hands
 * results back through launcher.Drop. The print actions are also registered as bare statics. A
 * colors map lets scripts name ConsoleColor values.
 */
namespace Radiant.Addons.Packages;

public class ConsolePackage
{
    public static void Install(Engine engine)
    {
        var console = new Type()
        {
            key = "Console",
            engine = engine,
        };
        // Registered under Statics rather than Types, so scripts reach it as a single shared
        // object, not something they construct.
        engine.Statics.Add("console", console);

        var print = new SystemAction(launcher =>
        {
            // The loop prints every remaining argument and ends only once Target(1) has drained
            // launcher.Objects, so print with three arguments writes three lines.
            while (launcher.Objects.Count > 0)
            {
                // The object cast picks the WriteLine(object) overload whatever the argument's
                // runtime type.
                Console.WriteLine((object)launcher.Target(1));
            }
        });
        console.Add("print", print);
        // The same action instance is exposed both as console.print and as a bare print static.
        engine.Statics.Add("print", print);

        var printin = new SystemAction(launcher =>
        {
            while (launcher.Objects.Count > 0)
            {
                Console.Write((object)launcher.Target(1));
            }
        });
        console.Add("printin", printin);
        engine.Statics.Add("printin", printin);


        // 清屏
        console.Add("clear", new SystemAction(launcher => { Console.Clear(); }));


        // 输入
        console.Add("input", new SystemAction(launcher => { launcher.Drop(Console.ReadLine()); }));

        // The pressed key is discarded and nothing is dropped, so this only blocks until a key
        // arrives.
        console.Add("key", new SystemAction(launcher => { Console.ReadKey(); }));

        // 设置前景色
        console.Add("print_color", new SystemAction(
            launcher => { Console.ForegroundColor = (ConsoleColor)launcher.Target(1); }));

        // 设置背景色
        console.Add("paper_color",
            new SystemAction(launcher => { Console.BackgroundColor = (ConsoleColor)launcher.Target(1); }));


        // 还原颜色
        console.Add("rest_color", new SystemAction(launcher => { Console.ResetColor(); }));

        // Scripts pass these entries to print_color and paper_color, which cast their argument
        // straight to ConsoleColor.
        console.Add("colors", new Dictionary<string, object>()
        {
            { "black", ConsoleColor.Black },
            { "dark_blue", ConsoleColor.DarkBlue },
            { "dark_green", ConsoleColor.DarkGreen },
            { "dark_cyan", ConsoleColor.DarkCyan },
            { "dark_red", ConsoleColor.DarkRed },
            { "dark_magenta", ConsoleColor.DarkMagenta },
            { "dark_yellow", ConsoleColor.DarkYellow },
            { "gray", ConsoleColor.Gray },
            { "dark_gray", ConsoleColor.DarkGray },
            { "blue", ConsoleColor.Blue },
            { "green", ConsoleColor.Green },
            { "cyan", ConsoleColor.Cyan },
            { "red", ConsoleColor.Red },
            { "magenta", ConsoleColor.Magenta },
            { "yellow", ConsoleColor.Yellow },
            { "white", ConsoleColor.White }
        });
    }
}
