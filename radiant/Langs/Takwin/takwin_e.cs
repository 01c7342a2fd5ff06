/*
 * Turns Takwin variable reads and assignments into Compiler output. It first picks a path mode: an
 * explicit out, in or local prefix from takwin.Langwords, or else, while AutoPath is on,
 * twhelper.FindPath on the first dotted segment, falling back to inclass when AutoPath is off. The
 * dotted name is then split and passed to Compiler.VRGet, or, with a compiled value, to
 * Compiler.VRSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Radiant.Langs.Takwin;

public class takwin_e
{
    public static bool AutoPath = true;
    public static string GetConvert(string code)
    {
        // Every "<" becomes ".content", so items< becomes items.content and reads the storage
        // field of a list or dict.
        code = code.Replace("<", ".content");
        var valuepath = Compiler.ClearSpace(code);
        if (valuepath.Contains('.'))
        {
            // Only the leading segment decides the path: for a.b.c, FindPath checks a.
            valuepath = valuepath.Split('.').First();
        }
        Compiler.PathMode path;
        code = Compiler.ClearSpace(code);
        // Split at the first colon only. An empty prefix or an empty remainder raises a
        // CompilerError, and the method returns an empty string.
        if (code.Contains(':'))
        {
            var parts = code.Split(':', 2);
            if (parts[0].Length == 0)
            {
                new CompilerError("The type of call must be entered.", "0012");
                return "";
            }

            if (parts[1].Length == 0)
            {
                new CompilerError("Nothing can be called", "0011");
                return "";
            }
        }
        else if (code.Length == 0)
        {
            new CompilerError("Nothing can be called", "0011");
            return "";
        }
        path = Compiler.PathMode.auto;
        if (code.StartsWith(takwin.Langwords["out"] + ":"))
        {
            path = Compiler.PathMode.outclass;
            // Removes the prefix and its colon so that only the dotted name reaches VRGet.
            code = code.Remove(0, takwin.Langwords["out"].Length + 1);
        }
        else if (code.StartsWith(takwin.Langwords["in"] + ":"))
        {
            path = Compiler.PathMode.inaction;
            code = code.Remove(0, takwin.Langwords["in"].Length + 1);
        }
        else if (code.StartsWith(takwin.Langwords["local"] + ":"))
        {
            path = Compiler.PathMode.inclass;
            code = code.Remove(0, takwin.Langwords["local"].Length + 1);
        }
        else if (AutoPath)
        {
            // Left unprefixed, the scope is inferred by searching for the leading name.
            path = twhelper.FindPath(valuepath);
        }
        else
        {
            path = Compiler.PathMode.inclass;
        }
        return Compiler.VRGet(code.Split('.'), path);
    }

    public static string SetConvert(string key_code, string value_code)
    {
        var valuepath = Compiler.ClearSpace(key_code);
        if (valuepath.Contains('.'))
        {
            valuepath = valuepath.Split('.').First();
        }
        Compiler.PathMode path;
        path = Compiler.PathMode.auto;
        if (key_code.StartsWith(takwin.Langwords["out"] + ":"))
        {
            path = Compiler.PathMode.outclass;
            key_code = key_code.Remove(0, takwin.Langwords["out"].Length + 1);
        }
        else if (key_code.StartsWith(takwin.Langwords["in"] + ":"))
        {
            path = Compiler.PathMode.inaction;
            key_code = key_code.Remove(0, takwin.Langwords["in"].Length + 1);
        }
        else if (key_code.StartsWith(takwin.Langwords["local"] + ":"))
        {
            path = Compiler.PathMode.inclass;
            key_code = key_code.Remove(0, takwin.Langwords["local"].Length + 1);
        }
        else if (AutoPath)
        {
            path = twhelper.FindPath(valuepath);
        }
        else
        {
            path = Compiler.PathMode.inclass;
        }
        // The value is compiled only after the key's path mode has been fixed.
        var value = Compiler.CompileValue(value_code);
        return Compiler.VRSet(key_code.Split('.'), path, value);
    }
}
