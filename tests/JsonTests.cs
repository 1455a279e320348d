/*
 * Checks write_json output for one small tree in compact and pretty form, integer-to-text
 * conversion, and the read and put-back behaviour of the string stream buffer behind those writes.
 * Trees and streams live in unmanaged memory built by Native's helpers, and the buffer test writes
 * an int at a raw offset inside the buffer to steer pbackfail.
 */
using std;
using Xunit;
using static Native;

public unsafe class JsonTests
{
    [Fact]
    public void WritesTreesAsCompactAndPrettyJson()
    {
        PTree* tree = Tree("");
        Add(tree, "text", "a\"b\\c/d\b\f\n\r\t\x01");
        Add(tree, "port", 443);
        // A child whose own children have empty keys is written as a JSON array; the keyed child
        // "nested" becomes an object.
        PTree* list = Add(tree, "list", "");
        Add(list, "", "x");
        Add(list, "", -17);
        PTree* nested = Add(tree, "nested", "");
        Add(nested, "k", "v");
        Add(nested, "e", "");

        // Numbers are written unquoted, and the empty leaf "e" still writes as "".
        Assert.Equal("{\"text\":\"a\\\"b\\\\c\\/d\\b\\f\\n\\r\\t\\u0001\",\"port\":443,\"list\":[\"x\",-17],\"nested\":{\"k\":\"v\",\"e\":\"\"}}", Json(tree, false));
        // Pretty output indents four spaces per level, puts a space after each colon and ends with
        // a newline.
        Assert.Equal("{\n    \"text\": \"a\\\"b\\\\c\\/d\\b\\f\\n\\r\\t\\u0001\",\n    \"port\": 443,\n    \"list\": [\n        \"x\",\n        -17\n    ],\n    \"nested\": {\n        \"k\": \"v\",\n        \"e\": \"\"\n    }\n}\n", Json(tree, true));
        // A root without children writes as {} even though its own data is not empty.
        Assert.Equal("{}", Json(Tree("ignored"), false));
    }

    [Theory]
    [InlineData(0, "0")]
    [InlineData(443, "443")]
    [InlineData(-17, "-17")]
    [InlineData(int.MinValue, "-2147483648")]
    public void WritesIntegersAsText(int number, string text)
    {
        // The result starts as "old" so the assert shows the conversion replaces the text instead
        // of appending to it.
        basic_string* result = Str("old");
        Assert.True(Module1.try_lexical_convert(&number, result));
        Assert.Equal(text, Text(result));
    }

    [Fact]
    public void PeeksAndPutsBackBytes()
    {
        basic_ostringstream* stream = Module1.basic_ostringstream_ctor((basic_ostringstream*)Alloc(68));
        basic_stringbuf* buffer = Module1.basic_ostringstream_rdbuf(stream);
        // A fresh buffer has nothing to read, so underflow returns -1.
        Assert.Equal(-1, Module1.basic_stringbuf_underflow(buffer));
        Module1.basic_ostream_put((basic_ostream*)stream, (sbyte)'a', 1);
        // 0xFF goes in as a negative sbyte; the later underflow reads it back as 255, so bytes
        // come back unsigned and are not mistaken for -1.
        Module1.basic_ostream_put((basic_ostream*)stream, unchecked((sbyte)0xFF), 1);
        // At the start of the buffer there is no earlier byte to step back to, so put-back fails
        // with -1.
        Assert.Equal(-1, Module1.basic_stringbuf_pbackfail(buffer, 'a'));
        Assert.Equal('a', Module1.basic_stringbuf_underflow(buffer));
        Module1.basic_streambuf_gbump((basic_streambuf*)buffer, 1);
        Assert.Equal(255, Module1.basic_stringbuf_underflow(buffer));

        // The read position is on the 0xFF byte, so put-back steps back one and overwrites the 'a'
        // with 'z'.
        Assert.Equal('z', Module1.basic_stringbuf_pbackfail(buffer, 'z'));
        Assert.Equal('z', Module1.basic_stringbuf_underflow(buffer));
        Module1.basic_streambuf_gbump((basic_streambuf*)buffer, 1);
        *(int*)((byte*)buffer + 60) = 2;
        // With the int at offset 60 set to 2, putting back a different character fails, while
        // putting back -1 returns 0 and steps back so the next read gives 'z' again.
        Assert.Equal(-1, Module1.basic_stringbuf_pbackfail(buffer, 'q'));
        Assert.Equal(0, Module1.basic_stringbuf_pbackfail(buffer, -1));
        Assert.Equal('z', Module1.basic_stringbuf_underflow(buffer));

        *(int*)((byte*)buffer + 60) = 4;
        // With that int set to 4 and the read position moved two bytes on, the byte put afterwards
        // is not seen by underflow, which returns -1.
        Module1.basic_streambuf_gbump((basic_streambuf*)buffer, 2);
        Module1.basic_ostream_put((basic_ostream*)stream, (sbyte)'b', 1);
        Assert.Equal(-1, Module1.basic_stringbuf_underflow(buffer));
        Module1.basic_ostringstream_dtor(stream);
    }
}
