/*
 * Registers the engine's built-in commands and implements each one. Every handler receives the
 * command's mode text and the running launcher. It pops operands off the launcher's object stack
 * with Target and pushes results with Drop, so commands talk to each other only through that stack
 * and through shared engine state: the target type and controller, Statics, Types and the ":SV"
 * scope addon. Literal commands parse mode, control commands pop oAction values and run them on
 * the same launcher, and get/set commands walk slash-separated paths through nested dictionaries.
 */
namespace Radiant.Core;

public class CoreObjects
{
    /// <summary>
    /// Holds the condition of the most recent doif so a later doelse runs only when it was false;
    /// being static, it is shared by every engine and launcher, and a nested doif overwrites it.
    /// </summary>
    public static bool IfBoolen = false;
    /// <summary>
    /// Remaining commands captured by AfterAction and reinstalled by StartAfter; null until
    /// AfterAction has run once.
    /// </summary>
    public static List<Task> CommandsAfter; 

    /// <summary>
    /// Escape table: a backslash followed by a key is replaced by its value, e.g. "\e" becomes ";"
    /// and "\s" becomes ",".
    /// </summary>
    private static Dictionary<string,string> replaces = new Dictionary<string, string>()
    {
        {"n", "\n"},
        {"e", ";"},
        {"a", "\\"},
        {"s", ","},
        {"t", "\""},
        {"c", "'"},
    };
    
    /// <summary>
    /// Maps command names to handlers in the engine dictionary; Dictionary.Add throws on a
    /// duplicate name, so running Install twice on one engine fails.
    /// </summary>
    public static void Install(Engine engine)
    {
        engine.Add("drop:null", NullAction);
        
        engine.Add("task:after", AfterAction);
        engine.Add("task:break", BreakAction);
        
        // The mode text is the literal itself, parsed with invariant culture: "drop:[16]I 300"
        // pushes short 300, while "drop:[8]I 300" throws because 300 exceeds sbyte's range of
        // -128..127.
        engine.Add("drop:[8]I", Integer8Action);
        engine.Add("drop:[16]I", Integer16Action);
        engine.Add("drop:[32]I", Integer32Action);
        engine.Add("drop:[64]I", Integer64Action);
        engine.Add("drop:[A]I", IntegerAutoAction);
        engine.Add("drop:[B8]I", IntegerB8Action);
        engine.Add("drop:[B16]I", IntegerB16Action);
        engine.Add("drop:[B32]I", IntegerB32Action);
        engine.Add("drop:[B64]I", IntegerB64Action);
        engine.Add("drop:[BA]I", IntegerBAutoAction);
        engine.Add("drop:[4]D", Decimal4Action);
        engine.Add("drop:[8]D", Decimal8Action);
        engine.Add("drop:[16]D", Decimal16Action);

        engine.Add("open:launcher", OpenLauncherAction);
        engine.Add("close:launcher", CloseLauncherAction);
        
        engine.Add("open:type", OpenTypeAction);
        engine.Add("close:type", CloseTypeAction);

        engine.Add("open:frame", OpenFrameAction);
        engine.Add("close:frame", CloseFrameAction);
        
        engine.Add("engine:[U]obj", uObjectAction);
        engine.Add("engine:[Q]obj", scuObjectAction);
        engine.Add("engine:[I]obj", TVObjectAction);
        
        engine.Add("engine:[L]get", uGetAction);
        engine.Add("engine:[P]get", upGetAction);
        engine.Add("engine:[O]get", StaticGetAction);
        engine.Add("engine:[I]get", TVGetAction);
        
        engine.Add("engine:[L]set", uSetAction);
        engine.Add("engine:[P]set", upSetAction);
        engine.Add("engine:[O]set", StaticSetAction);
        engine.Add("engine:[I]set", TVSetAction);
        
        engine.Add("engine:new", NewAction);
        engine.Add("engine:space", SpaceAction);
        
        engine.Add("drop:this", GetThisAction);
        
        engine.Add("drop:string", StringAction);
        engine.Add("drop:char", CharAction);
        engine.Add("drop:bool", BoolAction);
        
        engine.Add("drop:action", ActionAction);
        
        engine.Add("task:invoke", InvokeAction);
        engine.Add("task:sub_invoke", SubInvokeAction);
        
        engine.Add("task:doif", IfAction);
        engine.Add("task:doelse", ElseAction);
        engine.Add("drop:inv_bool", IBoolAction);

        engine.Add("task:dofor", ForAction);
        engine.Add("task:dowhile", WhileAction);
        
        engine.Add("task:doforeach", ForeachAction);
    }
    
