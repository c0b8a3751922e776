/*
 * Attribute that stores a namespace name and an integer count as public fields.
 */
using System;

public class NamespaceInfoAttribute : System.Attribute
{
    public string Namespace;

    public int count;

    public NamespaceInfoAttribute(int count, string namespaceName)
    {
        this.count = count;
        Namespace = namespaceName;
    }
}
