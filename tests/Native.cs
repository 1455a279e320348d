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
    internal static basic_string* Str(string text)
    {
        basic_string* s = (basic_string*)Alloc(28);
        Module1.basic_string_Tidy(s, false, 0);
        Module1.basic_string_operator_assign(s, C(text));
        return s;
    }
    internal static string Text(basic_string* s)
    {
        return Marshal.PtrToStringAnsi((IntPtr)Module1.basic_string_c_str(s), (int)Module1.basic_string_size(s));
    }
    internal static PTree* Tree(string data)
    {
        PTree* tree = (PTree*)Alloc(32);
        Module1.PTree_ctor(tree);
        Module1.basic_string_operator_assign((basic_string*)tree, C(data));
        return tree;
    }
    /// <summary>
    /// Adds a child through the tree's own insert and returns the child's tree.
    /// </summary>
    internal static PTree* Add(PTree* parent, string key, string data)
    {
        byte* value = Alloc(56);
        Module1.basic_string_Tidy((basic_string*)value, false, 0);
        Module1.basic_string_operator_assign((basic_string*)value, C(key));
        Module1.PTree_ctor((PTree*)(value + 24));
        Module1.basic_string_operator_assign((basic_string*)(value + 24), C(data));
        byte* node = (byte*)Module1.basic_ptree_push_back((boost.property_tree.basic_ptree*)parent, (pair*)value);
        Module1.PTree_dtor((PTree*)(value + 24));
        Module1.basic_string_Tidy((basic_string*)value, true, 0);
        return (PTree*)(node + 24);
    }
    internal static PTree* Add(PTree* parent, string key, int number)
    {
        PTree* child = Add(parent, key, "");
        Module1.try_lexical_convert(&number, (basic_string*)child);
        *(PTreeType*)((byte*)child + 24) = Module1.PTreeType_of(&number);
        return child;
    }
    /// <summary>
    /// Writes the tree through write_json into a string stream and reads the text back through
    /// basic_stringbuf_underflow.
    /// </summary>
    internal static string Json(PTree* tree, bool pretty)
    {
        basic_ostringstream* stream = Module1.basic_ostringstream_ctor((basic_ostringstream*)Alloc(68));
        Module1.write_json((basic_ostream*)stream, tree, pretty);
        string text = ReadAll(Module1.basic_ostringstream_rdbuf(stream));
        Module1.basic_ostringstream_dtor(stream);
        return text;
    }
    internal static string ReadAll(basic_stringbuf* buffer)
    {
        var text = new System.Text.StringBuilder();
        for (int ch = Module1.basic_stringbuf_underflow(buffer); ch != -1; ch = Module1.basic_stringbuf_underflow(buffer))
        {
            text.Append((char)ch);
            Module1.basic_streambuf_gbump((basic_streambuf*)buffer, 1);
        }
        return text.ToString();
    }
}