    #region "Gate"
    
    public static void GetThisAction(string mode, Engine.Launcher launcher)
    {
        // Pushes the controller that L and P commands read, which is null until a program or
        // instance has set it.
        launcher.Drop(launcher.engine.TargetController);
    }
    
    public static void OpenLauncherAction(string mode, Engine.Launcher launcher)
    {
        // The constructor registers the launcher in engine.Launchers and nothing else keeps it, so
        // it is reached only as the last entry through GetLauncher.
        new Engine.Launcher(launcher.engine);
    }
    
    public static void CloseLauncherAction(string mode, Engine.Launcher launcher)
    {
        // Removes the last registered launcher, which is not necessarily this one.
        launcher.Close();
    }
    
    /// <summary>
    /// Pops top first, so the script must push the count before the action; a count of 0 or less
    /// runs nothing, and values the body drops pile up on the shared stack.
    /// </summary>
    public static void ForAction(string mode, Engine.Launcher launcher)
    {
        var act = (oAction)launcher.Target();
        var s = (int)launcher.Target();

        for (int i = 0; i < s; i++)
        {
            act.Invoke(launcher);
        }
    }
    
    /// <summary>
    /// Pops the condition action (top) and then the body; each pass runs the condition, pops the
    /// bool it must leave behind, and stops before the body when it is false, so a first false
    /// means the body never runs.
    /// </summary>
    public static void WhileAction(string mode, Engine.Launcher launcher)
    {
        var src = (oAction)launcher.Target();
        var act = (oAction)launcher.Target();

        while (true)
        {
            src.Invoke(launcher);
            
            var ac = (bool)launcher.Target();
            if (!ac)
                break;
            
            act.Invoke(launcher);
        }
    }
    
    /// <summary>
    /// Pops the list (top) and then the body; each element is bound to the variable named by mode
    /// through Soa, which overwrites the nearest existing binding or adds one to the innermost
    /// frame, so the variable keeps the last element afterwards.
    /// </summary>
    public static void ForeachAction(string mode, Engine.Launcher launcher)
    {
        var target = (List<object>)launcher.Target();
        var act = (oAction)launcher.Target();
        
        foreach (var i in target)
        {
            ((SubVariables)launcher.engine.addons[":SV"]).Soa(mode, i);
            
            act.Invoke(launcher);
        }
    }

    #endregion
    
    public static void NullAction(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(null);
    }
    
    #region "Tasks"
    
    /// <summary>
    /// Sets the stop flag so Start's loop returns at its next check, saves a copy of the command
    /// list without its first entry, empties the list, then runs the popped action; StartAfter can
    /// later resume the saved commands.
    /// </summary>
    public static async void AfterAction(string mode, Engine.Launcher launcher)
    {
        launcher.Stop();
        CommandsAfter = launcher.Commands.ToList();
        launcher.Commands.Clear();
        if (CommandsAfter.Count > 0)
            CommandsAfter.RemoveAt(0);
        
        ((oAction)launcher.Target()).Invoke(launcher);
    }
    
    /// <summary>
    /// Swaps the saved list into the launcher and runs it; calling this before AfterAction installs
    /// a null list.
    /// </summary>
    public static void StartAfter(Engine.Launcher launcher)
    {
        launcher.Commands = CommandsAfter;
        launcher.Start();
    }
    
    public static void IBoolAction(string mode, Engine.Launcher launcher)
    {
        // Pops a bool and pushes its negation; a non-bool on top makes the cast throw.
        launcher.Drop(!(bool)launcher.Target());
    }
    #endregion
    
