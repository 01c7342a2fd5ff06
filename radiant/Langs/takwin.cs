using System;
using System.Collections.Generic;
using System.Linq;
using Radiant.Langs.Takwin;

namespace Radiant.Langs;

public class takwin
{
    /// <summary>
    /// The prefix words read by takwin_e; changing a value changes the prefix accepted in source.
    /// </summary>
    public static Dictionary<string, string> Langwords = new Dictionary<string, string>()
    {
        {"out", "out"},
        {"in", "in"},
        {"local", "local"}
    };

    // operators from the lowest to the highest precedence, with their calc op
    static readonly string[][] levels = [["||"], ["&&"], ["==", "!="], ["<=", ">=", "<", ">"], ["+", "-"], ["*", "/"]];
    static readonly Dictionary<string, string> calcs = new Dictionary<string, string>()
    {
        {"||", "or"}, {"&&", "and"}, {"==", "equale"}, {"!=", "nequale"}, {"<=", "eless"}, {">=", "emore"},
        {"<", "less"}, {">", "more"}, {"+", "plus"}, {"-", "minus"}, {"*", "multiply"}, {"/", "divide"}
    };
    /// <summary>
    /// Every action body is wrapped in these, so its locals live in a frame of their own. The
    /// newlines keep them apart from the body lines.
    /// </summary>
    const string frameStart = "open:frame \n";
    const string frameEnd = "\nclose:frame ";

    /// <summary>
    /// Modes is the guard, so a second call adds nothing.
    /// </summary>
    public static void Install()
    {
        if (Compiler.Modes.Contains(Statement))
        {
            return;
        }
        Compiler.CompilerAddons.Add(new takwinAddon());
        Compiler.Modes.Add(Statement);
        Compiler.Varout.Add(Expression);
    }

    public static void Statement(string code)
    {
        code = code.Trim();
        if (code.Length == 0)
        {
            return;
        }
        // An empty result means not handled; Fail also returns "" after recording the error.
        Compiler.Cut = StatementOps(code);
    }

    public static void Expression(string code)
    {
        code = code.Trim();
        if (code.Length == 0)
        {
            return;
        }
        Compiler.Value = ValueOps(code);
    }

    /// <summary>
    /// Dispatch on the first word; anything else is an assignment, a call or an error.
    /// </summary>
    static string StatementOps(string code)
    {
        string word = Word(code);
        string rest = code.Substring(word.Length).TrimStart();
        switch (word)
        {
            case "type":
                return TypeOps(rest);
            case "object":
            case "public":
                return MemberOps(rest);
            case "foreach":
                return Head(rest, out string list, out string body, out _) ? ForeachOps(list, body) : "";
            case "while":
                // The body action is pushed before the condition action, then dowhile takes both.
                return Head(rest, out string cond, out body, out _)
                    ? Compiler.VRAction(body, false, frameStart, frameEnd) + "\n" + Compiler.VRAction(cond, true) + "\ntask:dowhile "
                    : "";
            case "if":
                return IfOps(rest);
            case "else":
                return ElseOps(rest);
        }
        // Only an = at index 1 or later counts, so "=x" is not an assignment.
        int set = Find(code, "=");
        if (set > 0)
        {
            string key = code.Substring(0, set).Trim();
            return IsPath(key) ? takwin_e.SetConvert(key, code.Substring(set + 1)) : Fail("Only a name can be assigned: " + key, "0014");
        }
        // A bare call such as print(x) is compiled as a value expression.
        if (code.EndsWith(')'))
        {
            return Compiler.CompileValue(code);
        }
        return Fail("Unknown statement: " + code, "0013");
    }

    static string TypeOps(string code)
    {
        int open = code.IndexOf('{');
        // The closing brace must be the last character, so nothing may follow the body.
        if (open < 0 || Close(code, open) != code.Length - 1)
        {
            return Fail("A type needs a body in { }", "0015");
        }
        string name = code.Substring(0, open).Trim();
        if (!IsPath(name) || name.Contains('.') || name.Contains(':'))
        {
            return Fail("A type needs a name", "0016");
        }
        if (CompilerLeave.NowLeave == null)
        {
            // build compiles every file twice: the type of the first pass is replaced
            CompilerLeave.Tree.Remove(name);
        }
        CompilerLeave leave = new CompilerLeave(name, "type");
        // Not auto closed: the type becomes the current leave, so members compiled inside register
        // under it. finally restores the outer leave even when Compile throws.
        CompilerLeave.OpenLeave(leave, false);
        try
        {
            return "open:type " + name + "\n" + Compiler.Compile(code.Substring(open + 1, code.Length - open - 2)) + "\nclose:type ";
        }
        finally
        {
            CompilerLeave.CloseLeave(leave);
        }
    }

