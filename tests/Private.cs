/*
 * Reads private fields and calls non-public methods by name through reflection; parallelization is
 * off, so tests run one at a time.
 */
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketScaleTests {

// Reaches the form's private fields and methods by reflection.
static class Private
{
    public static T Get<T>(object form, string name)
    {
        // A wrong name makes GetField return null and throw.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Call(object target, string name, params object[] args)
    {
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }
}
}
