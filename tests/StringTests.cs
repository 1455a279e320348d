/*
 * Exercises Module1's string routines on values built in unmanaged memory by Native.Str:
 * assignment and append including self-aliasing, insert, resize both ways, ordering, swapping and
 * copying of typed tree-data strings, lexical conversion from several source kinds, and the
 * optional wrappers around strings and tree-data strings. Each test reads results back through
 * Native.Text, which copies by size, so embedded zero bytes are kept in what is compared.
 */
using boost;
using boost.optional_detail;
using std;
using Xunit;
using static Native;

public unsafe class StringTests
{
    [Fact]
    public void EditsAStringPastTheInlineLimitAndBack()
    {
        basic_string* s = Str("hello");
        // Self-assignment must return the same pointer and leave the text unchanged.
        Assert.True(Module1.basic_string_operator_assign(s, s) == s);
        Assert.Equal("hello", Text(s));
        // These appends take the text from 5 to 16 bytes, past the inline limit the test name
        // refers to.
        Module1.basic_string_operator_append(s, C(" big"));
        Module1.basic_string_operator_append(s, (sbyte)'!');
        Module1.basic_string_append(s, C(" world"));
        Assert.Equal("hello big! world", Text(s));
        // Appending a string to itself must copy the whole original text even though the
        // destination changes while it is written.
        Module1.basic_string_append(s, s);
        Assert.Equal("hello big! worldhello big! world", Text(s));
        // Inserts "," at offset 5, right after "hello".
        Module1.basic_string_insert(s, 5, Str(","));
        Assert.StartsWith("hello, big!", Text(s));
        Module1.basic_string_resize(s, 3);
        Assert.Equal("hel", Text(s));
        // Growing pads with zero bytes, which Text keeps because it reads by size rather than
        // stopping at a zero.
        Module1.basic_string_resize(s, 5);
        Assert.Equal("hel\0\0", Text(s));
        Assert.Equal(5u, Module1.basic_string_size(s));
        Module1.basic_string_operator_assign(s, Str("x"));
        Assert.Equal("x", Text(s));
        Module1.basic_string_operator_assign(s, C(""));
        Assert.True(Module1.basic_string_empty(s));
    }

    [Fact]
    public void OrdersStringsByUnsignedBytesThenLength()
    {
        // The \x7f and \x80 pair shows bytes are compared unsigned, so 0x80 sorts after 0x7F.
        Assert.True(Module1.operator_less(Str("abc"), Str("abd")));
        Assert.True(Module1.operator_less(Str("\x7f"), Str("\x80")));
        Assert.False(Module1.operator_less(Str("\x80"), Str("\x7f")));
        // When one string is a prefix of the other the shorter sorts first; the comparator object
        // passed is null.
        Assert.True(Module1.key_compare_call(null, Str("ab"), Str("abc")));
        Assert.False(Module1.key_compare_call(null, Str("abc"), Str("ab")));
        // Equal strings are not less than each other.
        Assert.False(Module1.operator_less(Str("same"), Str("same")));
    }

    [Fact]
    public void CopiesSwapsAndTranslatesTreeDataStrings()
    {
        PTreeString* shortText = (PTreeString*)Str("short");
        // One short and one long string, so swap has to exchange two different storage forms.
        PTreeString* longText = (PTreeString*)Str("a text longer than fifteen");
        *(PTreeType*)((byte*)longText + 24) = PTreeType.Int;
        // The type field 24 bytes past the text was set to Int only on the long string; swap must
        // move it along with the text.
        Module1.swap(shortText, longText);
        Assert.Equal("a text longer than fifteen", Text((basic_string*)shortText));
        Assert.Equal(PTreeType.Int, Module1.PTreeString_type(shortText));
        Assert.Equal("short", Text((basic_string*)longText));
        // Assigning one tree-data string to another copies its type too.
        Module1.PTreeString_operator_assign(longText, shortText);
        Assert.Equal(PTreeType.Int, Module1.PTreeString_type(longText));
        // The source from Str has its type slot left zeroed by Alloc, and after the assign the
        // type reads String.
        Module1.PTreeString_assign(shortText, (PTreeString*)Str("copied"));
        Assert.Equal("copied", Text((basic_string*)shortText));
        Assert.Equal(PTreeType.String, Module1.PTreeString_type(shortText));

        basic_string* result = Str("old");
        sbyte* text = C("from c");
        // The same result string is reused for every conversion below; each one replaces the
        // previous text.
        Assert.True(Module1.try_lexical_convert(&text, result));
        Assert.Equal("from c", Text(result));
        Assert.True(Module1.lexical_try_convert(&text, result));
        // Packs a view into one 64-bit value: the low 32 bits hold the C string's address and the
        // high 32 bits the length 4, so only "view" of "viewed" is converted; this layout needs
        // 32-bit pointers.
        long view = (uint)C("viewed") | (4L << 32);
        Assert.True(Module1.try_lexical_convert((basic_string_view*)&view, result));
        Assert.Equal("view", Text(result));
        Assert.True(Module1.try_lexical_convert(Str("outer"), result));
        Assert.Equal("outer", Text(result));
        Assert.True(Module1.lexical_try_convert(Str("inner"), result));
        Assert.Equal("inner", Text(result));
        // Converting a tree-data string copies its text into the plain result string.
        Assert.True(Module1.try_lexical_convert(longText, result));
        Assert.Equal("a text longer than fifteen", Text(result));
    }

    [Fact]
    public void BuildsAndEmptiesOptionals()
    {
        PTreeString* value = (PTreeString*)Str("value");
        optional_PTreeString* data = (optional_PTreeString*)Alloc(32);
        // Building from a value marks the optional initialized, so operator_not returns false.
        Module1.optional_PTreeString_ctor(data, value);
        Assert.True(Module1.optional_PTreeString_is_initialized(data));
        Assert.False(Module1.optional_PTreeString_operator_not(data));
        Assert.Equal("value", Text((basic_string*)Module1.optional_PTreeString_get(data)));
        optional_base_PTreeString* other = (optional_base_PTreeString*)Alloc(32);
        Module1.optional_base_PTreeString_ctor(other, value);
        Assert.True(Module1.optional_base_PTreeString_is_initialized(other));
        Assert.Equal("value", Text((basic_string*)Module1.optional_base_PTreeString_get_impl(other)));

        // The raw reads below treat the first byte as the initialized flag and the string as
        // starting 4 bytes in.
        optional_string* text = (optional_string*)Alloc(28);
        Module1.optional_string_ctor(text, Str("text"));
        Assert.Equal(1, *(byte*)text);
        Assert.Equal("text", Text((basic_string*)((byte*)text + 4)));
        optional_base_string* more = (optional_base_string*)Alloc(28);
        Module1.optional_base_string_ctor(more, Str("more"));
        Assert.Equal("more", Text((basic_string*)((byte*)more + 4)));
        // Rebuilding both optionals with none_t must clear both flags to 0.
        Module1.optional_string_ctor(text, default(none_t));
        Module1.optional_base_string_ctor(more, default(none_t));
        Assert.Equal(0, *(byte*)text + *(byte*)more);
    }
}