    /// <summary>
    /// Without = the value is null. At top level the name goes into the tree and engine:space;
    /// inside an action it is a local ([I]obj); inside a type it is a member ([U]obj), kept as
    /// action when the value starts with "(".
    /// </summary>
    static string MemberOps(string code)
    {
        int set = Find(code, "=");
        string name = (set < 0 ? code : code.Substring(0, set)).Trim();
        string value = set < 0 ? "null" : code.Substring(set + 1).Trim();
        if (!IsPath(name) || name.Contains('.') || name.Contains(':') || value.Length == 0)
        {
            return Fail("A member needs a name and a value: " + code, "0014");
        }
        CompilerLeave now = CompilerLeave.NowLeave;
        if (now == null)
        {
            CompilerLeave.Tree[name] = new CompilerLeave(name, "object");
            return Compiler.CompileValue(value) + "\nengine:space " + name;
        }
        if (now.Type != "type")
        {
            return Compiler.CompileValue(value) + "\nengine:[I]obj " + name;
        }
        CompilerLeave leave = new CompilerLeave(name, value.StartsWith('(') ? "action" : "object");
        CompilerLeave.OpenLeave(leave, false);
        try
        {
            return Compiler.CompileValue(value) + "\nengine:[U]obj " + name;
        }
        finally
        {
            CompilerLeave.CloseLeave(leave);
        }
    }

    static string ForeachOps(string head, string body)
    {
        // Split at the last colon so the list itself may carry a prefix: "out:l<:i" gives list
        // "out:l<" and name "i". A colon at index 0 leaves no list.
        int split = head.LastIndexOf(':');
        string name = split < 0 ? "" : head.Substring(split + 1).Trim();
        string list = split < 1 ? "" : head.Substring(0, split).Trim();
        if (!IsPath(name) || name.Contains('.') || name.Contains(':') || list.Length == 0)
        {
            return Fail("foreach needs (list<:name)", "0014");
        }
        return Compiler.VRAction(body, false, frameStart, frameEnd) + "\n" + Compiler.CompileValue(list) + "\ntask:doforeach " + name;
    }

    static string IfOps(string code)
    {
        if (!Head(code, out string cond, out string body, out string tail))
        {
            return "";
        }
        // Order on the stack: body block, then condition, then doif.
        string result = Block(body) + "\n" + Compiler.CompileValue(cond) + "\ntask:doif ";
        if (tail.Length == 0)
        {
            return result;
        }
        if (Word(tail) != "else")
        {
            return Fail("Unknown statement after if: " + tail, "0013");
        }
        // Substring(4) skips the word else.
        return result + "\n" + ElseOps(tail.Substring(4).TrimStart());
    }

    static string ElseOps(string code)
    {
        // else if: the whole if statement becomes the else block.
        if (Word(code) == "if")
        {
            return Block(code) + "\ntask:doelse ";
        }
        if (!code.StartsWith('{') || Close(code, 0) != code.Length - 1)
        {
            return Fail("else needs a body in { }", "0015");
        }
        return Block(code.Substring(1, code.Length - 2)) + "\ntask:doelse ";
    }

    // "(head){body}tail" -> head, body, tail
    static bool Head(string code, out string head, out string body, out string tail)
    {
        head = body = tail = "";
        // After ")" only white space may come before "{". A missing bracket at any step gives -1
        // and the error.
        int close = code.StartsWith('(') ? Close(code, 0) : -1;
        int open = close < 0 ? -1 : code.IndexOf('{', close);
        int end = open < 0 || code.Substring(close + 1, open - close - 1).Trim() != "" ? -1 : Close(code, open);
        if (end < 0)
        {
            Fail("Expected (...){...}: " + code, "0015");
            return false;
        }
        head = code.Substring(1, close - 1);
        body = code.Substring(open + 1, end - open - 1);
        tail = code.Substring(end + 1).Trim();
        return true;
    }

    static string Block(string code)
    {
        // Backslashes become \a before newlines become \n; the other order would turn each new \n
        // into \an. The body then fits on one command line.
        return "drop:string " + Compiler.Compile(code).Replace("\\", "\\a").Replace("\n", "\\n");
    }

