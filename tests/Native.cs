using System;
using System.Runtime.InteropServices;
using std;

/// <summary>
/// Native memory for the tests: C strings, std strings and trees, built and read through the
/// module's own functions.
/// </summary>
internal static unsafe class Native
{
    internal static byte* Alloc(int size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal(size);
        for (int index = 0; index < size; index++)
        {
            block[index] = 0;
        }
        return block;
    }
    internal static sbyte* C(string text)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }
    /// <summary>
    /// A string with room after it for a PTreeString's type (String).
    /// </summary>
    internal static gp* Str(string text)
    {
        gp* s = (gp*)Alloc(28);
        Module1.cip(s, false, 0);
        Module1.cgn(s, C(text));
        return s;
    }
    internal static string Text(gp* s)
    {
        return Marshal.PtrToStringAnsi((IntPtr)Module1.cgj(s), (int)Module1.cgi(s));
    }
    internal static PTree* Tree(string data)
    {
        PTree* tree = (PTree*)Alloc(32);
        Module1.bzc(tree);
        Module1.cgn((gp*)tree, C(data));
        return tree;
    }
    /// <summary>
    /// Adds a child through the tree's own insert and returns the child's tree.
    /// </summary>
    internal static PTree* Add(PTree* parent, string key, string data)
    {
        byte* value = Alloc(56);
        Module1.cip((gp*)value, false, 0);
        Module1.cgn((gp*)value, C(key));
        Module1.bzc((PTree*)(value + 24));
        Module1.cgn((gp*)(value + 24), C(data));
        byte* node = (byte*)Module1.cmd((boost.property_tree.ds*)parent, (hq*)value);
        Module1.bzh((PTree*)(value + 24));
        Module1.cip((gp*)value, true, 0);
        return (PTree*)(node + 24);
    }
    internal static PTree* Add(PTree* parent, string key, int number)
    {
        PTree* child = Add(parent, key, "");
        Module1.djp(&number, (gp*)child);
        *(PTreeType*)((byte*)child + 24) = Module1.dih(&number);
        return child;
    }
    /// <summary>
    /// Writes the tree through caf into a string stream and reads the text back through cgv.
    /// </summary>
    internal static string Json(PTree* tree, bool pretty)
    {
        sh* stream = Module1.dpo((sh*)Alloc(68));
        Module1.caf((ht*)stream, tree, pretty);
        string text = ReadAll(Module1.des(stream));
        Module1.dpq(stream);
        return text;
    }
    internal static string ReadAll(mb* buffer)
    {
        var text = new System.Text.StringBuilder();
        for (int ch = Module1.cgv(buffer); ch != -1; ch = Module1.cgv(buffer))
        {
            text.Append((char)ch);
            Module1.dpu((mh*)buffer, 1);
        }
        return text.ToString();
    }
}
