using Radiant;
using Xunit;

namespace Tests.Radiant;

// The runtime and the compiler keep static state (Console, current folder, errors, leave tree): no parallel runs.
[CollectionDefinition("Radiant", DisableParallelization = true)]
public class RadiantCollection { }

[Collection("Radiant")]
public class RadiantTests : IDisposable
{
    /// <summary>
    /// The previous folder is kept so Dispose can restore it. Each test gets its own temp folder,
    /// so relative names like main.tw land there.
    /// </summary>
    readonly string home = Directory.GetCurrentDirectory();
    readonly string dir = Directory.CreateTempSubdirectory("rad").FullName;

    public RadiantTests()
    {
        Directory.SetCurrentDirectory(dir);
        // The error list is static, so errors left by an earlier test must not leak into this one.
        CompilerError.Errors.Clear();
    }

    public void Dispose()
    {
        // The current folder is restored before the delete, so the temp folder is no longer the
        // current one.
        Directory.SetCurrentDirectory(home);
        CompilerError.Errors.Clear();
        Directory.Delete(dir, true);
    }

    // runs the program as its command line does: a new engine for each command
    static string Rad(params string[] args)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Main writes to Console, so its output is captured here. The finally restores the real
        // writer even if Main throws.
        Console.SetOut(output);
        try
        {
            Program.Main(args);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Removing \r lets expectations use \n on every platform.
        return output.ToString().Replace("\r", "");
    }