    /// <summary>
    /// Split at the last operator of the lowest level, so operators of one level group to the left:
    /// "a-b-c" is (a-b) then c, and "a+b*c" splits at +.
    /// </summary>
    static string ValueOps(string code)
    {
        List<KeyValuePair<int, string>> ops = Operators(code);
        foreach (string[] level in levels)
        {
            KeyValuePair<int, string> op = ops.LastOrDefault(o => level.Contains(o.Value));
            if (op.Value != null)
            {
                string left = code.Substring(0, op.Key).Trim();
                string right = code.Substring(op.Key + op.Value.Length).Trim();
                if (left.Length == 0 || right.Length == 0)
                {
                    return Fail("Operator " + op.Value + " needs two values: " + code, "0014");
                }
                // Left is pushed before right, then the calc op takes both.
                return Compiler.CompileValue(left) + "\n" + Compiler.CompileValue(right) + "\ncalc:" + calcs[op.Value] + " ";
            }
        }
        // Tested after the operators, so "!a && b" is (!a) && b.
        if (code.StartsWith('!'))
        {
            return Compiler.CompileValue(code.Substring(1)) + "\ndrop:inv_bool ";
        }
        // A quoted string only when the only other quote is the last character.
        if (code.Length > 1 && code.StartsWith('"') && code.IndexOf('"', 1) == code.Length - 1)
        {
            return "drop:string " + code.Substring(1, code.Length - 2);
        }
        // int before long before double: 3000000000 is too big for int and becomes [64]I, and 1.5
        // becomes [8]D.
        if (int.TryParse(code, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _))
        {
            return "drop:[32]I " + code;
        }
        if (long.TryParse(code, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _))
        {
            return "drop:[64]I " + code;
        }
        if (double.TryParse(code, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _))
        {
            return "drop:[8]D " + code;
        }
        switch (code)
        {
            case "true":
                return "drop:bool ";
            case "false":
                return "drop:bool false";
            case "null":
                return "drop:null ";
            case "this":
                return "drop:this ";
        }
        // "(x)" is grouping; "(params){body}" is an action whose parameters are declared as locals
        // at the start of its frame.
        if (code.StartsWith('('))
        {
            int close = Close(code, 0);
            if (close == code.Length - 1)
            {
                return Compiler.CompileValue(code.Substring(1, close - 1));
            }
            if (!Head(code, out string param, out string body, out string tail) || tail.Length > 0)
            {
                return Fail("Unknown value: " + code, "0014");
            }
            string start = frameStart;
            foreach (string p in Arguments(param))
            {
                if (!IsPath(p) || p.Contains('.') || p.Contains(':'))
                {
                    return Fail("Bad parameter name: " + p, "0014");
                }
                start += "engine:[I]obj " + p + "\n";
            }
            return Compiler.VRAction(body, false, start, frameEnd);
        }
        if (code.EndsWith(')'))
        {
            return CallOps(code);
        }
        if (!IsPath(code))
        {
            return Fail("Unknown value: " + code, "0014");
        }
        return Get(code);
    }

    // the runtime looks up frame variables by their whole name, so they have no members
    static string Get(string path)
    {
        string get = takwin_e.GetConvert(path);
        return get.StartsWith("engine:[I]get ") && get.Contains('/') ? Fail("A local variable has no members: " + path, "0017") : get;
    }

    static string CallOps(string code)
    {
        int open = code.IndexOf('(');
        if (open < 0 || Close(code, open) != code.Length - 1)
        {
            return Fail("Unknown value: " + code, "0014");
        }
        string name = code.Substring(0, open).Trim();
        // Arguments are compiled in reverse order, so the first one is pushed last and ends on
        // top.
        string args = string.Concat(Enumerable.Reverse(Arguments(code.Substring(open + 1, code.Length - open - 2))).Select(a => Compiler.CompileValue(a) + "\n"));
        if (Word(name) == "new")
        {
            name = name.Substring(3).Trim();
            return IsPath(name) ? args + "engine:new " + name : Fail("new needs a type name: " + code, "0014");
        }
        // "o.m>(...)": the object is pushed before the method. For example, l.add>(1) pushes 1, l
        // and l.add, then invokes.
        if (name.EndsWith('>'))
        {
            name = name.Substring(0, name.Length - 1);
            int dot = name.LastIndexOf('.');
            if (dot < 1 || !IsPath(name))
            {
                return Fail("A method call needs object.method>(...): " + code, "0014");
            }
            return args + Get(name.Substring(0, dot)) + "\n" + Get(name) + "\ntask:invoke ";
        }
        if (!IsPath(name))
        {
            return Fail("Unknown value: " + code, "0014");
        }
        return args + Get(name) + "\ntask:invoke ";
    }

