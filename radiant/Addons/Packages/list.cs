/*
 * Gives scripts a list type whose instances hold a List<object> under the "content" key. The main
 * action creates that list. Every other action takes the list object with launcher.Target(1),
 * casts it to Dictionary<string, object>, reads "content", takes its remaining arguments in order
 * and drops any result through launcher.Drop. Install registers the type under "list" in
 * engine.Types and binds each action to its script name.
 */
namespace Radiant.Addons.Packages;

public class ListPackage
{
    static Random random = new Random();
    public static void Add(Engine.Launcher launcher)
    {
        // Unlike the dict package, the instance is cast to Dictionary<string, object> rather than
        // Type, so the argument must have that runtime type.
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        target.Add(launcher.Target(1));
    }

    public static void RmAt(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // The index argument is unboxed with an int cast. RemoveAt throws if the index is outside
        // 0 to Count - 1.
        target.RemoveAt((int)launcher.Target(1));
    }

    public static void Rm(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // Only the first element equal by Equals is removed; a missing value is ignored.
        target.Remove(launcher.Target(1));
    }

    public static void Clr(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        target.Clear();
    }

    public static void Cnt(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        launcher.Drop(target.Count);
    }

    public static void Get(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        launcher.Drop(target[(int)launcher.Target(1)]!);
    }

    public static void Set(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // C# evaluates the index before the right-hand side, so arguments run list, index, value.
        target[(int)launcher.Target(1)] = launcher.Target(1);
    }

    public static void IdxOf(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // Drops -1 when the value is not found.
        launcher.Drop(target.IndexOf(launcher.Target(1)));
    }

    public static void Cntns(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        launcher.Drop(target.Contains(launcher.Target(1)));
    }

    public static void AddRange(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // The argument must be an IEnumerable<object>, for example the List<object> that the dict
        // keys or vals actions drop.
        target.AddRange((IEnumerable<object>)launcher.Target(1)!);
    }

    public static void InsAt(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // The index may equal Count, which appends at the end.
        target.Insert((int)launcher.Target(1), launcher.Target(1));
    }

    public static void RmRange(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // Arguments are start then count: on [a, b, c, d] with 1 and 2, b and c go, leaving [a,
        // d].
        target.RemoveRange((int)launcher.Target(1), (int)launcher.Target(1));
    }

    public static void Rev(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        target.Reverse();
    }

    public static void Sort(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // Uses the default comparer, so elements that cannot be compared with one another make
        // Sort throw.
        target.Sort();
    }

    public static void RandSort(Engine.Launcher launcher)
    {
        var list = (Dictionary<string, object>)launcher.Target(1);
        List<object> target = (List<object>)list["content"]!;
        // Each element is ordered by a fresh random key, which builds a new list. That list is
        // written back to "content", so code still holding the old list object sees it unshuffled.
        target = target.OrderBy(x => random.Next()).ToList();
        list["content"] = target;
    }

    public static void RandItem(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        // An empty list gives Next(0) = 0, and target[0] throws.
        launcher.Drop(target[random.Next(target.Count)]);
    }

    public static void First(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        launcher.Drop(target.First());
    }

    public static void Last(Engine.Launcher launcher)
    {
        List<object> target = (List<object>)((Dictionary<string, object>)launcher.Target(1))["content"]!;
        launcher.Drop(target.Last());
    }

    public static void Install(Engine engine)
    {
        void Main(Engine.Launcher launcher)
        {
            // Adds an empty list under "content" on launcher.engine.TargetController when an
            // instance is created.
            launcher.engine.TargetController.Add("content", new List<object>());
        }

        var list = new Type()
        {
            key = "List",
            engine = engine,
        };
        engine.Types.Add("list", list);

        list.Add("main", new SystemAction(Main));
        list.Add("add", new SystemAction(Add));
        list.Add("rm_at", new SystemAction(RmAt));
        list.Add("rm", new SystemAction(Rm));
        list.Add("clr", new SystemAction(Clr));
        list.Add("cnt", new SystemAction(Cnt));
        list.Add("get", new SystemAction(Get));
        list.Add("set", new SystemAction(Set));
        list.Add("idx_of", new SystemAction(IdxOf));
        list.Add("cntns", new SystemAction(Cntns));
        list.Add("add_range", new SystemAction(AddRange));
        list.Add("ins_at", new SystemAction(InsAt));
        list.Add("rm_range", new SystemAction(RmRange));
        list.Add("rev", new SystemAction(Rev));
        list.Add("sort", new SystemAction(Sort));
        list.Add("rand_sort", new SystemAction(RandSort));
        list.Add("rand_item", new SystemAction(RandItem));
        list.Add("first", new SystemAction(First));
        list.Add("last", new SystemAction(Last));
    }
}
