/*
 * Gives scripts a dict type whose instances keep their entries in a Dictionary<object, object>
 * stored under the object's "content" entry. The main action creates that storage, and every other
 * action first takes the dict object through launcher.Target(1), casts it to Type and reads
 * "content". Further arguments are taken in call order and any result is handed back with
 * launcher.Drop. Install registers the type under "dict" in engine.Types and binds each action to
 * its script name.
 */
namespace Radiant.Addons.Packages;

public class DictionaryPackage
{
    /// <summary>
    /// One generator is shared by the static RandKey and RandVal actions.
    /// </summary>
    static Random random = new Random();
    public static void Add(Engine.Launcher launcher)
    {
        // Arguments are taken in order: the dict object, then the key, then the value.
        // Dictionary.Add throws if the key is already present; use set to overwrite.
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var key = launcher.Target(1);
        var val = launcher.Target(1);
        target.Add(key, val);
    }

    public static void Rm(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var key = launcher.Target(1);
        // Removing an absent key returns false and changes nothing.
        target.Remove(key);
    }

    public static void Clr(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        target.Clear();
    }

    public static void Cnt(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        launcher.Drop(target.Count);
    }

    public static void Get(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var id = launcher.Target(1);
        // The indexer throws KeyNotFoundException on a missing key; get_or_default returns a
        // fallback instead.
        launcher.Drop(target[id]);
    }

    public static void Set(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var key = launcher.Target(1);
        var val = launcher.Target(1);
        target[key] = val;
    }

    public static void CntnsKey(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var val = launcher.Target(1);
        launcher.Drop(target.ContainsKey(val));
    }

    public static void CntnsVal(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var val = launcher.Target(1);
        launcher.Drop(target.ContainsValue(val));
    }

    public static void Keys(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        // ToList drops a new list, so later changes to the dict do not show up in it.
        launcher.Drop(target.Keys.ToList());
    }

    public static void Vals(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        launcher.Drop(target.Values.ToList());
    }

    public static void RandKey(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        List<object> keys = target.Keys.ToList();
        // random.Next(n) returns 0 to n - 1, so with three keys it picks index 0, 1 or 2; on an
        // empty dict Next(0) gives 0 and keys[0] throws.
        launcher.Drop(keys[random.Next(keys.Count)]);
    }

    public static void RandVal(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        List<object> values = target.Values.ToList();
        launcher.Drop(values[random.Next(values.Count)]);
    }

    public static void FirstKey(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        // First and Last follow the dictionary's enumeration order and throw
        // InvalidOperationException when it is empty.
        launcher.Drop(target.Keys.First());
    }

    public static void LastKey(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        launcher.Drop(target.Keys.Last());
    }

    public static void FirstVal(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        launcher.Drop(target.Values.First());
    }

    public static void LastVal(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        launcher.Drop(target.Values.Last());
    }

    public static void ChgKey(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        // Both names are cast to string, so a non-string argument fails the cast.
        var key = ((string)launcher.Target(1));
        var newkey = ((string)launcher.Target(1));
        // An absent old key is a no-op. Otherwise the value moves under newkey, which must not
        // already exist because Add throws on a duplicate.
        if (target.ContainsKey(key))
        {
            var val = target[key];
            target.Remove(key);
            target.Add(newkey, val);
        }
    }

    public static void Merge(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        // The second dict's entries overwrite the first's on shared keys; the second dict itself
        // is left unchanged.
        foreach (var i in (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!)
        {
            target[i.Key] = i.Value;
        }
    }

    public static void GetOrDefault(Engine.Launcher launcher)
    {
        Dictionary<object, object> target = (Dictionary<object, object>)((Type)launcher.Target(1))["content"]!;
        var key = launcher.Target(1);
        var def = launcher.Target(1);
        // The default is taken even when the key exists. For example, with {a: 1}, key a and
        // default 0 drop 1, and key b drops 0.
        launcher.Drop(target.ContainsKey(key) ? target[key] : def);
    }

    public static void Install(Engine engine)
    {
        // Runs when an instance is created and adds an empty dictionary under "content" on
        // launcher.engine.TargetController, which the other actions later read back.
        void Main(Engine.Launcher launcher)
        {
            launcher.engine.TargetController.Add("content", new Dictionary<object, object>());
        }

        var dict = new Type()
        {
            key = "Dictionary",
            engine = engine
        };
        engine.Types.Add("dict", dict);

        dict.Add("main", new SystemAction(Main));
        dict.Add("add", new SystemAction(Add));
        dict.Add("rm", new SystemAction(Rm));
        dict.Add("clr", new SystemAction(Clr));
        dict.Add("cnt", new SystemAction(Cnt));
        dict.Add("get", new SystemAction(Get));
        dict.Add("set", new SystemAction(Set));
        dict.Add("cntns_key", new SystemAction(CntnsKey));
        dict.Add("cntns_val", new SystemAction(CntnsVal));
        dict.Add("keys", new SystemAction(Keys));
        dict.Add("vals", new SystemAction(Vals));
        dict.Add("rand_key", new SystemAction(RandKey));
        dict.Add("rand_val", new SystemAction(RandVal));
        dict.Add("first_key", new SystemAction(FirstKey));
        dict.Add("last_key", new SystemAction(LastKey));
        dict.Add("first_val", new SystemAction(FirstVal));
        dict.Add("last_val", new SystemAction(LastVal));
        dict.Add("chg_key", new SystemAction(ChgKey));
        dict.Add("merge", new SystemAction(Merge));
        dict.Add("get_or_default", new SystemAction(GetOrDefault));
    }
}
