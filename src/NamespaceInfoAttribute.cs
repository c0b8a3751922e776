using System;

public class NamespaceInfoAttribute : System.Attribute
{
    public string Namespace;

    public int count;

    /// <summary>
    /// a goes to count and b to Namespace.
    /// </summary>
    public NamespaceInfoAttribute(int a, string b)
    {
        count = a;
        Namespace = b;
    }
}
