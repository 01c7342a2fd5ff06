using System;
using System.Linq;
using System.Numerics;

namespace Radiant.Langs.Takwin;

public class twhelper
{
    public static Compiler.PathMode FindPath(string main_key)
    {
        var pht = CompilerLeave.GetPath(CompilerLeave.NowLeave);
        pht.Reverse();
        foreach (var itm in pht)
        {
            if (itm.Type == "type")
            {
                if (itm.ContainsKey(main_key))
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