    // the binary operators outside quotes and brackets: position and text
    static List<KeyValuePair<int, string>> Operators(string code)
    {
        List<KeyValuePair<int, string>> result = [];
        int depth = 0;
        bool quote = false;
        // Set once a value has been seen since the last operator. An operator only counts after
        // one, so the minus in "-1" or "a*-1" stays with its value.
        bool operand = false;
        for (int i = 0; i < code.Length; i++)
        {
            char c = code[i];
            if (c == '"')
            {
                quote = !quote;
            }
            if (quote || c == '"')
            {
                operand = true;
                continue;
            }
            if ("({[".Contains(c))
            {
                depth++;
            }
            else if (")}]".Contains(c))
            {
                depth--;
            }
            if (depth > 0 || char.IsWhiteSpace(c) || ")}]".Contains(c))
            {
                operand |= !char.IsWhiteSpace(c);
                continue;
            }
            string two = i + 1 < code.Length ? code.Substring(i, 2) : "";
            // Two-character operators are tried first, so "<=" is never read as "<".
            string op = calcs.ContainsKey(two) ? two : calcs.ContainsKey(c.ToString()) ? c.ToString() : null;
            string after = code.Substring(i + 1).TrimStart();
            if (op == "<" && (after.Length == 0 || after[0] == '.' || after[0] == ':'))
            {
                op = null; // l< is the list's content
            }
            if (op == ">" && after.StartsWith('(') && i > 0 && IsName(code[i - 1]))
            {
                op = null; // o.m>(...) is a method call
            }
            if (op != null && operand)
            {
                result.Add(new KeyValuePair<int, string>(i, op));
                operand = false;
                // Skips the second character of a two-character operator.
                i += op.Length - 1;
                continue;
            }
            operand = true;
        }
        return result;
    }

    // the index of the bracket closing the one at open, or -1
    static int Close(string code, int open)
    {
        int depth = 0;
        bool quote = false;
        for (int i = open; i < code.Length; i++)
        {
            char c = code[i];
            // Brackets inside quotes are not counted.
            if (c == '"')
            {
                quote = !quote;
            }
            else if (!quote && "({[".Contains(c))
            {
                depth++;
            }
            else if (!quote && ")}]".Contains(c) && --depth == 0)
            {
                return i;
            }
        }
        return -1;
    }

    // the first = that is not part of ==, !=, <= or >=
    static int Find(string code, string sign)
    {
        // Only at depth 0 and outside quotes.
        int depth = 0;
        bool quote = false;
        for (int i = 0; i < code.Length; i++)
        {
            char c = code[i];
            if (c == '"')
            {
                quote = !quote;
            }
            else if (!quote && "({[".Contains(c))
            {
                depth++;
            }
            else if (!quote && ")}]".Contains(c))
            {
                depth--;
            }
            else if (!quote && depth == 0 && code.Substring(i).StartsWith(sign)
                && (i + 1 >= code.Length || code[i + 1] != '=') && (i == 0 || !"=!<>".Contains(code[i - 1])))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Splits at top level commas. An empty string gives no arguments, but "a," gives "a" and "".
    /// </summary>
    static List<string> Arguments(string code)
    {
        List<string> result = [];
        int depth = 0;
        bool quote = false;
        int start = 0;
        for (int i = 0; i <= code.Length; i++)
        {
            // A comma past the end flushes the last argument.
            char c = i < code.Length ? code[i] : ',';
            if (c == '"')
            {
                quote = !quote;
            }
            else if (!quote && "({[".Contains(c))
            {
                depth++;
            }
            else if (!quote && ")}]".Contains(c))
            {
                depth--;
            }
            else if (!quote && depth == 0 && c == ',')
            {
                result.Add(code.Substring(start, i - start).Trim());
                start = i + 1;
            }
        }
        return result.Count == 1 && result[0].Length == 0 ? [] : result;
    }

    static string Word(string code)
    {
        return new string(code.TakeWhile(IsName).ToArray());
    }

    static bool IsName(char c)
    {
        return char.IsLetterOrDigit(c) || c == '_';
    }

    static bool IsPath(string code)
    {
        // ":" and "<" are allowed for path prefixes and list content.
        return code.Length > 0 && code.All(c => IsName(c) || c == '.' || c == ':' || c == '<');
    }

    /// <summary>
    /// Records the error and returns "", which callers pass on as not handled.
    /// </summary>
    static string Fail(string message, string number)
    {
        new CompilerError(message, number);
        return "";
    }
}

// removes // comments and ends each line with ; so that Compile can split the statements
public class takwinAddon : CompilerAddon
{
    public override string Rest(string code)
    {
        string[] lines = code.Replace("\r", "").Split('\n');
        for (int l = 0; l < lines.Length; l++)
        {
            string line = lines[l];
            bool quote = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    quote = !quote;
                }
                else if (!quote && line[i] == '/' && i + 1 < line.Length && line[i + 1] == '/')
                {
                    line = line.Substring(0, i);
                    break;
                }
            }
            string end = line.TrimEnd();
            // No ; after blank lines or lines ending in , or (, so a call or list can go on in the
            // next line.
            lines[l] = end.Length == 0 || end.EndsWith(',') || end.EndsWith('(') ? line : line + ";";
        }
        return string.Join("\n", lines);
    }
}
