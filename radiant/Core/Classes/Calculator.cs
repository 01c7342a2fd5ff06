/*
 * Registers arithmetic, comparison and logical handlers on an Engine under "calc:" keys. Each
 * handler has the same shape: it reads the left operand with Target(2) and the right with
 * Target(1), applies one C# operator, and hands the result to launcher.Drop. Which operator
 * overload runs, and so the type of the result, follows from whatever Target returns.
 */
namespace Radiant.Core.Classes;

public class Calculator
{
    /// <summary>
    /// Pairs each key string with one handler, twelve pairs in all; the key and the method name
    /// differ, as with "calc:equale" and EqualE.
    /// </summary>
    public static void Install(Engine engine)
    {
        engine.Add("calc:plus", Calculator.Plus);
        engine.Add("calc:minus", Calculator.Minus);
        engine.Add("calc:multiply", Calculator.Multiply);
        engine.Add("calc:divide", Calculator.Divide);

        // The handlers from here on have the same operand order but drop the result of a
        // comparison or logical operator.
        engine.Add("calc:more", Calculator.More);
        engine.Add("calc:less", Calculator.Less);
        engine.Add("calc:emore", Calculator.EMore);
        engine.Add("calc:eless", Calculator.ELess);
        engine.Add("calc:and", Calculator.And);
        engine.Add("calc:or", Calculator.Or);
        engine.Add("calc:equale", Calculator.EqualE);
        engine.Add("calc:nequale", Calculator.NotEqualE);
    }

    internal static void Plus(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a + b); }

    /// <summary>
    /// Order matters for non-commutative operators: with 7 from Target(2) and 3 from Target(1),
    /// Drop receives 7 - 3, which is 4.
    /// </summary>
    internal static void Minus(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a - b); }

    internal static void Multiply(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a * b); }

    /// <summary>
    /// With 8 from Target(2) and 2 from Target(1), Drop receives 8 / 2, which is 4.
    /// </summary>
    internal static void Divide(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a / b); }
    
    internal static void More(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a > b); }
    
    internal static void Less(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a < b); }
    
    internal static void EMore(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a >= b); }
    
    internal static void ELess(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a <= b); }
    
    /// <summary>
    /// Both Target calls run before the operator, so both operands are always read even when
    /// &amp;&amp; or || would short-circuit.
    /// </summary>
    internal static void And(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a && b); }
    
    internal static void Or(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a || b); }

    internal static void EqualE(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a == b); }

    internal static void NotEqualE(string mode, Engine.Launcher launcher)
    { var a = launcher.Target(2); var b = launcher.Target(1); launcher.Drop(a != b); }
}