    // builds main.tw with a type program around the given main body, runs it and returns the printed lines
    static string[] Run(string members, string main = "")
    {
        File.WriteAllText("main.tw", "type program{\n" + members + "\n    object main=(){\n" + main + "\n    }\n}\n");
        string build = Rad("build");
        Assert.Contains("Build successful!", build);
        // Skip(1) drops the "Running: ..." line that run prints first.
        return Rad("run").Split('\n', StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
    }

    /// <summary>
    /// The expected compiled output of the new-project template. "\\n" is a literal backslash-n
    /// separating the operations nested inside a frame.
    /// </summary>
    const string Hello = "open:type program\n"
        + "drop:string open:frame \\ndrop:string Hello, World!\\nengine:[O]get print\\ntask:invoke \\nclose:frame \n"
        + "drop:action \nengine:[U]obj main\nclose:type ";

    [Fact]
    public void NoArgumentPrintsTheBanner()
    {
        Assert.Equal("Radiant 0.1.8 Super Alpha\n\"rad help\" to display help information\n", Rad());
    }

    [Fact]
    public void HelpPrintsTheUsageOnce()
    {
        string help = Rad("help");
        Assert.StartsWith("Radiant CLI Usage:", help);
        // Exactly two parts means the usage appears once.
        Assert.Equal(2, help.Split("Radiant CLI Usage:").Length);
        Assert.StartsWith("Unknown command: nope\nRadiant CLI Usage:", Rad("nope"));
    }

    [Fact]
    public void NewCreatesAProjectOnce()
    {
        Assert.Contains("New project 'demo' created successfully.", Rad("new", "demo"));
        Assert.Contains("type program{", File.ReadAllText(Path.Combine("demo", "main.tw")));
        Assert.Contains("Project directory 'demo' already exists.", Rad("new", "demo"));
    }

    [Fact]
    public void BuildWritesProgRadThatRunsAndBuildNamesTheOutput()
    {
        Rad("new", "demo");
        Directory.SetCurrentDirectory("demo");
        Assert.Contains("Executable not found", Rad("run"));
        Assert.Contains("Build successful! Output file: ", Rad("build"));
        Assert.Equal(Hello, File.ReadAllText(Path.Combine("Build", "prog.rad")));
        Assert.EndsWith("Hello, World!\n", Rad("run"));
        // the same file compiled again in the same process (its type is already in the leave tree)
        Assert.Contains("Build successful!", Rad("build", "other"));
        Assert.Equal(Hello, File.ReadAllText(Path.Combine("Build", "other.rad")));
    }

    [Fact]
    public void CodeWritesTheTemplateThatBuilds()
    {
        Rad("code", "hello");
        // The template is written with CRLF line ends.
        Assert.Equal("type hello{\r\n    public main=(){\r\n        \r\n    }\r\n}\r\n", File.ReadAllText("hello.tw"));
        Assert.Contains("Build successful!", Rad("build"));
        Assert.Equal("open:type hello\ndrop:string open:frame \\n\\nclose:frame \ndrop:action \nengine:[U]obj main\nclose:type ",
            File.ReadAllText(Path.Combine("Build", "prog.rad")));
        // an existing file keeps its code
        File.AppendAllText("hello.tw", "// mine\n");
        Assert.Contains("File 'hello.tw' already exists.", Rad("code", "hello"));
        Assert.Contains("File 'hello.tw' already exists.", Rad("code", "hello.tw"));
        Assert.EndsWith("}\r\n// mine\n", File.ReadAllText("hello.tw"));
    }

    [Fact]
    public void PlayCompilesAndRunsInOneStep()
    {
        Rad("new", "demo");
        Directory.SetCurrentDirectory("demo");
        Assert.EndsWith("Hello, World!\n", Rad("play"));
        Assert.Equal(Hello, File.ReadAllText(Path.Combine("Build", "prog.rad")));
    }

    [Fact]
    public void TheTestProgramCompilesToMembersPathsAndForeach()
    {
        string ops = Compiler.SmartCompile("type program{\n    object l = new list()\n    object main=(){\n        l.add>(1)\n"
            + "        l.add>(6)\n        l.add>(3)\n        foreach(l<:i){\n            print(i)\n        }\n        print(this)\n    }\n}\n");
        Assert.Equal("open:type program\nengine:new list\nengine:[U]obj l\n"
            + "drop:string open:frame \\ndrop:[32]I 1\\nengine:[L]get l\\nengine:[P]get l/add\\ntask:invoke \\n"
            + "drop:[32]I 6\\nengine:[L]get l\\nengine:[P]get l/add\\ntask:invoke \\n"
            + "drop:[32]I 3\\nengine:[L]get l\\nengine:[P]get l/add\\ntask:invoke \\n"
            + "drop:string open:frame \\anengine:[I]get i\\anengine:[O]get print\\antask:invoke \\anclose:frame \\ndrop:action \\n"
            + "engine:[P]get l/content\\ntask:doforeach i\\ndrop:this \\nengine:[O]get print\\ntask:invoke \\nclose:frame \n"
            + "drop:action \nengine:[U]obj main\nclose:type ", ops);
        Assert.Empty(CompilerError.Errors);
        Assert.Equal(new[] { "1", "6", "3", "program" }, Run("    object l = new list()",
            "l.add>(1)\nl.add>(6)\nl.add>(3)\nforeach(l<:i){\n    print(i)\n}\nprint(this)"));
    }

    [Fact]
    public void RandSortShufflesTheListItIsCalledOn()
    {
        string[] lines = Run("    object l = new list()",
            "l.add>(1)\nl.add>(2)\nl.add>(3)\nl.add>(4)\nl.rand_sort>()\nforeach(l<:i){\n    print(i)\n}\nprint(\"done\")");
        // The shuffle order is random, so only the sorted lines are compared.
        Assert.Equal(new[] { "1", "2", "3", "4", "done" }, lines.Order());
    }

    [Fact]
    public void ArithmeticKeepsPrecedenceAssociativityAndValueComparison()
    {
        // In strings, \e reads as ';' and \s as ','.
        Assert.Equal(new[] { "5", "7", "9", "-6", "3", "3", "a1", "True", "False", "True", "1.5", "x;y,z" },
            Run("    object n = 2",
                "print(n * 3 - 1, 1 + 2 * 3, (1 + 2) * 3, -2 * 3, 7 / 2, 10 - 4 - 3, \"a\" + 1,\n"
                + "    \"a\" == \"a\", 2 != 2, !(2 < 1) && 1 >= 1 || false, 1.5, \"x\\ey\\sz\")"));
    }

    [Theory]
    [InlineData("de-DE")]
    [InlineData("fa-IR")]
    public void NumberLiteralsReadTheSameInACultureWithOtherSeparatorsAndSigns(string culture)
    {
        System.Globalization.CultureInfo current = System.Globalization.CultureInfo.CurrentCulture;
        // In these cultures, 1.5 * 2 still gives 3, so literals are read with '.' as the decimal
        // point. The finally restores the culture for later tests.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo(culture);
        try
        {
            Assert.Equal(new[] { "3", "3" }, Run("", "print(1.5 * 2, -2 + 5)"));
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = current;
        }
    }

    [Fact]
    public void IfElseWhileActionsConstructorsAndAssignmentsRun()
    {
        File.WriteAllText("point.tw", "type point{\n    public x = 0\n    public main = (a){\n        x = a\n    }\n}\n");
        Assert.Equal(new[] { "15", "small", "five", "zero", "3", "7", "8", "http://x" },
            Run("    public add = (a, b){ print(a + b) }\n    object p = null",
                "// a comment line\nadd(5, 10)\nobject k = 0\nif(k > 2){\n    print(\"big\")\n}\nelse{\n    print(\"small\")\n}\n"
                + "if (k < 0) { print(\"neg\") } else if (k == 0) { print(\"five\") } else { print(\"pos\") }\n"
                + "if (k == 0) {\n    if (k > 5) { print(\"big\") }\n    print(\"zero\")\n} else { print(\"nonzero\") }\n"
                + "while(k < 3){\n    k = k + 1\n}\nprint(k)\np = new point(7)\nprint(p.x)\np.x = 8\nprint(p.x)\n"
                + "print(\"http://x\") // not part of the string"));
    }

    [Fact]
    public void AnActionsParameterHidesTheCallersLocalOfTheSameName()
    {
        Assert.Equal(new[] { "6", "1" },
            Run("    public show = (a){\n        a = a + 1\n        print(a)\n    }", "object a = 1\nshow(5)\nprint(a)"));
    }

    // runs a hand-written Build/hand.rad whose main runs the given commands
    static string RunRad(string main)
    {
        Directory.CreateDirectory("Build");
        File.WriteAllText(Path.Combine("Build", "hand.rad"), "open:type program\ndrop:string open:frame \\n" + main.Replace("\n", "\\n")
            + "\\nclose:frame \ndrop:action \nengine:[U]obj main\nclose:type ");
        // Strips the "Running:" line so only program output is compared.
        return Rad("run", "hand.rad").Replace("Running: " + Path.Combine(Directory.GetCurrentDirectory(), "Build", "hand.rad") + "\n", "");
    }

    [Fact]
    public void BoolLiteralsOfARadFileRun()
    {
        // An empty bool literal prints True.
        Assert.Equal("True\nTrue\nFalse\n", RunRad("drop:bool true\nengine:[O]get print\ntask:invoke \ndrop:bool \nengine:[O]get print\ntask:invoke \n"
            + "drop:bool false\nengine:[O]get print\ntask:invoke "));
    }

    [Fact]
    public void CharLiteralsOfARadFileKeepTheirLetterAndReadTheirEscapes()
    {
        Assert.Equal("n\ne\n,\n", RunRad("drop:char n\nengine:[O]get print\ntask:invoke \ndrop:char e\nengine:[O]get print\ntask:invoke \n"
            + "drop:char \\s\nengine:[O]get print\ntask:invoke "));
    }

    [Theory]
    [InlineData("print(out:)", "[TW0011]")]
    [InlineData("print(:x)", "[TW0012]")]
    [InlineData("x y", "[TW0013]")]
    [InlineData("print(1 +)", "[TW0014]")]
    [InlineData("if(1 > 0) print(1)", "[TW0015]")]
    [InlineData("object d = new list()\nd.add>(1)", "[TW0017]")]
    public void CompileErrorsAreReportedAndFailTheBuild(string main, string number)
    {
        File.WriteAllText("main.tw", "type program{\n    object main=(){\n" + main + "\n    }\n}\n");
        string build = Rad("build");
        Assert.Contains(number, build);
        Assert.EndsWith("Build failed due to compilation errors.\n", build);
        // A failed build must leave no prog.rad behind.
        Assert.False(File.Exists(Path.Combine("Build", "prog.rad")));
    }

    [Fact]
    public void AnErrorWhileRunningIsReportedAndStopsTheProgram()
    {
        string[] lines = Run("    object l = new list()", "print(\"a\")\nprint(l.get>(5))\nprint(\"b\")");
        Assert.Equal(2, lines.Length);
        Assert.Equal("a", lines[0]);
        // The error stops the program, so "b" is never printed.
        Assert.StartsWith("Error during execution: Index was out of range.", lines[1]);
    }

    [Fact]
    public void ATypeWithoutANameIsAnError()
    {
        Rad("code", "");
        Assert.Contains("[TW0016]", Rad("build"));
    }
}
