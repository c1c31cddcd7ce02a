// Stand-in for the QuickUnity utility helpers the battle code uses (ObjectUtility, MathUtility).
using System.Reflection;

namespace QuickUnity.Utilitys
{
    public static class ObjectUtility
    {
        public static bool ContainProperty(object obj, string name)
        {
            return obj != null && obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance) != null;
        }
    }

    public static class MathUtility
    {
        public static bool IsOdd(int value)
        {
            return value % 2 != 0;
        }
    }
}
