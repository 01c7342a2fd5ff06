/*
 * Holds the interpreter core: the engine is a table from command name to handler, plus shared
 * state such as the launcher list, addons, Statics, Types and the current target type and
 * controller. A Launcher owns an object stack and a command list, Multi turns text lines of the
 * form "name mode" into Tasks, and Start runs them in order against that stack. Active clones the
 * "program" type as the controller and runs its main. oAction subclasses wrap script text or
 * delegates, and SubVariables keeps a stack of scope dictionaries.
 */
namespace Radiant;

/// <summary>
/// Each construction appends itself to the static Errors list, so PrintErrors and HasErrors see
/// every error ever created; Full starts equal to Message and is preferred when non-empty.
/// </summary>
public class CompilerError
{
    public string Message;
    public string Full;
    public string Number;

    public CompilerError(string message, string number)
    {
        Message = message;
        Full = message;
        Number = number;
        Errors.Add(this);
    }
    public override string ToString()
    {
        // Message "x" with number "12" gives "ERR: x [TW12]".
        return "ERR: "+(string.IsNullOrEmpty(Full)? Message : Full) + " [TW"+Number+"]";
    }

    public static List<CompilerError> Errors = new List<CompilerError>();

    public static void PrintErrors()
    {
        foreach (var error in Errors)
            PrintError(error);
    }

    public static void PrintError(CompilerError error)
    {
        Console.ForegroundColor = ConsoleColor.Red;
        Console.Write("ERR: ");
        Console.ForegroundColor = ConsoleColor.White;
        Console.Write(string.IsNullOrEmpty(error.Full)? error.Message : error.Full);
        Console.ForegroundColor = ConsoleColor.Green;
        Console.WriteLine(" [TW"+error.Number+"]");
        Console.ResetColor();
    }

    public static bool HasErrors()
    {
        return Errors.Count > 0;
    }
}

public class Engine : Dictionary<string, System.Action<string,Engine.Launcher>>
{
    /// <summary>
    /// Points to the most recently constructed engine.
    /// </summary>
    public static Engine Main;

    public Type? TargetType;
    public Dictionary<string, object>? TargetController;

    /// <summary>
    /// Index 1 is the newest launcher and 2 the one before it; 0 or a value above the count throws.
    /// </summary>
    public Launcher GetLauncher(int index = 1)
    {
        return Launchers[Launchers.Count-index];
    }

    public List<Launcher> Launchers = new();
    public Dictionary<string, Addon> addons = new();
    public Dictionary<string, object> Statics = new();
    public Dictionary<string, Type> Types = new();

    public Engine()
    {
        Main = this;
    }

    /// <summary>
    /// Does nothing unless a "program" type exists; the controller is a clone, so writes during
    /// main leave the template unchanged, and main must be an oAction or the cast throws.
    /// </summary>
    public void Active(Launcher launcher)
    {
        if (Types.ContainsKey("program"))
        {
            TargetType = Types["program"];
            TargetController = TargetType.Clone();

            if (TargetController.ContainsKey("main"))
            {
                ((oAction)TargetController["main"]).Invoke(launcher);
            }
        }
    }

    public class Launcher
    {
        public Engine engine;
        public List<object> Objects =  new();
        public List<Task> Commands = new();
        public List<Task> WaitCommands = new();

        public Launcher(Engine engine)
        {
            this.engine = engine;
            engine.Launchers.Add(this);
        }

        public void Close()
        {
            engine.Launchers.RemoveAt(engine.Launchers.Count-1);
        }

        /// <summary>
        /// Removes and returns the i-th item from the top, where i = 1 is the top; an empty stack
        /// throws ArgumentOutOfRangeException, and the dynamic result lets handlers cast it
        /// directly.
        /// </summary>
        public dynamic Target(int i = 1)
        {
            int k = Objects.Count - i;
            var o = Objects[k];
            Objects.RemoveAt(k);
            return o;
        }

        public void Drop(object obj)
        {
            Objects.Add(obj);
        }

        private bool stopping;

        public void Stop()
        {
            stopping = true;
        }

        /// <summary>
        /// Iterates a copy so handlers that replace or clear Commands, as AfterAction does, don't
        /// break the loop; the stop flag is checked before each command.
        /// </summary>
        public void Start()
        {
            foreach (var c in Commands.ToList())
            {
                if (stopping) return;
                c.Action(c.Mode, this);
            }
        }