    #region "Integer"
    public static void Integer8Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(sbyte.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void Integer16Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(short.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void Integer32Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(int.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void Integer64Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(long.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    /// <summary>
    /// IntPtr is native-sized, so the accepted range depends on whether the process is 32- or
    /// 64-bit; [BA] behaves the same with UIntPtr.
    /// </summary>
    public static void IntegerAutoAction(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(IntPtr.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void IntegerB8Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(byte.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void IntegerB16Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(ushort.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void IntegerB32Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(uint.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void IntegerB64Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(ulong.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void IntegerBAutoAction(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(UIntPtr.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    #endregion
    
    #region "Float"
    /// <summary>
    /// Sizes are bytes: 4 is float, 8 is double and 16 is decimal; "." is always the decimal
    /// separator regardless of machine culture.
    /// </summary>
    public static void Decimal4Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(float.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void Decimal8Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(double.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    
    public static void Decimal16Action(string mode, Engine.Launcher launcher)
    {
        launcher.Drop(decimal.Parse(mode, System.Globalization.CultureInfo.InvariantCulture));
    }
    #endregion
    
    #region "Logic"
    
    /// <summary>
    /// Pops the condition (top) and then the code string, so the script pushes the code first; when
    /// true the code runs as a nested command list on the same launcher through Multi.
    /// </summary>
    public static void IfAction(string mode, Engine.Launcher launcher)
    {
        IfBoolen = (bool)launcher.Target();
        string code = (string)launcher.Target();

        if (IfBoolen)
        {
            launcher.Multi(code);
            IfBoolen = true;
        }
    }

    /// <summary>
    /// Pops its code and runs it only when the last doif was false; if no doif has run, the initial
    /// false lets it run.
    /// </summary>
    public static void ElseAction(string mode, Engine.Launcher launcher)
    {
        string code = (string)launcher.Target();
        if (!IfBoolen)
        {
            launcher.Multi(code);
        }
    }
    #endregion

    #region "Object"
    
    public static void BoolAction(string mode, Engine.Launcher launcher)
    {
        // An empty mode or exactly "true" gives true; anything else, including "True", gives
        // false.
        launcher.Drop(string.IsNullOrEmpty(mode) || mode == "true");
    }
    
    public static void uObjectAction(string mode, Engine.Launcher launcher)
    {
        // Adds the popped value as a member of the open type; it throws when no type is open or
        // the name already exists.
        launcher.engine.TargetType.Add(mode, launcher.Target());
    }
    
    public static void scuObjectAction(string mode, Engine.Launcher launcher)
    {
        // Mode is "Type|name": "Math|pi" pops the top value into the dictionary at Statics["Math"]
        // under "pi"; that entry must be a Dictionary<string,object>, and a mode without "|"
        // throws on split[1].
        var split = mode.Split('|');
        var typ = split[0];
        var name = split[1];
        ((Dictionary<string,object>)launcher.engine.Statics[typ]).Add(name, launcher.Target());
    }
    
    /// <summary>
    /// Adds to the innermost frame; it throws if no frame is open or the name already exists in
    /// that frame.
    /// </summary>
    public static void TVObjectAction(string mode, Engine.Launcher launcher)
    {
        ((SubVariables)launcher.engine.addons[":SV"]).Add(mode, launcher.Target());
    }

    #endregion
    public static void BreakAction(string mode, Engine.Launcher launcher)
    {
        // Start checks the flag before each command, so the commands after this one do not run.
        launcher.Stop();
    }

    public static void OpenTypeAction(string mode, Engine.Launcher launcher)
    {
        // Makes the new type the target of [U]obj and registers it under mode; Types.Add throws if
        // a type with that name exists.
        var type = new Type() {key = mode, engine = launcher.engine};
        
        launcher.engine.TargetType = type;
        
        launcher.engine.Types.Add(mode, type);
    }
    
    public static void CloseTypeAction(string mode, Engine.Launcher launcher)
    {
        launcher.engine.TargetType = null;
    }
    
    /// <summary>
    /// Pushes an empty innermost scope; each open:frame must be matched by close:frame, which
    /// removes the innermost one.
    /// </summary>
    public static void OpenFrameAction(string mode, Engine.Launcher launcher)
    {
        ((SubVariables)launcher.engine.addons[":SV"]).Open();
    }
    
    public static void CloseFrameAction(string mode, Engine.Launcher launcher)
    {
        ((SubVariables)launcher.engine.addons[":SV"]).Close();
    }

    public static void SpaceAction(string mode, Engine.Launcher launcher)
    {
        // Adds a top-level static that O get/set paths start from; a repeated name throws.
        launcher.engine.Statics.Add(mode, launcher.Target());
    }

    /// <summary>
    /// Copies each member of the template into a fresh Type, so instances get their own member
    /// dictionary while the values themselves are shared references. When "main" is an oAction it
    /// runs with the instance as controller, and the previous controller is restored afterwards. If
    /// "main" exists but is not an oAction, nothing is pushed, and an unknown type name throws.
    /// </summary>
    public static void NewAction(string mode, Engine.Launcher launcher)
    {
        var type = new Type() {key = launcher.engine.Types[mode].key, engine = launcher.engine};
        
        foreach (var kvp in launcher.engine.Types[mode])
            type.Add(kvp.Key, kvp.Value);

        if (type.ContainsKey("main"))
        {
            if (type["main"] is oAction act)
            {

                var dc = launcher.engine.TargetController;
                launcher.engine.TargetController = type;
                
                act.Invoke(launcher);
                
                launcher.engine.TargetController = dc;
            }
            else
                return;
        }
        
        launcher.Drop(type);
    }

    public static void ActionAction(string mode, Engine.Launcher launcher)
    {
        // Pops a value and stores its text as script code, which RadiantAction.Invoke later runs
        // through Multi.
        launcher.Drop(new RadiantAction() {engine = launcher.engine,  value = launcher.Target().ToString()});
    }

    /// <summary>
    /// Walks a path from the controller: "a/b/c" looks up "a", then "b" inside it, then reads "c".
    /// A missing key at any level returns without pushing, leaving the stack one item short, and
    /// intermediate values must be Dictionary&lt;string,object&gt;.
    /// </summary>
    public static void upGetAction(string mode, Engine.Launcher launcher)
    {
        var cc = launcher.engine.TargetController;
        var d = mode.AsSpan();
        int l = 0;
        int i = d.IndexOf('/');
        while (i != -1)
        {
            var k = d.Slice(l, i-l).ToString();
            if (!cc.TryGetValue(k, out var n))
                return;
            cc = (Dictionary<string, object>?)n;
            
            l = i+1;
            // IndexOf on the slice gives a position relative to l, so l is added back: in "a/b/c"
            // the second search over "b/c" finds 1, giving i = 3.
            i = d.Slice(l).IndexOf('/');
            if (i != -1)
                i += l;
        }

        string j = d.Slice(l).ToString();

        if (cc.TryGetValue(j, out var m))
            launcher.Drop(m);
    }

    public static void uGetAction(string mode, Engine.Launcher launcher)
    {
        // The indexer throws KeyNotFoundException on a missing member, unlike the P form.
        launcher.Drop(launcher.engine.TargetController[mode]);
    }

    /// <summary>
    /// Without a slash this is a direct Statics lookup; otherwise "cfg/ui/width" reads
    /// Statics["cfg"]["ui"]["width"], and any missing key or non-dictionary intermediate throws.
    /// </summary>
    public static void StaticGetAction(string mode, Engine.Launcher launcher)
    {
        var span = mode.AsSpan();
        var firstSlash = span.IndexOf('/');
        
        if (firstSlash == -1)
        {
            launcher.Drop(launcher.engine.Statics[mode]);
            return;
        }

        Dictionary<string, object> current = (Dictionary<string, object>)launcher.engine.Statics[span.Slice(0, firstSlash).ToString()];

        int start = firstSlash + 1;
        int nextSlash = span.Slice(start).IndexOf('/');

        while (nextSlash != -1)
        {
            // Converts the relative index from the slice into an absolute one.
            nextSlash += start; 
            current = (Dictionary<string, object>)current[span.Slice(start, nextSlash - start).ToString()];

            start = nextSlash + 1;
            nextSlash = span.Slice(start).IndexOf('/');
        }
        
        launcher.Drop(current[span.Slice(start).ToString()]);
    }
    
    public static void TVGetAction(string mode, Engine.Launcher launcher)
    {
        SubVariables v = launcher.engine.addons[":SV"] as SubVariables;
        // Get searches from the innermost frame outward and returns null when the name is unbound,
        // so an unknown name pushes null instead of failing.
        launcher.Drop(v.Get(mode));
    }
    
    /// <summary>
    /// Walks every segment except the last like P get, but a missing intermediate throws here; the
    /// final segment is created or overwritten.
    /// </summary>
    public static void upSetAction(string mode, Engine.Launcher launcher)
    {
        var cc = launcher.engine.TargetController;
        var d = mode.AsSpan();
        int l = 0;
        int i = d.IndexOf('/');
        while (i != -1)
        {
            cc = (Dictionary<string, object>?)cc[d.Slice(l, i-l).ToString()];
            
            l = i+1;
            i = d.Slice(l).IndexOf('/');
            if (i != -1)
                i += l;
        }

        cc[d.Slice(l).ToString()] =launcher.Target();
    }
    
    public static void uSetAction(string mode, Engine.Launcher launcher)
    {
        // Writes to the current controller, the instance or cloned program, not to the type
        // template.
        launcher.engine.TargetController[mode] = launcher.Target();
    }

    /// <summary>
    /// Mirrors StaticGetAction: only the last segment may be new, and every earlier one must
    /// already exist as a dictionary.
    /// </summary>
    public static void StaticSetAction(string mode, Engine.Launcher launcher)
    {
        var span = mode.AsSpan();
        var firstSlash = span.IndexOf('/');
        
        if (firstSlash == -1)
        {
            launcher.engine.Statics[mode] = launcher.Target();
            return;
        }

        Dictionary<string, object> current = (Dictionary<string, object>)launcher.engine.Statics[span.Slice(0, firstSlash).ToString()];

        int start = firstSlash + 1;
        int nextSlash = span.Slice(start).IndexOf('/');

        while (nextSlash != -1)
        {
            nextSlash += start; 
            current = (Dictionary<string, object>)current[span.Slice(start, nextSlash - start).ToString()];

            start = nextSlash + 1;
            nextSlash = span.Slice(start).IndexOf('/');
        }
        
        current[span.Slice(start).ToString()] = launcher.Target();
    }
    
    /// <summary>
    /// Overwrites the nearest existing binding, or else adds the name to the innermost frame.
    /// </summary>
    public static void TVSetAction(string mode, Engine.Launcher launcher)
    {
        ((SubVariables)launcher.engine.addons[":SV"]).Soa(mode, launcher.Target());
    }

    #region "System"

    /// <summary>
    /// Pops an action and runs it synchronously on this launcher.
    /// </summary>
    public static void InvokeAction(string mode, Engine.Launcher launcher)
    {
        ((oAction)launcher.Target()).Invoke(launcher);
    }
    
    /// <summary>
    /// Runs the action on a new thread with the same launcher and returns at once, so the action
    /// and the following commands use the stack and engine state at the same time.
    /// </summary>
    public static void SubInvokeAction(string mode, Engine.Launcher launcher)
    {
        var act = (oAction)launcher.Target();
        
        new Thread(() =>
        {
            act.Invoke(launcher);
        }).Start();
    }
    #endregion

    public static void StringAction(string mode, Engine.Launcher launcher)
    {
        // Splits on a doubled backslash first so an escaped backslash can't start another escape:
        // the text a\\e becomes a\e, while a\e becomes a;.
        string[] pieces = mode.Split("\\\\");

        for (int i = 0; i < pieces.Length; i++)
        {
            string c = pieces[i];
            foreach (var r in replaces)
            {
                c = c.Replace("\\"+r.Key, r.Value);
            }

            pieces[i] = c;
        }
        
        launcher.Drop(string.Join("\\", pieces));
    }

    public static void CharAction(string mode, Engine.Launcher launcher)
    {
        // Applies the same table without the doubled-backslash pass and pushes a string, not a
        // char, so the result can be longer than one character.
        foreach (var r in replaces)
        {
            mode = mode.Replace("\\"+r.Key, r.Value);
        }
        launcher.Drop(mode);
    }
}
