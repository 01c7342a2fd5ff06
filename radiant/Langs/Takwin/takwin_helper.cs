/*
 * Infers where a bare name lives: inclass if an enclosing "type" leave holds it, outclass if the
 * top tree does, otherwise inaction.
 */
using System;
using System.Linq;
using System.Numerics;

namespace Radiant.Langs.Takwin;

public class twhelper
{
    public static Compiler.PathMode FindPath(string main_key)
    {
        var path = CompilerLeave.GetPath(CompilerLeave.NowLeave);
        path.Reverse();
        // Every match returns inclass, so the scan order does not change the result.
        foreach (var leave in path)
        {
            if (leave.Type == "type")
            {
                if (leave.ContainsKey(main_key))
                {
                    return Compiler.PathMode.inclass;
                }
            }
        }

        if (CompilerLeave.Tree.ContainsKey(main_key))
        {
            return Compiler.PathMode.outclass;
        }

        return Compiler.PathMode.inaction;
    }
}
