/*
 * Drives the Radiant toolchain. Main builds one Engine and its Launcher, installs the runtime
 * packages into them, and then either runs a built-in test or passes the command-line arguments to
 * Commander. Commander turns .tw source into compiled text through Compiler.SmartCompile and
 * writes the result under a Build folder. It runs compiled text by loading it into the shared
 * launcher and activating the engine. Compiler keeps its state in static members: registered Modes
 * and Varout handlers read a statement and leave their output in Cut or Value, and the compile
 * loops collect that output and reset it after each hit. CompilerLeave keeps a tree of known
 * names, and NowLeave marks the node that new entries go under.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using static Radiant.CompilerLeave;
using static Radiant.Compiler;
using static Radiant.SubVariables;
using Radiant.Addons.Packages;
using Radiant.Core.Classes;
using Radiant.Core;
using Radiant.Langs;
using Radiant;
using System.Security.Cryptography;

/// <summary>
/// Entry class whose static engine and launcher are shared with Commander and Compiler, so one
/// runtime serves every command in the process.
/// </summary>
public class Program
{
    /// <summary>
    /// Shared runtime read by Commander.Run through Program, so Main must set it before any command
    /// runs.
    /// </summary>
    public static Engine engine;
    /// <summary>
    /// Launcher bound to engine. Compiled text is loaded into it with Multi before engine.Active
    /// runs it, and SmartCompile always hands this instance to Compile.
    /// </summary>
    public static Engine.Launcher launcher;
    public static void Main(string[] args)
    {
        engine = new Engine();
        launcher = new Engine.Launcher(engine);
        // Packages are installed before any command is dispatched, so compiled or JIT-run code can
        // use them; Times is the one given the launcher rather than the engine.
        CoreObjects.Install(engine);
        ConsolePackage.Install(engine);
        ListPackage.Install(engine);
        DictionaryPackage.Install(engine);
        SubVariables.Install(engine);
        Times.Install(launcher);
        Calculator.Install(engine);
        takwin.Install();
        // Gives the engine an empty TargetController collection before anything runs.
        engine.TargetController = [];

        // The interactive test runs only when the working directory equals one fixed build output
        // folder; every other location goes through the command-line interface.
        if (Directory.GetCurrentDirectory() == "D:\\opdev\\DalleNia\\DalleNia\\bin\\Release\\net9.0")
        {
            Test();
        }
        else
        {
            Command(args);

        }
    }
    /// <summary>
    /// Reads at most two arguments: the first picks the command and the second, if present, is its
    /// value, and any further ones are ignored. For example, `rad build app` gives command "build"
    /// and value "app". With no arguments it prints a version banner and a hint instead.
    /// </summary>
    public static void Command(string[] strings)
    {

        if (strings.Length == 0)
        {
            Console.WriteLine("Radiant 0.1.8 Super Alpha");
            Console.WriteLine("\"rad help\" to display help information");
            return;
        }

        string command = strings[0];
        // Defaults to empty so a command given alone receives "" rather than null; for example,
        // build and run then fall back to prog.rad.
        string value = string.Empty;
        if(strings.Length > 1)
        {
            value = strings[1];
        }
        Commander.ExecuteCommand(command, value);
    }
    /// <summary>
    /// Compiles a fixed sample program and lets the user choose at the console. JIT mode compiles
    /// while feeding the launcher, prints the timing and returns. Otherwise the code is compiled to
    /// text, the user is offered a run, and the source lines and compiled lines are listed side by
    /// side, followed by the name tree and recorded errors.
    /// </summary>
    public static void Test()
    {
        string code = @"
type program{
    object l = new list()
    object main=(){
        l.add>(1)
        l.add>(6)
        l.add>(3)
        foreach(l<:i){
            print(i)
        }
        print(this)
    }
}
    ";

        Stopwatch s = new Stopwatch();
        Console.Write("Do you want use JIT? (t, f[or other]): ");
        var key = Console.ReadKey();
        // Only a lowercase 't' selects JIT; any other key, including 'T', compiles without it.
        bool jit = key.KeyChar == 't';
        string test;
        if (jit)
        {
            Console.WriteLine();
            s.Start();
            // With JIT, Compile hands each piece to the launcher and activates the engine itself,
            // so there is nothing left to run here and the method returns before the listings.
            test = SmartCompile(code, true, engine);
            s.Stop();
            Console.WriteLine($"\nthe compiler take {s.ElapsedMilliseconds}ms");
            return;
        }
        else
        {
            Console.WriteLine();
            s.Start();
            test = SmartCompile(code);
            s.Stop();
            Stopwatch l = new Stopwatch();
            Console.WriteLine(test);

            // Wipes the compiled text printed just above; it is listed again with numbering at the
            // end of the method.
            Console.Clear();
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine(@"

    ████████╗░█████╗░██╗░░██╗░██╗░░░░░░░██╗██╗███╗░░██╗                                      
    ╚══██╔══╝██╔══██╗██║░██╔╝░██║░░██╗░░██║██║████╗░██║  This program is test of:            
    ░░░██║░░░███████║█████═╝░░╚██╗████╗██╔╝██║██╔██╗██║  VRCO: Project                       
    ░░░██║░░░██╔══██║██╔═██╗░░░████╔═████║░██║██║╚████║  ""Virtual reality command operator""  
    ░░░██║░░░██║░░██║██║░╚██╗░░╚██╔╝░╚██╔╝░██║██║░╚███║  VRCO 1.37.1 from Fenvelor             
    ░░░╚═╝░░░╚═╝░░╚═╝╚═╝░░╚═╝░░░╚═╝░░░╚═╝░░╚═╝╚═╝░░╚══╝                                      

    ");
            Console.BackgroundColor = ConsoleColor.Black;
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.Write("Do you want to run? (t, f[or other]): ");
            key = Console.ReadKey();
            if (key.KeyChar == 't')
            {
                Console.WriteLine();
                if (CompilerError.HasErrors())
                {
                    Console.WriteLine("There is errors in the code, please fix it first");
                }
                l.Start();
                // Loads the compiled text into the launcher and then lets the engine execute it.
                // Stopwatch l times only this run, while s holds the compile time.
                launcher.Multi(test);
                engine.Active(launcher);
                l.Stop();
                Console.BackgroundColor = ConsoleColor.DarkGray;
                Console.ForegroundColor = ConsoleColor.White;
                Console.WriteLine($"\n\nthe program take {l.ElapsedMilliseconds}ms");
                Console.WriteLine($"\nthe compiler take {s.ElapsedMilliseconds}ms");
            }
        }

        Console.BackgroundColor = ConsoleColor.Black;
        Console.ForegroundColor = ConsoleColor.White;

        // Numbers source lines from zero. The verbatim source begins right after @", so index 0 is
        // the empty first line.
        string[] compile = code.Split("\n");
        Console.WriteLine("\nThe uncompiled commands(takwin*vc file) is:");
        for (int c = 0; c < compile.Length; c++)
        {
            Console.ForegroundColor = ConsoleColor.DarkGray;
            Console.Write($"     {c}  ");
            Console.ForegroundColor = ConsoleColor.Gray;
            Console.WriteLine(compile[c]);
        }

        Console.ForegroundColor = ConsoleColor.White;
        Console.WriteLine("\nAnd the compiled commands(Radiant:c file) is:");
        compile = test.Split("\n");
        for (int c = 0; c < compile.Length; c++)
        {
            Console.ForegroundColor = ConsoleColor.DarkGray;
            Console.Write($"     {c}  ");
            Console.ForegroundColor = ConsoleColor.Gray;
            // Expands the escapes that VRAction writes for display. Each literal \an (an escaped
            // newline inside a nested block) becomes \n plus four spaces, and then every literal
            // \n becomes a real line break indented under line number c. Text nested one level
            // deeper is therefore indented four more columns.
            Console.WriteLine(compile[c].Replace("\\an", "\\n    ").Replace("\\n", $"\n   {c}        "));
        }
        // Shows the name tree after compilation, so entries added through OpenLeave appear next to
        // the built-in ones.
        PrintTree(Tree);
        CompilerError.PrintErrors();
    }
}

namespace Radiant
{
    /// <summary>
    /// Maps each CLI verb to a method. Most commands report failures on the console inside try
    /// blocks; Code has none, so its file errors reach the caller.
    /// </summary>
    public static class Commander
    {
        public static void ExecuteCommand(string command, string value)
        {
            // Matching ignores case. A null command falls to the default branch, which reports the
            // unknown command and prints help.
            switch (command?.ToLower())
            {
                case "code":
                    Code(value);
                    break;
                case "build":
                    Build(value);
                    break;
                case "run":
                    Run(value);
                    break;
                case "play":
                    Play(value);
                    break;
                case "new":
                    New(value);
                    break;
                case "help":
                    ShowHelp();
                    break;
                default:
                    Console.WriteLine("Unknown command: " + command);
                    ShowHelp();
                    break;
            }
        }
        /// <summary>
        /// Creates a starter .tw file in the working directory, adding the extension only when it
        /// is missing, and leaves an existing file untouched. The template's type name is the file
        /// name without .tw, so `code demo` and `code demo.tw` both write demo.tw declaring type
        /// demo.
        /// </summary>
        public static void Code(string fileName)
        {
            string filePath = Path.Combine(Directory.GetCurrentDirectory(), fileName + (fileName.EndsWith(".tw") ? "" : ".tw"));
            if (File.Exists(filePath))
            {
                Console.WriteLine($"File '{Path.GetFileName(filePath)}' already exists.");
                return;
            }
            // Create returns an open stream, which is closed at once so WriteAllText can open the
            // same file.
            File.Create(filePath).Close();
            string shortName = fileName;
            if (shortName.EndsWith(".tw"))
            {
                shortName = shortName.Remove(shortName.Length - 3, 3);
            }
            File.WriteAllText(filePath, "type " + shortName + "{\r\n    public main=(){\r\n        \r\n    }\r\n}\r\n");
        }
        /// <summary>
        /// Compiles every .tw file under the working directory and joins the results with newlines
        /// into one .rad file in Build, named prog.rad unless a name is given. Each file first goes
        /// through the addons and a Modes pass that can stop the whole build on errors; the stored
        /// output comes from SmartCompile over the file text. An exception in one file is reported
        /// and marks the build failed, but the remaining files are still tried.
        /// </summary>
        public static void Build(string outputName)
        {
            // Strips only space characters from both ends, so ' a b ' becomes 'a b', while tabs
            // and a trailing \r stay.
            string trim(string wardFromString)
            {
                while (wardFromString.StartsWith(' '))
                {
                    wardFromString = wardFromString.Remove(0, 1);
                }
                while (wardFromString.EndsWith(" "))
                {
                    wardFromString = wardFromString.Remove(wardFromString.Length - 1, 1);
                }
                return wardFromString;
            }
                try
            {
                string directory = Directory.GetCurrentDirectory();
                string buildDir = Path.Combine(directory, "Build");
                if (!Directory.Exists(buildDir))
                {
                    Directory.CreateDirectory(buildDir);
                }

                // AllDirectories includes .tw files in every subfolder, the Build folder among
                // them. Files are compiled in the order GetFiles returns them.
                string[] twFiles = Directory.GetFiles(directory, "*.tw", SearchOption.AllDirectories);
                if (twFiles.Length == 0)
                {
                    Console.WriteLine("No .tw files found to build.");
                    return;
                }

                Console.WriteLine("Compiling .tw files...");
                List<string> compiledCode = new List<string>();

                bool hasErrors = false;
                foreach (string twFile in twFiles)
                {
                    try
                    {
                        string code = File.ReadAllText(twFile);

                        // Addons run in registration order, each receiving the previous one's
                        // output.
                        foreach(CompilerAddon addon in CompilerAddons)
                        {
                            code = addon.Rest(code);
                        }
                        List<string> list = code.Split('\n').ToList();
                        string str = trim(list[0]);
                        list.RemoveAt(0);
                        foreach (string line in list)
                        {
                            str += trim(line);
                        }
                        str = str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
                        // Splits at semicolons outside braces, so a whole type body stays one
                        // statement.
                        List<string> subcode = SplitStringOutsideBraces(code);
                        code = String.Empty;
                        foreach (string line in subcode)
                        {
                            // Each statement is offered to the Modes handlers in order. The first
                            // handler to set Cut claims it: its output is appended and Cut is
                            // reset so the next statement starts empty. A statement that no
                            // handler claims adds nothing.
                            foreach (Action<string> add in Modes)
                            {
                                add(line);
                                if (!string.IsNullOrEmpty(Cut))
                                {
                                    code = code + "\n" + Cut;
                                    Cut = "";
                                    break;
                                }

                            }
                            // Errors are checked after every statement. The first error ends the
                            // build before any .rad file is written, including output from files
                            // already compiled.
                            if (CompilerError.Errors.Count > 0)
                            {
                                CompilerError.PrintErrors();
                                Console.WriteLine("Build failed due to compilation errors.");
                                return;
                            }
                        }
                        string ncode = string.Empty;
                        // Keeps non-empty lines, each prefixed with a newline. The Remove below
                        // drops the first prefix, and the empty catch covers an empty result,
                        // where Remove(0, 1) throws.
                        foreach (string line in code.Split(["\n"], StringSplitOptions.None))
                        {
                            if (line != "")
                            {
                                ncode = ncode + "\n" + line;
                            }
                        }
                        try
                        {
                            ncode = ncode.Remove(0, 1);
                        }
                        catch
                        {

                        }
                        code = ncode;
                        string[] builds = code.Split('\n');
                        string none = "";
                        foreach (string line in builds)
                        {
                            if (line.Contains(' '))
                            {
                                none = none + "\n" + line;
                            }
                        }
                        none.Remove(0, 1);
                        // The stored output is SmartCompile over the file text as read from disk,
                        // which applies the addons, joins the lines and compiles again.
                        string cmp = SmartCompile(File.ReadAllText(twFile));

                        compiledCode.Add(cmp);
                        Console.WriteLine($"Compiled: {twFile}");
                    }
                    catch (Exception ex)
                    {
                        hasErrors = true;
                        Console.WriteLine($"Error compiling {twFile}: {ex.Message}");
                    }
                }

                // Any file that threw blocks the output file, so results from files that did
                // compile are discarded too.
                if (hasErrors)
                {
                    Console.WriteLine("Build failed due to compilation errors.");
                    return;
                }

                // Combine all compiled code into a single .rad file
                string combinedCode = string.Join("\n", compiledCode);
                // EnsureExtension adds .rad only when it is missing, ignoring case, so 'app'
                // becomes 'app.rad' and 'app.RAD' is kept.
                string outputFileName = string.IsNullOrEmpty(outputName) ? "prog.rad" : EnsureExtension(outputName, ".rad");
                string outputPath = Path.Combine(buildDir, outputFileName);
                File.WriteAllText(outputPath, combinedCode);

                // Errors recorded during SmartCompile do not stop the write. The file is already
                // saved at this point, and those errors are only printed.
                if (CompilerError.Errors.Count == 0)
                {
                    Console.WriteLine($"Build successful! Output file: {outputPath}");
                }
                else
                {
                    CompilerError.PrintErrors();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error during build: {ex.Message}");
            }
        }
        /// <summary>
        /// Resolves the program path (Build/prog.rad by default), reads the compiled text and runs
        /// it on the shared engine from Main. A missing file or an uninitialized engine prints a
        /// message and returns.
        /// </summary>
        public static void Run(string fileName)
        {
            try
            {
                string filePath = ResolveFilePath(fileName);
                if (!File.Exists(filePath))
                {
                    Console.WriteLine($"Executable not found: {filePath}");
                    return;
                }

                Console.WriteLine($"Running: {filePath}");
                string code = File.ReadAllText(filePath);
                if (Program.engine == null)
                {
                    Console.WriteLine("Runtime engine is not initialized.");
                    return;
                }
                // Loads the compiled text first and then activates the engine, the same order used
                // by Test and by Compile's JIT path.
                Program.launcher.Multi(code);
                Program.engine.Active(Program.launcher);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error during execution: {ex.Message}");
            }
        }
        /// <summary>
        /// Runs the same scan, addon and Modes pass as Build, but compiles each file with JIT on
        /// the shared launcher. The joined compiled text is still written to Build, prog.rad by
        /// default. Unlike Build, an error from the Modes pass returns after printing the errors
        /// without a failure line, and success prints nothing.
        /// </summary>
        public static void Play(string outputName)
        {
            string trim(string wardFromString)
            {
                while (wardFromString.StartsWith(' '))
                {
                    wardFromString = wardFromString.Remove(0, 1);
                }
                while (wardFromString.EndsWith(" "))
                {
                    wardFromString = wardFromString.Remove(wardFromString.Length - 1, 1);
                }
                return wardFromString;
            }
            try
            {
                string directory = Directory.GetCurrentDirectory();
                string buildDir = Path.Combine(directory, "Build");
                if (!Directory.Exists(buildDir))
                {
                    Directory.CreateDirectory(buildDir);
                }

                string[] twFiles = Directory.GetFiles(directory, "*.tw", SearchOption.AllDirectories);
                if (twFiles.Length == 0)
                {
                    Console.WriteLine("No .tw files found to build.");
                    return;
                }

                Console.WriteLine("Compiling .tw files...");
                List<string> compiledCode = new List<string>();

                bool hasErrors = false;
                foreach (string twFile in twFiles)
                {
                    try
                    {
                        string code = File.ReadAllText(twFile);
                        foreach (CompilerAddon addon in CompilerAddons)
                        {
                            code = addon.Rest(code);
                        }
                        List<string> list = code.Split('\n').ToList();
                        string str = trim(list[0]);
                        list.RemoveAt(0);
                        foreach (string line in list)
                        {
                            str += trim(line);
                        }
                        str = str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
                        List<string> subcode = SplitStringOutsideBraces(code);
                        code = String.Empty;
                        foreach (string line in subcode)
                        {
                            foreach (Action<string> add in Modes)
                            {
                                add(line);
                                if (!string.IsNullOrEmpty(Cut))
                                {
                                    code = code + "\n" + Cut;
                                    Cut = "";
                                    break;
                                }

                            }
                            if (CompilerError.Errors.Count > 0)
                            {
                                CompilerError.PrintErrors();
                                return;
                            }
                        }
                        string ncode = string.Empty;
                        foreach (string line in code.Split(["\n"], StringSplitOptions.None))
                        {
                            if (line != "")
                            {
                                ncode = ncode + "\n" + line;
                            }
                        }
                        try
                        {
                            ncode = ncode.Remove(0, 1);
                        }
                        catch
                        {

                        }
                        code = ncode;
                        string[] builds = code.Split('\n');
                        string none = "";
                        foreach (string line in builds)
                        {
                            if (line.Contains(' '))
                            {
                                none = none + "\n" + line;
                            }
                        }
                        none.Remove(0, 1);
                        // Clears the console before compiling, which removes the 'Compiling'
                        // message so the output produced during the JIT compile starts on a blank
                        // screen.
                        Console.Clear();
                        // JIT passes each claimed statement to Program.launcher as it is produced
                        // and activates the engine once the file's statements are done.
                        string cmp = SmartCompile(File.ReadAllText(twFile), true, Program.engine);
                        compiledCode.Add(cmp);
                    }
                    catch (Exception ex)
                    {
                        hasErrors = true;
                        Console.WriteLine($"Error compiling {twFile}: {ex.Message}");
                    }
                }

                if (hasErrors)
                {
                    Console.WriteLine("Build failed due to compilation errors.");
                    return;
                }

                // Combine all compiled code into a single .rad file
                string combinedCode = string.Join("\n", compiledCode);
                string outputFileName = string.IsNullOrEmpty(outputName) ? "prog.rad" : EnsureExtension(outputName, ".rad");
                File.WriteAllText(Path.Combine(buildDir, outputFileName), combinedCode);

                if (CompilerError.Errors.Count != 0)
                {
                    CompilerError.PrintErrors();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error during build: {ex.Message}");
            }
        }
        /// <summary>
        /// Creates a project folder under the working directory holding a hello-world main.tw. A
        /// blank name or an existing folder stops with a message. Unlike Code, the template always
        /// declares type program, whatever the project is called.
        /// </summary>
        public static void New(string projectName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(projectName))
                {
                    Console.WriteLine("Please provide a project name.");
                    return;
                }

                string projectDir = Path.Combine(Directory.GetCurrentDirectory(), projectName);
                if (Directory.Exists(projectDir))
                {
                    Console.WriteLine($"Project directory '{projectName}' already exists.");
                    return;
                }

                Directory.CreateDirectory(projectDir);

                string perjectFilePath = Path.Combine(projectDir, "main.tw");
                string mainContent = "\r\n// This is an example program in Takwin\r\n// It demonstrates how to print a message to the screen.\r\n\r\ntype program{\r\n    object main=(){\r\n        print(\"Hello, World!\")\r\n    }\r\n}";

                File.WriteAllText(perjectFilePath, mainContent);

                Console.WriteLine($"New project '{projectName}' created successfully.");
                Console.WriteLine($"You can start coding in '{perjectFilePath}'.");
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error creating new project: {ex.Message}");
            }
        }
        /// <summary>
        /// A bare file name is looked up in Build, while a rooted path or one containing the
        /// platform separator is used as given. Examples: '' gives Build/prog.rad and 'app.rad'
        /// gives Build/app.rad. 'out/app.rad' stays relative to the working directory where '/' is
        /// the separator, but becomes Build/out/app.rad on Windows. No .rad extension is added
        /// here.
        /// </summary>
        private static string ResolveFilePath(string fileName)
        {
            string buildDir = Path.Combine(Directory.GetCurrentDirectory(), "Build");
            string defaultFile = "prog.rad";
            string targetFile = string.IsNullOrEmpty(fileName) ? defaultFile : fileName;
            string fullPath;

            if (Path.IsPathRooted(targetFile) || targetFile.Contains(Path.DirectorySeparatorChar))
            {
                fullPath = targetFile;
            }
            else
            {
                fullPath = Path.Combine(buildDir, targetFile);
            }

            return fullPath;
        }
        /// <summary>
        /// Comparison ignores case, so 'x.RAD' is returned as is and 'x' becomes 'x.rad'.
        /// </summary>
        private static string EnsureExtension(string fileName, string extension)
        {
            if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
            {
                return fileName + extension;
            }
            return fileName;
        }
        private static void ShowHelp()
        {
            Console.WriteLine("Radiant CLI Usage:");
            Console.WriteLine("  code [codeName]       Create new takwin code file in this folder");
            Console.WriteLine("  build [outputName]    Builds all takwin files to compiled radiant files.");
            Console.WriteLine("  run [fileName]        Runs a compiled program of the project");
            Console.WriteLine("  play [outputName]     Build/Run the program with JIT system.");
            Console.WriteLine("  new [projectName]     Creates a new takwin project.");
            Console.WriteLine("  help                  Displays this help information.");
        }
    }
    /// <summary>
    /// Holds the compile pipeline and its shared state in static members, so every compile in the
    /// process uses the same handler lists and output slots. Modes, Varout and Addons start empty
    /// here, and compile output depends entirely on what has been added to them.
    /// </summary>
    public class Compiler
    {
        /// <summary>
        /// Source rewriters applied in order to raw text by SmartCompile, Build and Play, before
        /// any splitting.
        /// </summary>
        public static List<CompilerAddon> CompilerAddons = new List<CompilerAddon>();
        /// <summary>
        /// Compile replaces every occurrence of each value with its key across the whole code, in
        /// dictionary order.
        /// </summary>
        public static Dictionary<string, string> WordReplace = new Dictionary<string, string>()
        {
            {"Console", "Console" },
            {"Print", "Print" }
        };
        /// <summary>
        /// Empties the Modes and Varout lists, then forces garbage collection in a loop until a
        /// five-second timer sets stop, keeping the calling thread busy for that whole time.
        /// Addons, CompilerAddons, WordReplace and the Cut, Value and rest slots are not reset.
        /// </summary>
        public static void Rest()
        {
            Modes.Clear();
            Varout.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            bool stop = false;

            // Because it is async void, the delay runs without blocking and then flips the
            // captured stop flag, which the loop below polls.
            async void stopAfter(int time = 1000)
            {
                await System.Threading.Tasks.Task.Delay(time);
                stop = true;
            }
            stopAfter(5000);

            while (stop != true)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

        }
        /// <summary>
        /// Turns source text into compiled text. It runs the CompilerAddons, trims spaces from each
        /// line and joins all lines into one string, compiles it, and keeps only output lines that
        /// contain a space. Null or empty source returns "". Compile always receives the shared
        /// Program.launcher, which it uses only when JIT is true.
        /// </summary>
        public static string SmartCompile(string Code, bool JIT = false, Engine? engine = null)
        {
            string trim(string wardFromString)
            {
                while (wardFromString.StartsWith(' '))
                {
                    wardFromString = wardFromString.Remove(0, 1);
                }
                while (wardFromString.EndsWith(" "))
                {
                    wardFromString = wardFromString.Remove(wardFromString.Length - 1, 1);
                }
                return wardFromString;
            }
            if (string.IsNullOrEmpty(Code))
            {
                return "";
            }
            foreach (CompilerAddon addon in CompilerAddons)
            {
                Code = addon.Rest(Code);
            }
            //去换行
            List<string> list = Code.Split('\n').ToList();
            // Lines are joined without a separator, so a line break no longer separates statements
            // and only ';' and braces do; 'a=1\nb=2' becomes 'a=1b=2'. Split always returns at
            // least one element, so list[0] exists.
            string str = trim(list[0]);
            list.RemoveAt(0);
            foreach (string line in list)
            {
                str += trim(line);
            }
            // Removes the \r that trim leaves at the end of Windows lines, since trim strips only
            // spaces; '  x\r' becomes 'x\r' and then 'x'.
            str = str.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
            //编译
            Code = Compile(str, JIT, Program.launcher);
            // Keeps only lines containing a space, which drops empty and single-word lines. The
            // leading newline from the first append is then removed, and an all-filtered result
            // returns "".
            string[] lines = Code.Split('\n');
            string none = "";
            foreach (string line in lines)
            {
                if (line.Contains(' '))
                {
                    none = none + "\n" + line;
                }
            }
            return (none.Length == 0) ? "" : none.Remove(0, 1);
        }
        /// <summary>
        /// Splits on ';' only at brace depth zero, dropping the semicolons and any empty pieces.
        /// For example, 'a;b{c;d};e' gives 'a', 'b{c;d}' and 'e', and 'a;;b' gives 'a' and 'b'.
        /// Braces inside quotes are counted too, and an extra '}' makes the depth negative, after
        /// which no ';' splits.
        /// </summary>
        public static List<string> SplitStringOutsideBraces(string input)
        {
            List<string> result = new List<string>();
            int braceCount = 0;
            string buffer = string.Empty;

            foreach (char c in input)
            {
                if (c == '{')
                {
                    braceCount++;
                    buffer += c;
                }
                else if (c == '}')
                {
                    braceCount--;
                    buffer += c;
                }
                else if (c == ';' && braceCount == 0)
                {
                    if (!string.IsNullOrEmpty(buffer))
                    {
                        result.Add(buffer);
                        buffer = string.Empty;
                    }
                }
                else
                {
                    buffer += c;
                }
            }

            if (!string.IsNullOrEmpty(buffer))
            {
                result.Add(buffer);
            }

            return result;
        }
        /// <summary>
        /// Chooses the letter VRGet and VRSet write into the engine command: auto gives A, inclass
        /// gives L for a single name or P for a longer path, outclass gives O and inaction gives I.
        /// </summary>
        public enum PathMode
        {
            auto,
            inclass,
            outclass,
            inaction
        }
        /// <summary>
        /// Handlers called by RestAddons; a handler signals a rewrite by setting Compiler.rest.
        /// </summary>
        public static List<Action<string>> Addons = new List<Action<string>>();
        /// <summary>
        /// Value handlers tried in order by CompileValue; the first to leave Value non-empty
        /// supplies the result.
        /// </summary>
        public static List<Action<string>> Varout = new List<Action<string>>();
        /// <summary>
        /// Statement handlers tried in order by Compile, Build and Play; a handler claims a
        /// statement by setting Cut.
        /// </summary>
        public static List<Action<string>> Modes = new List<Action<string>>();
        /// <summary>
        /// Output slot for the handler that claimed the current statement. Readers reset it to ""
        /// after taking it; otherwise the next statement would appear claimed by its first handler
        /// with the old text.
        /// </summary>
        public static string Cut = "";
        /// <summary>
        /// Output slot for Varout handlers, reset by CompileValue once taken.
        /// </summary>
        public static string Value = "";
        /// <summary>
        /// Output slot for Addons handlers. RestAddons reads it but never clears it.
        /// </summary>
        public static string rest = "";
        /// <summary>
        /// Splits the joined code into top-level statements, offers each one to the Modes handlers
        /// and joins the claimed outputs with newlines, dropping empty lines. With JIT, each output
        /// is also passed to launcher.Multi as soon as it is produced, and the engine is activated
        /// once after the loop, so launcher must be non-null in that case. Statements that no
        /// handler claims produce nothing.
        /// </summary>
        public static string Compile(string Code, bool JIT = false, Engine.Launcher? launcher = null)
        {
            if (string.IsNullOrEmpty(Code))
            {
                return "";
            }
            foreach (KeyValuePair<string, string> ward in WordReplace)
            {
                Code = Code.Replace(ward.Value, ward.Key);
            }
            List<string> subcode = SplitStringOutsideBraces(Code);
            Code = string.Empty;
            foreach (string line in subcode)
            {
                foreach (Action<string> add in Modes)
                {
                    add(line);
                    if (!string.IsNullOrEmpty(Cut))
                    {
                        // Cut may span several lines; it is appended whole after one newline.
                        Code = Code + "\n" + Cut;
                        if (JIT)
                        {
                            launcher!.Multi(Cut);
                        }
                        Cut = "";
                        break;
                    }

                }
            }
            string ncode = string.Empty;
            foreach (string line in Code.Split("\n"))
            {
                if (line != "")
                {
                    ncode = ncode + "\n" + line;
                }
            }
            // The empty catch covers output with no lines, where removing the leading newline
            // throws.
            try
            {
                ncode = ncode.Remove(0, 1);
            }
            catch
            {

            }
            if (JIT)
            {
                // Runs only after every statement has been loaded. It activates the engine of the
                // launcher passed in, handing it Program.launcher.
                launcher!.engine.Active(Program.launcher);
            }
            return ncode;
        }
        /// <summary>
        /// Compiles a single value expression, and VRAction uses it when Var is true. The first
        /// Varout handler that leaves Value non-empty supplies the text, Value is reset, and only
        /// lines containing a space are kept. If no handler answers, the result is "".
        /// </summary>
        public static string CompileValue(string var)
        {
            if (string.IsNullOrEmpty(var))
            {
                return "";
            }
            string? value = "";
            foreach (Action<string> varout in Varout)
            {
                varout(var);
                if (Value != "" || Value == " ")
                {
                    value = Value;
                    Value = "";
                    break;
                }
            }
            string[] lines = value.Split('\n');
            string none = "";
            foreach (string line in lines)
            {
                if (line.Contains(' '))
                {
                    none = none + "\n" + line;
                }
            }
            return (none.Length == 0) ? none : none.Remove(0, 1);
        }
        /// <summary>
        /// Feeds the text through every Addons handler in turn, each receiving the text as updated
        /// by the earlier ones. Whenever Compiler.rest is non-empty after a handler, it becomes the
        /// current text. Since rest is never cleared, a value left from an earlier call is picked
        /// up again whenever at least one handler runs.
        /// </summary>
        public static string RestAddons(string rest)
        {
            foreach (Action<string> add in Addons)
            {
                add(rest);
                if (Compiler.rest != "")
                {
                    rest = Compiler.rest;
                }
            }
            return rest;
        }
        /// <summary>
        /// Removes spaces and tabs outside quotes, counting ' and " together as quote toggles, so a
        /// = "b c" becomes a="b c". An apostrophe inside a double-quoted string flips the count, so
        /// "it's a" becomes "it'sa".
        /// </summary>
        public static string ClearSpace(string code)
        {
            string result = string.Empty;
            int count = 0;
            foreach (char c in code)
            {
                if (c == '"' || c == '\'')
                {
                    count++;
                    result += c;
                }
                else if (c == ' ' || c == '\t')
                {
                    if (count % 2 != 0)
                    {
                        result += c;
                    }
                }
                else
                {
                    result += c;
                }
            }
            return result;
        }
        /// <summary>
        /// Builds an engine get command by joining the path names with '/' and adding the mode
        /// letter. ['a','b'] with inclass gives 'engine:[P]get a/b', and ['a'] gives 'engine:[L]get
        /// a'. An empty path throws, because Remove then runs on an empty string.
        /// </summary>
        public static string VRGet(string[] path, PathMode mode)
        {
            string left = string.Empty;
            foreach (string name in path)
            {
                left = left + name + "/";
            }
            left = left.Remove(left.Length - 1);
            char pathmode = 'A';
            string class_ = "";
            switch (mode)
            {
                case PathMode.auto:
                    pathmode = 'A';
                    break;
                case PathMode.inclass:
                    if (path.Length == 1)
                    {
                        pathmode = 'L';
                    }
                    else
                    {
                        pathmode = 'P';
                    }
                    break;
                case PathMode.outclass:
                    pathmode = 'O';
                    break;
                case PathMode.inaction:
                    pathmode = 'I';
                    break;
            }
            return $"engine:[{pathmode}]get {class_}{left}";
        }
        /// <summary>
        /// Uses the same path and mode encoding as VRGet but emits a set command, with a non-empty
        /// value placed on its own line before it. (['x'], auto, 'drop:string 1') gives
        /// 'drop:string 1\nengine:[A]set x'.
        /// </summary>
        public static string VRSet(string[] path, PathMode mode, string value = "")
        {
            if (value != "")
            {
                value += "\n";
            }
            string left = string.Empty;
            foreach (string name in path)
            {
                left = left + name + "/";
            }
            left = left.Remove(left.Length - 1);
            char pathmode = 'A';
            string class_ = "";
            switch (mode)
            {
                case PathMode.auto:
                    pathmode = 'A';
                    break;
                case PathMode.inclass:
                    if (path.Length == 1)
                    {
                        pathmode = 'L';
                    }
                    else
                    {
                        pathmode = 'P';
                    }
                    break;
                case PathMode.outclass:
                    pathmode = 'O';
                    break;
                case PathMode.inaction:
                    pathmode = 'I';
                    break;
            }
            return $"{value}engine:[{pathmode}]set {class_}{left}";
        }
        /// <summary>
        /// Wraps a code block as one drop:string line followed by a drop:action line. The block is
        /// compiled with Compile (or CompileValue when Var is true) without JIT and placed between
        /// start and end. Every backslash becomes \a and every newline becomes \n, so the block
        /// fits on one line. Backslashes are escaped first, so the \n escapes added here are not
        /// escaped again; a nested block's \n becomes \an one level up.
        /// </summary>
        public static string VRAction(string action, bool Var = false, string start = "", string end = "")
        {
            if (!Var)
            {
                return $"drop:string {start.Replace("\\", "\\a").Replace("\n", "\\n")}{Compiler.Compile(action).Replace("\\", "\\a").Replace("\n", "\\n")}{end.Replace("\\", "\\a").Replace("\n", "\\n")}\ndrop:action ";
            }
            else
            {
                return $"drop:string {start.Replace("\\", "\\a").Replace("\n", "\\n")}{CompileValue(action).Replace("\\", "\\a").Replace("\n", "\\n")}{end.Replace("\\", "\\a").Replace("\n", "\\n")}\ndrop:action ";
            }
        }
    }
    /// <summary>
    /// Base for source rewriters registered in CompilerAddons. The default Rest returns the code
    /// unchanged, and subclasses override it to rewrite the whole source before it is split and
    /// compiled.
    /// </summary>
    public class CompilerAddon
    {
        public virtual string Rest(string code)
        {
            return code;
        }
    }
    /// <summary>
    /// A node in the compiler's name tree. The dictionary maps child names to child nodes, Father
    /// links back up, and Type and Types record the kind of entry. Top-level nodes live in Tree.
    /// </summary>
    public class CompilerLeave : Dictionary<string, CompilerLeave>
    {
        public string LeaveKey;
        public CompilerLeave? Father;
        public string Type;
        public List<string> Types = [];
        /// <summary>
        /// Adds node under NowLeave, or into Tree when nothing is open. A clashing key gets the
        /// first free numeric suffix: adding 'x' where 'x' and 'x0' exist stores it as 'x1', while
        /// node.LeaveKey keeps 'x'. At top level a duplicate key throws and Father stays null. With
        /// AutoClose false the node becomes NowLeave, so later nodes nest inside it until
        /// CloseLeave.
        /// </summary>
        public static void OpenLeave(CompilerLeave node, bool AutoClose = true)
        {
            if (NowLeave == null)
            {
                Tree.Add(node.LeaveKey, node);
            }
            else
            {
                int count = 0;
                bool repeat = false;
                if (NowLeave.ContainsKey(node.LeaveKey))
                {
                    repeat = true;
                    while (NowLeave.ContainsKey(node.LeaveKey + count.ToString()))
                    {
                        count++;
                    }
                }
                if (!repeat)
                {
                    NowLeave.Add(node.LeaveKey, node);
                }
                else
                {
                    NowLeave.Add(node.LeaveKey + count.ToString(), node);
                }
                node.Father = NowLeave;
            }
            if (!AutoClose)
            {
                NowLeave = node;
            }
        }
        /// <summary>
        /// Only NowLeave decides which level closes, so calls must pair with OpenLeave(..., false)
        /// in nesting order. Closing a top-level node sets NowLeave to null, and calling with
        /// nothing open throws.
        /// </summary>
        public static void CloseLeave(CompilerLeave node)
        {
            NowLeave = NowLeave.Father;
        }
        /// <summary>
        /// Stores the given list itself, and Type is set separately, so it need not appear in
        /// types.
        /// </summary>
        public CompilerLeave(string leaveKey, string type, List<string> types)
        {
            LeaveKey = leaveKey;
            Type = type;
            Types = types;
        }
        /// <summary>
        /// Types ends up holding just this one type.
        /// </summary>
        public CompilerLeave(string leaveKey, string type)
        {
            LeaveKey = leaveKey;
            Type = type;
            Types.Add(type);
        }
        /// <summary>
        /// Type is taken from the first entry, so an empty list throws.
        /// </summary>
        public CompilerLeave(string leaveKey, List<string> types)
        {
            LeaveKey = leaveKey;
            Types = types;
            Type = types[0];
        }
        /// <summary>
        /// Walks Father links up from node and reverses the result, giving the root first and node
        /// last; a top-level node gives a one-element list.
        /// </summary>
        public static List<CompilerLeave> GetPath(CompilerLeave node)
        {
            List<CompilerLeave> result = [];
            CompilerLeave? current = node;
            while (current != null)
            {
                result.Add(current);
                current = current.Father;
            }
            result.Reverse();
            return result;

        }
        /// <summary>
        /// Renders one 'key: Type' line per entry, with four spaces per depth, recursing into
        /// non-empty children. Keys show any numeric suffix added by OpenLeave.
        /// </summary>
        public static string TreeToString(Dictionary<string, CompilerLeave> tree, int indentLevel = 0)
        {
            var result = new System.Text.StringBuilder();
            foreach (var kv in tree)
            {
                result.AppendLine(new string(' ', indentLevel * 4) + kv.Key + ": " + kv.Value.Type);
                if (kv.Value.Count > 0)
                {
                    result.Append(TreeToString(kv.Value, indentLevel + 1));
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// Built-in names present before any compile. OpenLeave adds top-level entries here when no
        /// node is open.
        /// </summary>
        public static Dictionary<string, CompilerLeave> Tree = new()
        {
            {"console", new CompilerLeave("console","type")
                {
                    {"print", new CompilerLeave( "print", "action" ) },
                    {"printin", new CompilerLeave( "printin", "action" ) },
                    {"clear", new CompilerLeave( "clear", "action" ) },
                    {"input", new CompilerLeave( "input", "action" ) },
                    {"key", new CompilerLeave( "key", "action" ) },
                    {"print_color", new CompilerLeave( "print_color", "action" ) },
                    {"paper_color", new CompilerLeave( "paper_color", "action" ) },
                    {"rest_color", new CompilerLeave( "rest_color", "action" ) },
                    {"colors", new CompilerLeave("colors","type")
                        {
                            {"black", new CompilerLeave( "black", "action" ) },
                            {"dark_blue", new CompilerLeave( "dark_blue", "action" ) },
                            {"dark_green", new CompilerLeave( "dark_green", "action" ) },
                            {"dark_cyan", new CompilerLeave( "dark_cyan", "action" ) },
                            {"dark_red", new CompilerLeave( "dark_red", "action" ) },
                            {"dark_magenta", new CompilerLeave( "dark_magenta", "action" ) },
                            {"dark_yellow", new CompilerLeave( "dark_yellow", "action" ) },
                            {"gray", new CompilerLeave( "gray", "action" ) },
                            {"dark_gray", new CompilerLeave( "dark_gray", "action" ) },
                            {"blue", new CompilerLeave( "blue", "action" ) },
                            {"green", new CompilerLeave( "green", "action" ) },
                            {"cyan", new CompilerLeave( "cyan", "action" ) },
                            {"red", new CompilerLeave( "red", "action" ) },
                            {"magenta", new CompilerLeave( "magenta", "action" ) }
                        }
                    }
                }
            },
            {"print", new CompilerLeave( "print", "action" ) },
            {"printin", new CompilerLeave( "printin", "action" ) }
        };
        /// <summary>
        /// Node currently open for nesting; null means new nodes go straight into Tree.
        /// </summary>
        public static CompilerLeave? NowLeave = null;
        /// <summary>
        /// Prints the same layout as TreeToString to the console: top-level entries in green with
        /// no indent, deeper ones in yellow through PrintSubTree, with colors reset after each
        /// level.
        /// </summary>
        public static void PrintTree(Dictionary<string, CompilerLeave> tree)
        {
            foreach (KeyValuePair<string, CompilerLeave> nodePair in tree)
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine($"{nodePair.Key}: {nodePair.Value.Type}");
                if (nodePair.Value.Count > 0)
                {
                    PrintSubTree(nodePair.Value, 1);
                }
            }
            Console.ResetColor();
        }
        private static void PrintSubTree(CompilerLeave node, int indentLevel)
        {
            foreach (KeyValuePair<string, CompilerLeave> subNodePair in node)
            {
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine($"{new string(' ', indentLevel * 4)}{subNodePair.Key}: {subNodePair.Value.Type}");
                if (subNodePair.Value.Count > 0)
                {
                    PrintSubTree(subNodePair.Value, indentLevel + 1);
                }
            }
            Console.ResetColor();
        }
    }
}