        /// <summary>
        /// Saves the current command list, runs the parsed lines, then restores it. Each line is
        /// split at its first space into name and mode, and lines with no space or an unknown name
        /// are skipped: "drop:[32]I 5" runs with mode "5", but a bare "drop:null" needs a trailing
        /// space to run.
        /// </summary>
        public void Multi(string codes)
        {
            if (Commands.Count > 0)
                WaitCommands = Commands;

            Commands = new List<Task>();
            string[] lines = codes.Split('\n');
            foreach (string s in lines)
            {
                string[] p = s.Split(' ', 2);
                if (p.Length == 2 && engine.TryGetValue(p[0], out var a))
                {
                    Commands.Add(new Task { Action = a, Mode = p[1] });
                }
            }
            Start();
            Commands = WaitCommands;
            WaitCommands = new List<Task>();
        }
    }
}

public class Task
{
    public System.Action<string, Engine.Launcher> Action;
    public string Mode;
}

public class Addon{}

/// <summary>
/// A named member dictionary; ToString returns the name.
/// </summary>
public class Type : Dictionary<string, object>
{
    public string key;
    public Engine engine;
    public override string ToString()
    {
        return key;
    }

    /// <summary>
    /// Shallow copy: keys are new but values are shared references.
    /// </summary>
    public Type Clone()
    {
        Type cloned = new Type() { key = key, engine = engine };
        foreach (var i in this)
            cloned.Add(i.Key, i.Value);

        return cloned;
    }
}

public class oAction
{
    /// <summary>
    /// The base does nothing; subclasses supply the behaviour.
    /// </summary>
    public virtual async void Invoke(Engine.Launcher launcher)
    {
    }
}

public class RadiantAction : oAction
{
    public object value;
    public Engine engine;
    
    /// <summary>
    /// Runs the code on the newest launcher rather than the one passed in, then restores the
    /// controller so a change made inside the code does not persist.
    /// </summary>
    public override void Invoke(Engine.Launcher launcher)
    {
        var dc = engine.TargetController;
        base.Invoke(launcher);
        
        engine.GetLauncher().Multi((string)value);
        
        engine.TargetController = dc;
    }
}

public class SystemAction : oAction
{
    public System.Action<Engine.Launcher> value;
    
    public override void Invoke(Engine.Launcher launcher)
    {
        base.Invoke(launcher);
        value(launcher);
    }

    public SystemAction(System.Action<Engine.Launcher> action)
    {
        value = action;   
    }
}


/// <summary>
/// The list is used as a stack whose last entry is the innermost frame.
/// </summary>
public class SubVariables: Addon
{
    public List<Dictionary<string, object>> Variables =  new();
    
    public void Close()
    {
        Variables.RemoveAt(Variables.Count-1);
    }

    public void Open(int Join = 0)
    {
        Variables.Add(new Dictionary<string, object>());
    }
    
    /// <summary>
    /// Searches every frame regardless of order.
    /// </summary>
    public bool Contains(string key)
    {
        foreach (var v in Variables)
        {
            if (v.ContainsKey(key))
                return true;
        }

        return false;
    }

    public object? Get(string key)
    {
        foreach (var v in Enumerable.Reverse(Variables))
        {
            if (v.TryGetValue(key, out var i))
                return i;
        }

        return null;
    }
    
    /// <summary>
    /// Updates only an existing binding, and does nothing when the name is unbound; Soa adds it
    /// instead.
    /// </summary>
    public void Set(string key, object value)
    {
        foreach (var v in Enumerable.Reverse(Variables))
            if (v.ContainsKey(key))
            {
                v[key] = value;
                return;
            }
    }

    public void Add(string key, object value) => Variables[Variables.Count-1].Add(key, value);

    public void Soa(string key, object value)
    {
        foreach (var v in Enumerable.Reverse(Variables))
            if (v.ContainsKey(key))
            {
                v[key] = value;
                return;
            }
        
        Variables[Variables.Count-1].Add(key, value);
    }

    /// <summary>
    /// The ":SV" key is the one every scope command in Core looks up, so Install must run before
    /// those commands are used.
    /// </summary>
    public static void Install(Engine engine)
    {
        var addon = new SubVariables();
        
        engine.addons.Add(":SV", addon);
    }
}
