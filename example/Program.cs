/*
 * Main calls into the module in a fixed order: Initialize before any command, then the state
 * queries, then the tree work, and QuitApplication last. The settings tree is built through Add,
 * written into a string stream, and read back out of the stream's buffer one character at a time.
 * Add assembles a 56-byte key/tree pair in unmanaged memory, pushes it onto the parent, and
 * returns the tree inside the new child node, so further children can go under it.
 */
using System;
using System.Runtime.InteropServices;
using std;

// Does the host's part: starts the module, drives the client application through it, writes a
// small settings tree as JSON and quits.
internal static unsafe class Example
{
    private static void Main()
    {
        Module1.Initialize();
        Module1.ExecuteCommand(FxCmd.Activate);
        Module1.ExecuteCommand(FxCmd.NavigateToSettings);
        Console.WriteLine("running: " + Module1.IsApplicationRunning() + ", main window visible: " + Module1.IsMainWindowVisible());

        // 32 bytes is the size of PTree, and the memory comes uninitialised, so PTree_ctor must
        // run before any child is added.
        PTree* settings = (PTree*)Marshal.AllocHGlobal(32);
        Module1.PTree_ctor(settings);
        Add(settings, "user", "ana@example.org", 0);
        Add(settings, "port", null, 443);
        // The two children below have empty keys, which Boost's JSON writer emits as an array.
        PTree* servers = Add(settings, "servers", "", 0);
        Add(servers, "", "eu", 0);
        Add(servers, "", "us", 0);

        // 68 bytes is the size of basic_ostringstream; the ctor's return value is then used as the
        // stream.
        basic_ostringstream* stream = Module1.basic_ostringstream_ctor((basic_ostringstream*)Marshal.AllocHGlobal(68));
        Module1.write_json((basic_ostream*)stream, settings, true);
        basic_stringbuf* buffer = Module1.basic_ostringstream_rdbuf(stream);
        // underflow returns the character at the get pointer, or -1 once none is left, without
        // moving past it; gbump by 1 then advances, so each character is printed once.
        for (int ch = Module1.basic_stringbuf_underflow(buffer); ch != -1; ch = Module1.basic_stringbuf_underflow(buffer))
        {
            Console.Write((char)ch);
            Module1.basic_streambuf_gbump((basic_streambuf*)buffer, 1);
        }
        Module1.basic_ostringstream_dtor(stream);
        Module1.PTree_dtor(settings);

        Module1.QuitApplication();
        Console.WriteLine("running: " + Module1.IsApplicationRunning());
    }

    /// <summary>
    /// Adds a child with a text, or with a number when text is null.
    /// </summary>
    private static PTree* Add(PTree* parent, string key, string text, int number)
    {
        // The pair's key string sits at 0 and its tree data at 24; both are built in place on raw
        // memory.
        byte* value = (byte*)Marshal.AllocHGlobal(56);
        // Tidy with false sets up the raw bytes as an empty string before the key is assigned.
        Module1.basic_string_Tidy((basic_string*)value, false, 0);
        Module1.basic_string_operator_assign((basic_string*)value, (sbyte*)Marshal.StringToHGlobalAnsi(key));
        PTree* data = (PTree*)(value + 24);
        Module1.PTree_ctor(data);
        if (text == null)
        {
            // Turns the number into text in the data string, for example 443 becomes "443", and
            // tags the type at offset 24.
            Module1.try_lexical_convert(&number, (basic_string*)data);
            *(PTreeType*)((byte*)data + 24) = Module1.PTreeType_of(&number);
        }
        else
        {
            Module1.basic_string_operator_assign((basic_string*)data, (sbyte*)Marshal.StringToHGlobalAnsi(text));
        }
        // The local pair is destroyed and freed right after this call, so the result must point
        // into the node, not into value.
        byte* node = (byte*)Module1.basic_ptree_push_back((boost.property_tree.basic_ptree*)parent, (pair*)value);
        Module1.PTree_dtor(data);
        Module1.basic_string_Tidy((basic_string*)value, true, 0);
        Marshal.FreeHGlobal((IntPtr)value);
        // A node holds the pair at 0, so +24 is the child's tree, which a caller can pass back in
        // as a parent.
        return (PTree*)(node + 24);
    }
}
